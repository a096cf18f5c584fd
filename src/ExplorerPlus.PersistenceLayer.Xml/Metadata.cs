/*
 * Defines a typed DataSet of two unrelated tables, Field and Plugin, whose row classes expose
 * their columns only as getters. Unlike DataStore, no primary key or relation is declared, so
 * duplicate field ids are accepted and rows can only be read by position.
 */
using System;
using System.Data;

namespace ExplorerPlus.PersistenceLayer.Xml
{
    /// <summary>
    /// Typed data set of one category's metadata file: its fields, and the names of its plug-in
    /// assemblies.
    /// </summary>
    public class Metadata : DataSet
    {
        public FieldDataTable Field { get; private set; }
        public PluginDataTable Plugin { get; private set; }

        public Metadata()
        {
            DataSetName = "Metadata";
            Field = new FieldDataTable();
            Plugin = new PluginDataTable();
            Tables.Add(Field);
            Tables.Add(Plugin);
        }

        public class FieldDataTable : TypedTableBase<FieldRow>
        {
            public FieldDataTable()
            {
                TableName = "Field";
                // No primary key is set, so nothing stops two rows from sharing a FieldId.
                Columns.Add("FieldId", typeof(int));
                Columns.Add("FieldName", typeof(string));
                Columns.Add("IsSearchable", typeof(bool));
            }

            protected override Type GetRowType() { return typeof(FieldRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new FieldRow(builder); }
        }

        public class PluginDataTable : TypedTableBase<PluginRow>
        {
            public PluginDataTable()
            {
                TableName = "Plugin";
                Columns.Add("ImportPlugin", typeof(string));
                Columns.Add("ItemDetailViewPlugin", typeof(string));
                Columns.Add("WebSearchPlugin", typeof(string));
                Columns.Add("WebSearchViewPlugin", typeof(string));
            }

            /// <summary>
            /// Casts the row at the given position; an index past the last row throws.
            /// </summary>
            public PluginRow this[int index] { get { return (PluginRow)Rows[index]; } }
            protected override Type GetRowType() { return typeof(PluginRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PluginRow(builder); }
        }

        public class FieldRow : DataRow
        {
            internal FieldRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// These casts throw when a cell holds DBNull, so every field row needs an id and an
            /// IsSearchable value before it is read.
            /// </summary>
            public int FieldId { get { return (int)this["FieldId"]; } }
            public string FieldName { get { return this["FieldName"] as string; } }
            public bool IsSearchable { get { return (bool)this["IsSearchable"]; } }
        }

        public class PluginRow : DataRow
        {
            internal PluginRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// The as-casts return null for DBNull, so a missing plug-in name reads as null rather
            /// than throwing.
            /// </summary>
            public string ImportPlugin { get { return this["ImportPlugin"] as string; } }
            public string ItemDetailViewPlugin { get { return this["ItemDetailViewPlugin"] as string; } }
            public string WebSearchPlugin { get { return this["WebSearchPlugin"] as string; } }
            public string WebSearchViewPlugin { get { return this["WebSearchViewPlugin"] as string; } }
        }
    }
}
