/*
 * Serves IPersistence from per-category XML repositories. The category list comes from the
 * Categories enum, and an enum member's name selects the Repository that is read. Field and plugin
 * lookups load metadata afresh on every call. Item reads and writes go through CacheDataStore,
 * which keeps one category's DataStore in ds and reloads it only when another category is asked
 * for or after ClearCache. Saves and deletes edit that cached store and then write the whole store
 * back through UpdateDataStore.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ExplorerPlus.DomainObjects;
using ExplorerPlus.PersistenceLayer.Xml;

namespace ExplorerPlus.PersistenceLayer
{
    internal class XmlPersistence : IPersistence
    {
        /// <summary>
        /// The DataStore of selectedCategory. It is null before the first load and after
        /// ClearCache.
        /// </summary>
        private DataStore ds;
        /// <summary>
        /// Starts at -1. CacheDataStore also checks ds for null, so a reload does not depend on
        /// this value alone.
        /// </summary>
        private int selectedCategory = -1;

        public XmlPersistence()
        {
        }

        public List<FlyWeightItem> GetFlyWeightCategories()
        {
            List<FlyWeightItem> categories = new List<FlyWeightItem>();

            // Enum.GetNames orders names by their underlying value, so the list follows the enum's
            // numeric order.
            foreach (string name in Enum.GetNames(typeof(Categories)))
            {
                FlyWeightItem fwi = new FlyWeightItem();
                fwi.Id = (int)Enum.Parse(typeof(Categories), name, false);
                fwi.Name = name;
                categories.Add(fwi);
            }

            return categories;
        }

        public List<FlyWeightItem> GetFlyWeightCategoryFields(int categoryId)
        {
            List<FlyWeightItem> fields = new List<FlyWeightItem>();

            Repository repository = new Repository(Enum.GetName(typeof(Categories), categoryId));
            Metadata metadata = repository.LoadMetadata();

            // Only fields marked IsSearchable are listed, sorted by field name.
            var searchableFields = from o in metadata.Field
                                   where o.IsSearchable
                                   orderby o.FieldName
                                   select new { o.FieldId, o.FieldName };

            foreach (var field in searchableFields)
            {
                FlyWeightItem fwi = new FlyWeightItem();
                fwi.Id = field.FieldId;
                fwi.Name = field.FieldName;
                fields.Add(fwi);
            }

            return fields;
        }

        public List<FlyWeightItem> GetFlyWeightCategoryFieldItems(int categoryId, int fieldId)
        {
            CacheDataStore(categoryId);

            List<FlyWeightItem> fieldItems = new List<FlyWeightItem>();

            // Convert.ToInt16 throws OverflowException when fieldId is outside the Int16 range.
            // Sorting compares lower-cased text, but Distinct compares the exact value and field
            // id, so "Abc" and "abc" remain two entries.
            var values = (from o in ds.ItemProperty
                          where o.FieldId == Convert.ToInt16(fieldId)
                          orderby o.ItemPropertyValue.ToLower()
                          select new { o.ItemPropertyValue, o.FieldId }).Distinct();

            foreach (var value in values)
            {
                FlyWeightItem fwi = new FlyWeightItem();
                fwi.Id = value.FieldId;
                fwi.Name = value.ItemPropertyValue;
                fieldItems.Add(fwi);
            }

            return fieldItems;
        }

        public List<FlyWeightItem> GetFlyWeightItems(int categoryId, int fieldId, string fieldValue)
        {
            CacheDataStore(categoryId);

            List<FlyWeightItem> items = new List<FlyWeightItem>();

            // Rows are joined on ItemId within the cached category, and the value must equal
            // fieldValue exactly, case included. Distinct lists an item only once when several of
            // its properties match.
            var matches = (from item in ds.Item
                           join itemProp in ds.ItemProperty on item.ItemId equals itemProp.ItemId
                           where itemProp.FieldId == Convert.ToInt16(fieldId) && itemProp.ItemPropertyValue == fieldValue
                           orderby item.ItemName
                           select new { item.ItemId, item.ItemName }).Distinct();

            foreach (var match in matches)
            {
                FlyWeightItem fwi = new FlyWeightItem();
                fwi.Id = match.ItemId;
                fwi.Name = match.ItemName;
                items.Add(fwi);
            }

            return items;
        }

        public Item GetItem(int categoryId, int itemId)
        {
            CacheDataStore(categoryId);

            // When the id is not found, the result is an item with id -1 and no properties rather
            // than null. GetItemByName returns null in that case instead.
            Item item = new Item(categoryId);
            DataStore.ItemRow itemRow = ds.Item.FindByItemId(itemId);

            if (itemRow != null)
            {
                item = new Item(categoryId, itemRow.ItemId);
                item.ItemName = itemRow.ItemName;
                item.FilePath = itemRow.FilePath;

                DataStore.ItemPropertyRow[] propertyRows = itemRow.GetItemPropertyRows();
                foreach (DataStore.ItemPropertyRow propertyRow in propertyRows)
                {
                    Item.ItemProperty property = new Item.ItemProperty();
                    property.FieldId = propertyRow.FieldId;
                    // Field names are not looked up here, so they stay empty.
                    property.FieldName = "";
                    property.ItemPropertyId = propertyRow.ItemPropertyId;
                    property.ItemPropertyValue = propertyRow.ItemPropertyValue;
                    item.ItemProperties.Add(property);
                }
            }

            return item;
        }

        public Item GetItemByName(int categoryId, string itemName)
        {
            CacheDataStore(categoryId);

            // DataTable.Select takes a filter expression, so quotes in the name are doubled to
            // keep it one literal. When several rows match, only the first one returned is used.
            DataRow[] rows = ds.Item.Select("ItemName = '" + itemName.Replace("'", "''") + "'");
            if (rows != null && rows.Length > 0)
            {
                return GetItem(categoryId, ((DataStore.ItemRow)rows[0]).ItemId);
            }

            return null;
        }

        private void CacheDataStore(int categoryId)
        {
            // Otherwise the same DataStore instance is reused across calls, along with any changes
            // already made to it.
            if (selectedCategory != categoryId || ds == null)
            {
                Repository repository = new Repository(Enum.GetName(typeof(Categories), categoryId));
                ds = repository.LoadDataStore();
                selectedCategory = categoryId;
            }
        }

        public Plugin GetCategoryPlugins(int categoryId)
        {
            Repository repository = new Repository(Enum.GetName(typeof(Categories), categoryId));
            Metadata metadata = repository.LoadMetadata();

            Plugin plugin = new Plugin();
            // With no plugin row, the Plugin keeps its defaults. Only the first row is read.
            if (metadata.Plugin.Rows.Count > 0)
            {
                plugin.ImportPlugin = metadata.Plugin[0].ImportPlugin;
                plugin.ItemDetailViewPlugin = metadata.Plugin[0].ItemDetailViewPlugin;
                plugin.WebSearchPlugin = metadata.Plugin[0].WebSearchPlugin;
                plugin.WebSearchViewPlugin = metadata.Plugin[0].WebSearchViewPlugin;
            }

            return plugin;
        }

        public bool SaveItem(Item item)
        {
            // Loads the item's own category unless it is the cached one.
            CacheDataStore(item.CategoryId);

            if (ds != null)
            {
                // A fresh row is used only for a new item. For a positive id it is replaced by the
                // stored row.
                DataStore.ItemRow itemRow = ds.Item.NewItemRow();

                if (item.ItemId > 0)
                {
                    itemRow = ds.Item.FindByItemId(item.ItemId);
                    // A deleted item has no row left to write.
                    if (itemRow == null)
                    {
                        return false;
                    }
                    // The old property rows are marked deleted and all current properties are
                    // added again below, so a save replaces the item's whole property set.
                    DataStore.ItemPropertyRow[] propertyRows = itemRow.GetItemPropertyRows();
                    foreach (DataStore.ItemPropertyRow propertyRow in propertyRows)
                    {
                        propertyRow.Delete();
                    }
                }

                itemRow.ItemName = item.ItemName;
                itemRow.FilePath = item.FilePath;

                if (item.ItemId < 0)
                {
                    ds.Item.AddItemRow(itemRow);
                    // Copies the id the row holds after it is added back to the caller's Item, so
                    // later property rows point to it.
                    item.ItemId = itemRow.ItemId;
                }

                for (int i = 0; i < item.ItemProperties.Count; i++)
                {
                    Item.ItemProperty property = item.ItemProperties[i];
                    DataStore.ItemPropertyRow propertyRow = ds.ItemProperty.NewItemPropertyRow();
                    propertyRow.FieldId = Convert.ToInt16(property.FieldId);
                    propertyRow.ItemId = item.ItemId;
                    propertyRow.ItemPropertyValue = property.ItemPropertyValue;
                    ds.ItemProperty.AddItemPropertyRow(propertyRow);
                    // Writes the new row's ItemPropertyId back onto the caller's property object.
                    property.ItemPropertyId = propertyRow.ItemPropertyId;
                }

                Repository repository = new Repository(Enum.GetName(typeof(Categories), item.CategoryId));
                // The whole cached store is written, so any other pending changes in it are saved
                // as well.
                return repository.UpdateDataStore(ds);
            }

            return false;
        }

        public void DeleteItem(int categoryId, int itemId)
        {
            // Loads the category's own store unless it is the cached one. Nothing happens when the
            // id is not found.
            CacheDataStore(categoryId);
            if (ds != null)
            {
                DataStore.ItemRow itemRow = ds.Item.FindByItemId(itemId);
                if (itemRow != null)
                {
                    // DataRow.Delete marks the row for removal before the store is written back.
                    itemRow.Delete();
                    Repository repository = new Repository(Enum.GetName(typeof(Categories), categoryId));
                    repository.UpdateDataStore(ds);
                }
            }
        }

        public void ClearCache()
        {
            // The next data-store call reloads from the repository, even for the same category.
            ds = null;
        }
    }
}
