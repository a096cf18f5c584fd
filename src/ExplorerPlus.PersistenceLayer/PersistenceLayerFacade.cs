/*
 * Static entry point through which callers reach item storage without knowing the backend. Each
 * method forwards unchanged to one IPersistence picked from configuration on the first call and
 * reused for the process, so per-instance state such as the XML store's cached DataStore lives as
 * long as the application. ClearCache is the only way to make that store drop its cache.
 */
using System.Collections.Generic;
using System.Configuration;
using ExplorerPlus.DomainObjects;

namespace ExplorerPlus.PersistenceLayer
{
    public static class PersistenceLayerFacade
    {
        /// <summary>
        /// Backing field for Storage; stays null until the first facade call reads the
        /// configuration.
        /// </summary>
        private static IPersistence store;

        private static IPersistence Storage
        {
            get
            {
                // Created on first use and never replaced, so all callers share one backend: the
                // SQL store when the config file's PersistenceLayer setting is "Sql", else the
                // XmlPersistence and its cache.
                if (store == null)
                {
                    if (ConfigurationManager.AppSettings["PersistenceLayer"] == "Sql")
                        store = new SqlPersistence();
                    else
                        store  = new XmlPersistence();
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

        /// <summary>
        /// A positive ItemId updates an existing item. The XML store handles a negative ItemId as a
        /// new item and writes the new ItemId back onto the caller's object.
        /// </summary>
        public static bool SaveItem(Item item)
        {
            return Storage.SaveItem(item);
        }

        /// <summary>
        /// Returns nothing, so the caller cannot tell whether an item was actually removed; an
        /// unknown id is ignored by the XML store.
        /// </summary>
        public static void DeleteItem(int categoryId, int itemId)
        {
            Storage.DeleteItem(categoryId, itemId);
        }

        /// <summary>
        /// Forces the XML store to reload its category data from the repository on its next call.
        /// </summary>
        public static void ClearCache()
        {
            // Reading Storage creates the backend if no call has done so yet. Only XmlPersistence
            // keeps a cached DataStore, so with the SQL backend this method does nothing.
            if (Storage != null && Storage is XmlPersistence)
            {
                (Storage as XmlPersistence).ClearCache();
            }
        }
        
    }
}
