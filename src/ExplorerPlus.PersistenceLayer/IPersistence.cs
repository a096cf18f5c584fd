/*
 * Contract for the storage backends that the facade calls: category-scoped lookups return
 * flyweight lists or full items, and writes go through SaveItem and DeleteItem. SqlPersistence and
 * XmlPersistence implement it.
 */
using System.Collections.Generic;
using ExplorerPlus.DomainObjects;

namespace ExplorerPlus.PersistenceLayer
{
    interface IPersistence
    {
        List<ExplorerPlus.DomainObjects.FlyWeightItem> GetFlyWeightCategories();
        List<ExplorerPlus.DomainObjects.FlyWeightItem> GetFlyWeightCategoryFields(int categoryId);
        List<ExplorerPlus.DomainObjects.FlyWeightItem> GetFlyWeightCategoryFieldItems(int categoryId, int fieldId);
        List<ExplorerPlus.DomainObjects.FlyWeightItem> GetFlyWeightItems(int categoryId, int fieldId, string fieldValue);
        Item GetItem(int categoryId, int itemId);
        Item GetItemByName(int categoryId, string itemName);
        /// <summary>
        /// In the XML store, false means there was no cached DataStore, the item's row was gone, or
        /// the repository write returned false.
        /// </summary>
        bool SaveItem(Item item);
        Plugin GetCategoryPlugins(int categoryId);
        void DeleteItem(int categoryId, int itemId);
    }
}
