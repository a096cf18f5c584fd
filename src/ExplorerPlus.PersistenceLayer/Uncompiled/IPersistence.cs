/*
 * Internal data-access contract that drills down by number: categories, then a category's fields,
 * then a field's values, then the items matching a value. Full items are fetched by id or name,
 * saved or deleted.
 */
using System.Collections.Generic;
using ExplorerPlus.DomainObjects;

namespace ExplorerPlus.PersistenceLayer
{
    interface IPersistence
    {
        List<FlyWeightItem> GetFlyWeightCategories();
        List<FlyWeightItem> GetFlyWeightCategoryFields(int categoryId);
        List<FlyWeightItem> GetFlyWeightCategoryFieldItems(int categoryId, int fieldId);
        List<FlyWeightItem> GetFlyWeightItems(int categoryId, int fieldId, string fieldValue);
        Item GetItem(int categoryId, int itemId);
        Item GetItemByName(int categoryId, string itemName);
        bool SaveItem(Item item);
        Plugin GetCategoryPlugins(int categoryId);
        void DeleteItem(int categoryId, int itemId);
    }
}
