using System;
using System.Collections.Generic;
using ExplorerPlus.DomainObjects;
using ExplorerPlus.PersistenceLayer.Sql;

namespace ExplorerPlus.PersistenceLayer
{
    /// <summary>
    /// Delegates to the Sql data access classes; the plug-in names come from the category's
    /// metadata file, as in the XML store.
    /// </summary>
    class SqlPersistence : IPersistence
    {
        public List<ExplorerPlus.DomainObjects.FlyWeightItem> GetFlyWeightCategories()
        {
            return DataAccessFlyWeight.GetAllCategories();
        }

        public List<ExplorerPlus.DomainObjects.FlyWeightItem> GetFlyWeightCategoryFields(int categoryId)
        {
            return DataAccessFlyWeight.GetCategoryFields(categoryId);
        }
        public List<ExplorerPlus.DomainObjects.FlyWeightItem> GetFlyWeightCategoryFieldItems(int categoryId, int fieldId)
        {
            return DataAccessFlyWeight.GetCategoryFieldItems(categoryId, fieldId);
        }

        public List<ExplorerPlus.DomainObjects.FlyWeightItem> GetFlyWeightItems(int categoryId, int fieldId, string fieldValue)
        {
            return DataAccessFlyWeight.GetItems(categoryId, fieldId, fieldValue);
        }
        public ExplorerPlus.DomainObjects.Item GetItem(int categoryId, int itemId)
        {
            return DataAccess.GetItem(categoryId, itemId);
        }
        public ExplorerPlus.DomainObjects.Plugin GetCategoryPlugins(int categoryId)
        {
            return new XmlPersistence().GetCategoryPlugins(categoryId);
        }

        /// <summary>
        /// Updates a stored item (id above 0), false when its row is gone, or adds a new one; other
        /// failures show up as exceptions, not as false.
        /// </summary>
        public bool SaveItem(ExplorerPlus.DomainObjects.Item item)
        {
            if (item.ItemId > 0)
                return DataAccess.UpdateItem(item);
            else
                DataAccess.AddItem(item);
            return true;
        }

        public void DeleteItem(int categoryId, int itemId)
        {
            DataAccess.DeleteItem(categoryId, itemId);
        }

        public Item GetItemByName(int categoryId, string itemName)
        {
            return DataAccess.GetItemByName(categoryId, itemName);
        }
    }
}
