/*
 * Every static call here is passed to one shared IPersistence store and its result is returned
 * unchanged. The store is an XmlPersistence created on first use and kept for all later calls.
 * Callers get categories, fields, items and plugins by id, and save or delete items, without
 * choosing or building the storage themselves.
 */
using System.Collections.Generic;

using ExplorerPlus.DomainObjects;

namespace ExplorerPlus.PersistenceLayer
{
    public static class PersistenceLayerFacade
    {
        /// <summary>
        /// Null until Storage is first read; after that it holds the one instance every method
        /// below reuses.
        /// </summary>
        private static IPersistence store;

        /// <summary>
        /// Lazy getter: the first read creates the XmlPersistence and later reads return that same
        /// object.
        /// </summary>
        private static IPersistence Storage
        {
            get
            {
                if (store == null)
                {
                    store = new XmlPersistence();
                }

                return store;
            }
        }

        public static List<FlyWeightItem> GetFlyWeightCategories()
        {
            return Storage.GetFlyWeightCategories();
        }

        public static List<FlyWeightItem> GetFlyWeightCategoryFields(int categoryId)
        {
            return Storage.GetFlyWeightCategoryFields(categoryId);
        }

        public static List<FlyWeightItem> GetFlyWeightCategoryFieldItems(int categoryId, int fieldId)
        {
            return Storage.GetFlyWeightCategoryFieldItems(categoryId, fieldId);
        }

        public static List<FlyWeightItem> GetFlyWeightItems(int categoryId, int fieldId, string fieldValue)
        {
            return Storage.GetFlyWeightItems(categoryId, fieldId, fieldValue);
        }

        public static Item GetItem(int categoryId, int itemId)
        {
            return Storage.GetItem(categoryId, itemId);
        }

        public static Item GetItemByName(int categoryId, string name)
        {
            return Storage.GetItemByName(categoryId, name);
        }

        public static Plugin GetCategoryPlugins(int categoryId)
        {
            return Storage.GetCategoryPlugins(categoryId);
        }

        public static bool SaveItem(Item item)
        {
            return Storage.SaveItem(item);
        }

        public static void DeleteItem(int categoryId, int itemId)
        {
            Storage.DeleteItem(categoryId, itemId);
        }

        /// <summary>
        /// Reading Storage here builds the store if none exists yet. The cache is cleared only when
        /// the store is an XmlPersistence, so any other IPersistence makes this call do nothing.
        /// </summary>
        public static void ClearCache()
        {
            if (Storage != null && Storage is XmlPersistence)
            {
                (Storage as XmlPersistence).ClearCache();
            }
        }
    }
}
