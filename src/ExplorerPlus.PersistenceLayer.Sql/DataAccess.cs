/*
 * Loads, creates, updates and deletes items with their property rows, an item being keyed by
 * category and ItemId. GetItem reads the item row and then its joined property rows, and
 * GetItemByName finds an id and hands over to GetItem. AddItem picks the next id and, like
 * UpdateItem, writes through SaveItemRow, which rewrites the property rows only after the item row
 * was written. UpdateItemProperties deletes and reinserts all of an item's properties, so stored
 * property ids always follow the in-memory list order.
 */
using System;
using System.Data;
using System.Data.Common;
using ExplorerPlus.DomainObjects;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace ExplorerPlus.PersistenceLayer.Sql
{
    public static class DataAccess
    {
        public static Item GetItem(int categoryId, int itemId)
        {
            // Fallback when no row matches: the returned item is then the one built from
            // categoryId alone, still given any property rows found below.
            Item item = new Item(categoryId);

            using (IDataReader reader = Common.ExecuteDataReader("SELECT * FROM Item WHERE (ItemId = " + itemId.ToString() + ") AND (CategoryId = " + categoryId.ToString() + ")"))
            {
                while (reader.Read())
                {
                    // The item is rebuilt from each row read, so with several matches the last one
                    // wins.
                    item = new Item(Convert.ToInt32(reader["CategoryId"]), Convert.ToInt32(reader["ItemId"]));
                    item.ItemName = reader["ItemName"].ToString();
                    item.FilePath = reader["FilePath"].ToString(); 
                }
                reader.Close();
            }

            // Item ids are numbered per category, so property rows are selected by category and
            // ItemId.
            using (IDataReader reader = Common.ExecuteDataReader("SELECT CategoryField.FieldId, ItemProperty.ItemPropertyId, ItemProperty.ItemPropertyValue, CategoryField.FieldName FROM ItemProperty INNER JOIN CategoryField ON ItemProperty.FieldId = CategoryField.FieldId AND ItemProperty.CategoryId = CategoryField.CategoryId WHERE (ItemProperty.ItemId = " + itemId.ToString() + ") AND (ItemProperty.CategoryId = " + categoryId.ToString() + ")"))
            {
                // The inner join keeps only properties whose field exists in CategoryField for the
                // same category; with no ORDER BY, the list order is whatever the database
                // returns.
                while (reader.Read())
                {
                    Item.ItemProperty property = new Item.ItemProperty();
                    property.FieldId = Convert.ToInt32(reader["FieldId"]);
                    property.FieldName = reader["FieldName"].ToString();
                    property.ItemPropertyId = Convert.ToInt32(reader["ItemPropertyId"]);
                    property.ItemPropertyValue = reader["ItemPropertyValue"].ToString();
                    item.ItemProperties.Add(property);
                }
                reader.Close();
            }
            return item;
        }


        public static void AddItem(Item item)
        {
            // MAX over an empty category is NULL and NULL + 1 stays NULL, hence the DBNull check;
            // ids 1, 2 and 5 give 6, an empty category gives 1.
            object obj = Common.ExecuteScalar("SELECT MAX(ItemId) + 1 FROM Item WHERE CategoryId = " + item.CategoryId);
            if (obj == DBNull.Value)
                obj = 1;
            item.ItemId = Convert.ToInt32(obj);

            // The new id is set on the item before the insert, so the caller sees it;
            // SaveItemRow's result is ignored here.
            SaveItemRow(item, "INSERT INTO Item (ItemId, CategoryId, ItemName, FilePath) " +
                            "VALUES (@itemId, @categoryId, @itemName, @filePath)");
        }

        /// <summary>
        /// Writes a stored item's name and file path and replaces its properties; its id stays.
        /// False when no row has the item's id.
        /// </summary>
        public static bool UpdateItem(Item item)
        {
            return SaveItemRow(item, "UPDATE Item SET ItemName = @itemName, FilePath = @filePath WHERE CategoryId = @categoryId AND ItemId = @itemId");
        }

        /// <summary>
        /// Binds all four parameters whichever statement is passed, and the UPDATE uses the ids in
        /// its WHERE clause. When no row changed, properties are left untouched and false is
        /// returned.
        /// </summary>
        private static bool SaveItemRow(Item item, string sql)
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(dbCommand, "@itemId", DbType.Int32, item.ItemId);
            db.AddInParameter(dbCommand, "@categoryId", DbType.Int32, item.CategoryId);
            db.AddInParameter(dbCommand, "@itemName", DbType.String, item.ItemName);
            db.AddInParameter(dbCommand, "@filePath", DbType.String, item.FilePath);
            if (db.ExecuteNonQuery(dbCommand) == 0)
                return false;
            UpdateItemProperties(item);
            return true;
        }

        /// <summary>
        /// Null when no item of the category has this name; with duplicate names the lowest id wins.
        /// </summary>
        public static Item GetItemByName(int categoryId, string itemName)
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand("SELECT MIN(ItemId) FROM Item WHERE CategoryId = @categoryId AND ItemName = @itemName");
            db.AddInParameter(dbCommand, "@categoryId", DbType.Int32, categoryId);
            db.AddInParameter(dbCommand, "@itemName", DbType.String, itemName);
            object itemId = db.ExecuteScalar(dbCommand);
            // MIN gives NULL, read as DBNull, when nothing matches; otherwise the item is loaded
            // anew by GetItem.
            return itemId == DBNull.Value ? null : GetItem(categoryId, Convert.ToInt32(itemId));
        }

        /// <summary>
        /// Deletes the item and its properties.
        /// </summary>
        public static void DeleteItem(int categoryId, int itemId)
        {
            Database db = DatabaseFactory.CreateDatabase();
            // ItemProperty rows are deleted before the Item row; each table gets its own command
            // with the same two parameters, and no result is checked.
            foreach (string table in new string[] { "ItemProperty", "Item" })
            {
                DbCommand dbCommand = db.GetSqlStringCommand("DELETE FROM " + table + " WHERE CategoryId = @categoryId AND ItemId = @itemId");
                db.AddInParameter(dbCommand, "@categoryId", DbType.Int32, categoryId);
                db.AddInParameter(dbCommand, "@itemId", DbType.Int32, itemId);
                db.ExecuteNonQuery(dbCommand);
            }
        }

        private static void UpdateItemProperties(Item item)
        {
            //We delete all item's properties and reinsert them later.
            Common.ExecuteNonQuery("DELETE FROM ItemProperty WHERE CategoryId = " + item.CategoryId + " AND ItemId = " + item.ItemId);

            for (int i = 0; i < item.ItemProperties.Count; i++)
            {
                Item.ItemProperty itemProperty = item.ItemProperties[i];
                // Property ids are renumbered 1 to n in list order, whatever they held before:
                // three properties get 1, 2 and 3.
                itemProperty.ItemPropertyId = i + 1;
                Database db = DatabaseFactory.CreateDatabase();
                DbCommand dbCommand = db.GetSqlStringCommand("INSERT INTO ItemProperty (CategoryId, ItemId, FieldId, ItemPropertyId, ItemPropertyValue" +
                    ") " +
                    " VALUES (" +
                    item.CategoryId + ", " +
                    item.ItemId + ", " +
                    itemProperty.FieldId + ", " +
                    itemProperty.ItemPropertyId + ", " +
                    "@itemPropertyValue)"
                    );
                // Only the value is bound as a parameter; a null value is stored as an empty
                // string.
                db.AddInParameter(dbCommand, "@itemPropertyValue", DbType.String, itemProperty.ItemPropertyValue ?? string.Empty);
                db.ExecuteNonQuery(dbCommand);
            }
        }
    }
}
