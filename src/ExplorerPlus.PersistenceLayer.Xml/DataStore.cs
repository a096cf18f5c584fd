/*
 * Defines a typed DataSet of two tables, Item and ItemProperty, joined on ItemId by a relation,
 * with typed row classes that read and write columns by name. Each table keys on an
 * auto-incremented id column that is also its primary key, so rows can be found by id. The
 * constructor adds both tables before it creates the relation, because the relation refers to
 * columns of those tables.
 */
using System;
using System.Data;

namespace ExplorerPlus.PersistenceLayer.Xml
{
    /// <summary>
    /// Typed data set of one category's items and their property values, read from and written to
    /// the category's data file by Repository. Item ids are numbered from 1, since -1 marks an
    /// unsaved item.
    /// </summary>
    public class DataStore : DataSet
    {
        /// <summary>
        /// Both tables are set once in the constructor; the private setters keep callers from
        /// swapping them.
        /// </summary>
        public ItemDataTable Item { get; private set; }
        public ItemPropertyDataTable ItemProperty { get; private set; }

        public DataStore()
        {
            DataSetName = "DataStore";
            Item = new ItemDataTable();
            ItemProperty = new ItemPropertyDataTable();
            Tables.Add(Item);
            Tables.Add(ItemProperty);
            // Deleting an item cascades to its properties.
            Relations.Add("Item_ItemProperty", Item.Columns["ItemId"], ItemProperty.Columns["ItemId"]);
        }

        /// <summary>
        /// The two overrides make the table create ItemRow instances, so every row of this table
        /// can be cast to ItemRow.
        /// </summary>
        public class ItemDataTable : TypedTableBase<ItemRow>
        {
            public ItemDataTable()
            {
                TableName = "Item";
                DataColumn id = Columns.Add("ItemId", typeof(int));
                id.AutoIncrement = true;
                id.AutoIncrementSeed = 1;
                Columns.Add("ItemName", typeof(string));
                Columns.Add("FilePath", typeof(string));
                // The primary key lets FindByItemId use Rows.Find, which throws without one, and
                // makes a second row with the same id fail when it is added.
                PrimaryKey = new DataColumn[] { id };
            }

            public ItemRow NewItemRow() { return (ItemRow)NewRow(); }
            public void AddItemRow(ItemRow row) { Rows.Add(row); }
            /// <summary>
            /// Returns null when no row has that id.
            /// </summary>
            public ItemRow FindByItemId(int itemId) { return (ItemRow)Rows.Find(itemId); }
            protected override Type GetRowType() { return typeof(ItemRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ItemRow(builder); }
        }

        /// <summary>
        /// Rows are created as ItemPropertyRow through the two overrides, as in ItemDataTable.
        /// </summary>
        public class ItemPropertyDataTable : TypedTableBase<ItemPropertyRow>
        {
            public ItemPropertyDataTable()
            {
                TableName = "ItemProperty";
                DataColumn id = Columns.Add("ItemPropertyId", typeof(int));
                id.AutoIncrement = true;
                id.AutoIncrementSeed = 1;
                Columns.Add("ItemId", typeof(int));
                // Stored as short here, while Metadata's Field table holds FieldId as int, so
                // values compared across the two need a conversion.
                Columns.Add("FieldId", typeof(short));
                Columns.Add("ItemPropertyValue", typeof(string));
                PrimaryKey = new DataColumn[] { id };
            }

            public ItemPropertyRow NewItemPropertyRow() { return (ItemPropertyRow)NewRow(); }
            public void AddItemPropertyRow(ItemPropertyRow row) { Rows.Add(row); }
            protected override Type GetRowType() { return typeof(ItemPropertyRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ItemPropertyRow(builder); }
        }

        public class ItemRow : DataRow
        {
            internal ItemRow(DataRowBuilder builder) : base(builder) { }

            public int ItemId { get { return (int)this["ItemId"]; } set { this["ItemId"] = value; } }
            /// <summary>
            /// A null value is stored as DBNull, and the getter's as-cast turns DBNull back into
            /// null; FilePath and ItemPropertyValue do the same.
            /// </summary>
            public string ItemName { get { return this["ItemName"] as string; } set { this["ItemName"] = (object)value ?? DBNull.Value; } }
            public string FilePath { get { return this["FilePath"] as string; } set { this["FilePath"] = (object)value ?? DBNull.Value; } }

            /// <summary>
            /// Follows the Item_ItemProperty relation and casts each child; an item with no
            /// properties yields an empty array.
            /// </summary>
            public ItemPropertyRow[] GetItemPropertyRows()
            {
                return Array.ConvertAll(GetChildRows("Item_ItemProperty"), row => (ItemPropertyRow)row);
            }
        }

        public class ItemPropertyRow : DataRow
        {
            internal ItemPropertyRow(DataRowBuilder builder) : base(builder) { }

            public int ItemPropertyId { get { return (int)this["ItemPropertyId"]; } set { this["ItemPropertyId"] = value; } }
            /// <summary>
            /// The int and short getters cast directly, so reading them throws while the cell still
            /// holds DBNull.
            /// </summary>
            public int ItemId { get { return (int)this["ItemId"]; } set { this["ItemId"] = value; } }
            public short FieldId { get { return (short)this["FieldId"]; } set { this["FieldId"] = value; } }
            public string ItemPropertyValue { get { return this["ItemPropertyValue"] as string; } set { this["ItemPropertyValue"] = (object)value ?? DBNull.Value; } }
        }
    }
}
