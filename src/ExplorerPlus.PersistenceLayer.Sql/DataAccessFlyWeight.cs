/*
 * Supplies id/name lists for browsing: categories, a category's navigable fields, the distinct
 * values stored for one field, and the items whose value for that field matches a pattern. The
 * first three run through Common.GetFlyWeightItems; GetItems binds its pattern as a parameter and
 * reads the rows itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using ExplorerPlus.DomainObjects;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace ExplorerPlus.PersistenceLayer.Sql
{
    public static class DataAccessFlyWeight
    {
        public static List<FlyWeightItem> GetAllCategories()
        {
            string sqlCommand = "Select CategoryId, CategoryName From Category Order By SortIndex";
            return Common.GetFlyWeightItems(sqlCommand, "CategoryId", "CategoryName");
        }

        public static List<FlyWeightItem> GetCategoryFields(int categoryId)
        {
            string sqlCommand = "SELECT FieldId, FieldName FROM CategoryField WHERE (CategoryId = " + categoryId.ToString() + ") AND (IsNavigable = 1) ORDER BY FieldName";
            return Common.GetFlyWeightItems(sqlCommand, "FieldId", "FieldName");
        }
        
        public static List<FlyWeightItem> GetCategoryFieldItems(int categoryId, int fieldId)
        {
            string sqlCommand = "SELECT DISTINCT ItemPropertyValue, FieldId " +
                                "FROM ItemProperty " +
                                "WHERE (CategoryId = " + categoryId.ToString() + ") " +
                                "AND (FieldId = " + fieldId.ToString() + ") " +
                                "ORDER BY ItemPropertyValue";

            // Every entry gets the field's id as Id and a distinct value as Name: stored values
            // Red, Blue, Red give Blue and Red, both with Id fieldId.
            return Common.GetFlyWeightItems(sqlCommand, "FieldId", "ItemPropertyValue");
        }

        public static List<FlyWeightItem> GetItems(int categoryId, int fieldId, string fieldValue)
        {
            // LIKE makes % and _ in fieldValue wildcards, so a caller can pass a pattern; there is
            // no DISTINCT, so an item with two matching property rows for the field is listed
            // twice.
            string sqlCommand = "SELECT Item.ItemId, Item.ItemName FROM Item INNER JOIN ItemProperty " +
                                "ON Item.CategoryId = ItemProperty.CategoryId AND Item.ItemId = ItemProperty.ItemId " +
                                "WHERE (ItemProperty.FieldId = " + fieldId.ToString() + ") " +
                                "AND (ItemProperty.ItemPropertyValue LIKE @fieldValue) " +
                                "AND (ItemProperty.CategoryId = " + categoryId.ToString() + ") " +
                                "ORDER BY Item.ItemName";

            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sqlCommand);
            // A null fieldValue becomes an empty pattern, which matches only empty stored values.
            db.AddInParameter(dbCommand, "@fieldValue", DbType.String, fieldValue ?? string.Empty);

            List<FlyWeightItem> list = new List<FlyWeightItem>();
            using (IDataReader reader = db.ExecuteReader(dbCommand))
            {
                while (reader.Read())
                {
                    FlyWeightItem item = default(FlyWeightItem);
                    item.Id = Convert.ToInt32(reader["ItemId"]);
                    item.Name = reader["ItemName"].ToString();
                    list.Add(item);
                }
                reader.Close();
            }
            return list;
        }
    }
}
