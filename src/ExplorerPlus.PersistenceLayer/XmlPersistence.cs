/*
 * Serves the persistence contract from per-category files through Repository, where a category id
 * is a value of the Categories enum and its name picks the repository. Field lists and plug-ins
 * are read from the category's metadata on every call. Item data comes from a DataStore that
 * CacheDataStore loads into ds and keeps with selectedCategory until another category is asked for
 * or ClearCache drops it. Writes change that cached DataStore in memory and then pass the whole
 * set to Repository.UpdateDataStore, so the cache only pays off when one instance is reused, as
 * the facade does.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ExplorerPlus.DomainObjects;
using ExplorerPlus.PersistenceLayer.Xml;
using System.Data;

namespace ExplorerPlus.PersistenceLayer
{
    class XmlPersistence : IPersistence
    {
        /// <summary>
        /// -1 matches no category, so the first data call always loads; together with ds it decides
        /// whether CacheDataStore reloads.
        /// </summary>
        int selectedCategory = -1;
        DataStore ds;

        public List<ExplorerPlus.DomainObjects.FlyWeightItem> GetFlyWeightCategories()
        {
            List<FlyWeightItem> lstCategories = new List<FlyWeightItem>();
            // The category list is built from the enum rather than from stored data, in the order
            // Enum.GetNames returns; each Id is the member's numeric value, the same id the other
            // methods take.
            string[] categoryNames = Enum.GetNames(typeof(Categories));
            foreach (string categoryName in categoryNames)
            {
                FlyWeightItem fw = new FlyWeightItem();
                fw.Id = (int)Enum.Parse(typeof(Categories), categoryName);
                fw.Name = categoryName;
                lstCategories.Add(fw);
            }
           return lstCategories;
        }

        public List<ExplorerPlus.DomainObjects.FlyWeightItem> GetFlyWeightCategoryFields(int categoryId)
        {
            List<ExplorerPlus.DomainObjects.FlyWeightItem> lstFields = new List<FlyWeightItem>();
            // The category's enum name selects the metadata file; Enum.GetName gives null for an
            // id that is not a Categories value.
            Repository r = new Repository(Enum.GetName(typeof(Categories), categoryId));

            ExplorerPlus.PersistenceLayer.Xml.Metadata metadata = r.LoadMetadata();

            // Only searchable fields are offered, sorted by name; their FieldIds are what
            // GetFlyWeightCategoryFieldItems and GetFlyWeightItems expect.
            var query = from o in metadata.Field
                        where o.IsSearchable
                        orderby o.FieldName ascending
                        select new { o.FieldId, o.FieldName };

            foreach (var item in query)
            {
                FlyWeightItem fw = new FlyWeightItem();
                fw.Id = item.FieldId;
                fw.Name = item.FieldName;
                lstFields.Add(fw);
            }
            return lstFields;
        }

        
        public List<ExplorerPlus.DomainObjects.FlyWeightItem> GetFlyWeightCategoryFieldItems(int categoryId, int fieldId)
        {
            // load store if not done so
            CacheDataStore(categoryId);

            List<ExplorerPlus.DomainObjects.FlyWeightItem> lstValues = new List<FlyWeightItem>();

            // Convert.ToInt16 throws for a fieldId outside the short range. Sorting uses the
            // lower-cased value, but Distinct compares the exact value with the FieldId, so "Rock"
            // and "rock" stay two entries.
            var query = (from o in ds.ItemProperty
                        where o.FieldId == Convert.ToInt16(fieldId) orderby o.ItemPropertyValue.ToLower() ascending
                        select new { o.ItemPropertyValue, o.FieldId }).Distinct();

            foreach (var item in query)
            {
                FlyWeightItem fw = new FlyWeightItem();
                // Each entry carries the field id, not an item id; the Name is the value a caller
                // passes back as fieldValue.
                fw.Id = item.FieldId;
                fw.Name = item.ItemPropertyValue;
                lstValues.Add(fw);
            }
            return lstValues;
        }

        public List<ExplorerPlus.DomainObjects.FlyWeightItem> GetFlyWeightItems(int categoryId, int fieldId, string fieldValue)
        {
            // load store if not done so
            CacheDataStore(categoryId);

         List<ExplorerPlus.DomainObjects.FlyWeightItem> lstItems = new List<FlyWeightItem>();

            // Items are sorted by name before filtering. The value match is exact and
            // case-sensitive, and Distinct removes an item that holds the same value twice for
            // that field.
            var query = (from item in ds.Item
                         join itemProp in ds.ItemProperty
                    on item.ItemId equals itemProp.ItemId
                         orderby item.ItemName ascending
                    select new {item, itemProp })
                    .Where(o => o.itemProp.FieldId == Convert.ToInt16(fieldId) && o.itemProp.ItemPropertyValue == fieldValue)
                    .Select(o => new  { o.item.ItemId , o.item.ItemName }).Distinct();

            foreach (var obj in query)
            {
                FlyWeightItem fw = new FlyWeightItem();
                fw.Id = obj.ItemId;
                fw.Name = obj.ItemName;
                lstItems.Add(fw);
            }
            return lstItems;
        }

        public Item GetItem(int categoryId, int itemId)
        {
            // load store if not done so
            CacheDataStore(categoryId);

            // When the id is not found, this Item carrying only the category id is returned
            // instead of null, unlike GetItemByName.
            Item item = new Item(categoryId);

            DataStore.ItemRow row = ds.Item.FindByItemId(itemId);

            if (row != null)
            {
                item = new Item(categoryId, row.ItemId);
                item.ItemName = row.ItemName;
                item.FilePath = row.FilePath;

                DataStore.ItemPropertyRow[] itemPropertyRows = row.GetItemPropertyRows();
                Item.ItemProperty itemProperty;
                foreach (DataStore.ItemPropertyRow itemPropertyRow in itemPropertyRows)
                {
                    itemProperty = new Item.ItemProperty();
                    itemProperty.FieldId = itemPropertyRow.FieldId;
                    // Properties are returned with field ids only; the field names live in the
                    // category metadata.
                    itemProperty.FieldName = "";
                    itemProperty.ItemPropertyId = itemPropertyRow.ItemPropertyId;
                    itemProperty.ItemPropertyValue = itemPropertyRow.ItemPropertyValue;
                    item.ItemProperties.Add(itemProperty);
                }

            }

            return item;
        }

        public Item GetItemByName(int categoryId, string itemName)
        {
            // load store if not done so
            CacheDataStore(categoryId);

            // Single quotes are doubled to escape them in the DataTable filter literal, so
            // Rock'n'Roll becomes 'Rock''n''Roll'. A null itemName throws here, and only the first
            // match is used.
            DataRow[] rows = ds.Item.Select("ItemName = '" + itemName.Replace("'", "''") + "'");
            if (rows != null && rows.Length > 0)
            {
                DataStore.ItemRow itemRow = (DataStore.ItemRow)rows[0];
                return GetItem(categoryId, itemRow.ItemId);
            }
            return null;
        }

        private void CacheDataStore(int categoryId)
        {
            // Switching between two categories reloads the DataStore on every switch; earlier
            // writes were already handed to the repository.
            if (selectedCategory != categoryId || ds == null)
            {
                Repository r = new Repository(Enum.GetName(typeof(Categories), categoryId));
                ds = r.LoadDataStore();
                selectedCategory = categoryId;
            }
        }

        public ExplorerPlus.DomainObjects.Plugin GetCategoryPlugins(int categoryId)
        {
            Repository r = new Repository(Enum.GetName(typeof(Categories), categoryId));
            ExplorerPlus.PersistenceLayer.Xml.Metadata metadata = r.LoadMetadata();
            Plugin plugin = new Plugin();
            // Only the first Plugin row is used; with no rows the Plugin keeps its default values.
            if (metadata.Plugin.Rows.Count > 0)
            {
                plugin.ImportPlugin = metadata.Plugin[0].ImportPlugin;
                plugin.ItemDetailViewPlugin = metadata.Plugin[0].ItemDetailViewPlugin;
                plugin.WebSearchPlugin = metadata.Plugin[0].WebSearchPlugin;
                plugin.WebSearchViewPlugin = metadata.Plugin[0].WebSearchViewPlugin;   
            }
            return plugin;
            
        }

        public bool SaveItem(ExplorerPlus.DomainObjects.Item item)
        {
            // load store if not done so
            CacheDataStore(item.CategoryId);
            if (ds != null)
            {
                // This fresh row is only used for a new item; for an update it is replaced by the
                // stored row.
                DataStore.ItemRow row = ds.Item.NewItemRow();

                // A positive id means an existing row: its old properties are deleted and
                // rewritten from the item below; without that row nothing is saved.
                if (item.ItemId > 0)
                {
                    // update properties
                    row = ds.Item.FindByItemId(item.ItemId);
                    // A deleted item has no row left to write.
                    if (row == null)
                        return false;

                    // delete all the item properties as they will be referenced rather than deleted individually
                    DataStore.ItemPropertyRow[] itemPropertyRows = row.GetItemPropertyRows();

                    foreach (DataStore.ItemPropertyRow itemPropertyRow in itemPropertyRows)
                    {
                            // Every old property is removed, and the loop below adds the item's
                            // current list as new rows, so all property ids change on each save.
                            itemPropertyRow.Delete();
                    }
                }

                row.ItemName = item.ItemName;
                row.FilePath = item.FilePath;

                // AddItemRow gives the row its id from the table, and copying it back lets the
                // property rows below and the caller refer to the new item.
                if (item.ItemId < 0)
                {
                    ds.Item.AddItemRow(row);
                    item.ItemId = row.ItemId;
                }
                
                // insert new item properties
                for (int i = 0; i < item.ItemProperties.Count; i++)
                {
                    Item.ItemProperty itemProperty = item.ItemProperties[i];

                    DataStore.ItemPropertyRow itemPropertyRow = ds.ItemProperty.NewItemPropertyRow();
                    // The field id is narrowed to Int16, which throws for values outside the short
                    // range.
                    itemPropertyRow.FieldId = Convert.ToInt16(itemProperty.FieldId);
                    itemPropertyRow.ItemId = item.ItemId;
                    itemPropertyRow.ItemPropertyValue = itemProperty.ItemPropertyValue;

                    ds.ItemProperty.AddItemPropertyRow(itemPropertyRow);
                    // Writes the new property id back into the caller's Item, replacing the one
                    // deleted above.
                    itemProperty.ItemPropertyId = itemPropertyRow.ItemPropertyId;
                }

                // The whole cached DataStore is written, and the repository's result becomes
                // SaveItem's result.
                Repository r = new Repository(Enum.GetName(typeof(Categories), item.CategoryId));
                return r.UpdateDataStore(ds);
            }
            return false;
        }

        public void DeleteItem(int categoryId, int itemId)
        {
            // load store if not done so
            CacheDataStore(categoryId);
            if (ds != null)
            {
                // An id with no row makes the call do nothing.
                DataStore.ItemRow row = ds.Item.FindByItemId(itemId);

                if (row != null)
                {
                    row.Delete();
                    Repository r = new Repository(Enum.GetName(typeof(Categories), categoryId));
                    r.UpdateDataStore(ds);
                }
            }
        }

        public void ClearCache()
        {
            // Only the item data is dropped; metadata is never cached, and the next data call
            // reloads the DataStore.
            this.ds = null;
        }
    }
}
