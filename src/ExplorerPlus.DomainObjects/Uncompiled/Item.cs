/*
 * Models one item of a category: its id, name, file path and a flat list of properties, each
 * holding a field id and a string value. One field may appear in several properties. Reads filter
 * that list by field id. GetItemPropertyValue joins every match into one string,
 * SetItemPropertyValue overwrites only the first match or appends a new property, and
 * RemoveItemProperty drops all matches.
 */
using System.Collections.Generic;
using System.Linq;

namespace ExplorerPlus.DomainObjects
{
    public class Item
    {
        private int intId;
        private int intCategoryId;
        private string strName;
        private string strFilePath;
        public List<ItemProperty> ItemProperties = new List<ItemProperty>();

        /// <summary>
        /// An item built from a category alone gets id -1. SaveItem in the XML store treats a
        /// negative id as not yet stored and adds a new row for it.
        /// </summary>
        public Item(int categoryId) : this(categoryId, -1) { }
        public Item(int categoryId, int itemId)
        {
            this.intCategoryId = categoryId;
            this.intId = itemId;
        }


        public int ItemId
        {
            get
            {
                return this.intId;
            }
            set
            {
                this.intId = value;
            }
        }

        public int CategoryId
        {
            get
            {
                return this.intCategoryId;
            }
            set
            {
                this.intCategoryId = value;
            }
        }

        public string ItemName
        {
            get
            {
                return this.strName;
            }
            set
            {
                this.strName = value;
            }
        }

        public string FilePath
        {
            get
            {
                return this.strFilePath;
            }
            set
            {
                this.strFilePath = value;
            }
        }

        /// <summary>
        /// The query is deferred, so it reads ItemProperties when it is enumerated, not when this
        /// method returns.
        /// </summary>
        public IEnumerable<ItemProperty> GetItemPropertyEnumerator(int fieldId)
        {
            IEnumerable<ItemProperty> prop = from o in ItemProperties
                                             where o.FieldId == fieldId
                                             select o;

            return prop;
        }

        /// <summary>
        /// Joins every value of the field with ", ". For values "a" and "b" the text grows to "a,
        /// b, " (6 characters) and is cut to "a, b". With no match the result is an empty string.
        /// </summary>
        public string GetItemPropertyValue(int fieldId)
        {
            string strItemPropertyValue = "";

            IEnumerable<ItemProperty> ip = GetItemPropertyEnumerator(fieldId);
            foreach (ItemProperty p in ip)
            {
                strItemPropertyValue += p.ItemPropertyValue + ", ";
            }

            if (strItemPropertyValue.Length > 0)
            {
                // Cuts the two-character separator left after the last value.
                return strItemPropertyValue.Substring(0, strItemPropertyValue.Length - 2);
            }
            else
            {
                return strItemPropertyValue;
            }
        }

        /// <summary>
        /// Only the first property with this field id is overwritten, and any later ones keep their
        /// old values. When none matches, a new property is appended.
        /// </summary>
        public void SetItemPropertyValue(int fieldId, string value)
        {
            for (int i = 0; i < ItemProperties.Count; i++)
            {
                if (ItemProperties[i].FieldId == fieldId)
                {
                    ItemProperties[i].ItemPropertyValue = value;
                    return;
                }
            }

            AddItemProperty(fieldId, value);
        }

        public void AddItemProperty(int fieldId, string value)
        {
            Item.ItemProperty _itemAttr = new Item.ItemProperty();
            _itemAttr.FieldId = fieldId;
            _itemAttr.ItemPropertyValue = value;
            ItemProperties.Add(_itemAttr);
        }

        public void RemoveItemProperty(int fieldId)
        {
            for (int i = 0; i < ItemProperties.Count; i++)
            {
                if (ItemProperties[i].FieldId == fieldId)
                {
                    ItemProperties.RemoveAt(i);
                    // RemoveAt shifts the next element into slot i, so stepping back checks that
                    // element too and every match is removed.
                    i--;
                }
            }
        }

        /// <summary>
        /// AddItemProperty sets only FieldId and the value, so FieldName and ItemPropertyId stay at
        /// their defaults until a loader or a save fills them.
        /// </summary>
        public class ItemProperty
        {
            public int FieldId;
            public string FieldName;
            public int ItemPropertyId;
            public string ItemPropertyValue;
        }
    }
}
