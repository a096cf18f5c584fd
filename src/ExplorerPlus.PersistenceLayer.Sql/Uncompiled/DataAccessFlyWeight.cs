/*
 * Builds SQL text for four lookup lists: categories, navigable fields of a category, distinct
 * values of a field, and items whose field matches a value. Each query is passed to
 * Common.GetFlyWeightItems together with the names of the columns to read as the id and as the
 * name.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ExplorerPlus.DomainObjects;

namespace ExplorerPlus.PersistenceLayer.Sql
{
    public static class DataAccessFlyWeight
    {
        public static List<FlyWeightItem> GetAllCategories()
        {
            string sql = "Select CategoryId, CategoryName From Category Order By SortIndex";
            return Common.GetFlyWeightItems(sql, "CategoryId", "CategoryName");
        }

        public static List<FlyWeightItem> GetCategoryFields(int categoryId)
        {
            string sql = "SELECT FieldId, FieldName FROM CategoryField WHERE (CategoryId = " + categoryId + ") AND (IsNavigable = 1) ORDER BY FieldName";
            return Common.GetFlyWeightItems(sql, "FieldId", "FieldName");
        }

        public static List<FlyWeightItem> GetCategoryFieldItems(int categoryId, int fieldId)
        {
            string sql = "SELECT DISTINCT ItemPropertyValue, FieldId FROM ItemProperty WHERE (CategoryId = " + categoryId + ") AND (FieldId = " + fieldId + ") ORDER BY ItemPropertyValue";
            // Every row uses the field id as its Id, so entries in this list differ only by Name,
            // which holds the property value.
            return Common.GetFlyWeightItems(sql, "FieldId", "ItemPropertyValue");
        }

        public static List<FlyWeightItem> GetItems(int categoryId, int fieldId, string fieldValue)
        {
            // Doubling single quotes keeps the value inside the N'...' literal, and a null value
            // becomes an empty pattern. Because the match uses LIKE, any % or _ in the value acts
            // as a wildcard.
            string safeValue = (fieldValue ?? "").Replace("'", "''");
            string sql = "SELECT Item.ItemId, Item.ItemName FROM Item INNER JOIN ItemProperty ON Item.CategoryId = ItemProperty.CategoryId AND Item.ItemId = ItemProperty.ItemId WHERE (ItemProperty.FieldId = " + fieldId + ") AND (ItemProperty.ItemPropertyValue LIKE N'" + safeValue + "') AND (ItemProperty.CategoryId = " + categoryId + ") ORDER BY Item.ItemName";
            return Common.GetFlyWeightItems(sql, "ItemId", "ItemName");
        }

    }
}
