using System.Collections.Generic;
using System.Linq;

namespace ExplorerPlus.DomainObjects
{
    /// <summary>
    /// An item holds its category, its id and a flat list of field values; one field may appear
    /// several times, e.g. several authors.
    /// </summary>
    public class Item
    {
        int intId;
        int intCategoryId;
        string strName;
        string strFilePath;

        public Item(int categoryId)
            : this(categoryId, -1) //If Item id not passed, id=-1
        {
        }

        //Public field to declare ItemProperties collection
        //Used when user wants to get various attributes of an item
        //Used in Item Detail View
        public List<ItemProperty> ItemProperties = new List<ItemProperty>();

        public Item(int categoryId, int itemId)
        {
            intCategoryId = categoryId;
            intId = itemId;
        }

        public int ItemId
        {
            get { return intId; }
            set { intId = value; }
        }

        public int CategoryId
        {
            get { return intCategoryId; }
            set { intCategoryId = value; }
        }

        public string ItemName
        {
            get { return strName; }
            set { strName = value; }
        }

        public string FilePath
        {
            get { return strFilePath; }
            set { strFilePath = value; }
        }

        /// <summary>
        /// Enumerate the properties of the item for the passed fieldId
        /// </summary>
        /// <param name="fieldId">Information about passed fieldId</param>
        /// <returns>A series of ItemProperty</returns>
        public IEnumerable<ItemProperty> GetItemPropertyEnumerator(int fieldId)
        {
            // The query is deferred, so changes made to ItemProperties before enumeration are
            // reflected in the result.
            return from o in ItemProperties where o.FieldId == fieldId select o;
        }

        /// <summary>
        /// Get the property value for the passed fieldId
        /// </summary>
        /// <param name="fieldId">Details about fieldId passed</param>
        /// <returns>Value of the property</returns>
        public string GetItemPropertyValue(int fieldId)
        {
            // With no matching property the result stays empty rather than null.
            string value = "";
            IEnumerable<ItemProperty> itemProperty = GetItemPropertyEnumerator(fieldId);
            foreach (ItemProperty item in itemProperty)
            {
                // Values are joined with ", ", e.g. "A" and "B" give "A, B" after the trailing
                // separator is cut below.
                value = value + item.ItemPropertyValue + ", ";
            }

            // Cutting the last two characters removes the final ", "; an empty string is returned
            // as it is.
            if (value.Length > 0)
                return value.Substring(0, value.Length - 2);
            else
                return value;
        }

        /// <summary>
        /// Sets the value of the passed field.
        /// </summary>
        /// <param name="fieldId">Information about passed fieldId</param>
        /// <param name="value">String containing value to set</param>
        public void SetItemPropertyValue(int fieldId, string value)
        {
            // Only the first property with this field id is overwritten; any further ones for the
            // same field keep their old values.
            for (int i = 0; i < ItemProperties.Count; i++)
            {
                if (ItemProperties[i].FieldId == fieldId)
                {
                    ItemProperties[i].ItemPropertyValue = value;
                    return;
                }
            }
            //If field is new, add item property
            AddItemProperty(fieldId, value);
        }

        /// <summary>
        /// Add Item Property
        /// </summary>
        /// <param name="fieldId">Passed fieldId to add to ItemProperties collection</param>
        /// <param name="value">Value to append</param>
        public void AddItemProperty(int fieldId, string value)
        {
            ItemProperty itemProperty = new ItemProperty();
            itemProperty.FieldId = fieldId;
            itemProperty.ItemPropertyValue = value;
            // No duplicate check is made, so calling this twice for one field stores two values.
            ItemProperties.Add(itemProperty);
        }

        /// <summary>
        /// Remove Item Property
        /// </summary>
        /// <param name="fieldId">Passed fieldId whose fields are to be removed</param>
        public void RemoveItemProperty(int fieldId)
        {
            for (int i = 0; i < ItemProperties.Count; i++)
            {
                if (ItemProperties[i].FieldId == fieldId)
                {
                    ItemProperties.RemoveAt(i);
                    // Stepping back keeps the index on the element that moved into the removed
                    // slot, so adjacent matches are all removed.
                    i--;
                }
            }
        }

        /// <summary>
        /// Contains Item Properties of an Item
        /// An item e.g. Harry Potter have many properties like Author, Category etc.
        /// </summary>
        public class ItemProperty
        {
            /// <summary>
            /// Field Id is the fieldId of the category field
            /// </summary>
            public int FieldId;

            /// <summary>
            /// Field Name is the textual property about field, e.g., Author
            /// </summary>
            public string FieldName;
            public int ItemPropertyId;

            /// <summary>
            /// Value of the Item Property
            /// </summary>
            public string ItemPropertyValue;
        }
    }

    /// <summary>
    /// Value type holding only an id and a name, for lists where a full Item is not needed.
    /// </summary>
    public struct FlyWeightItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
