/*
 * Holds a category's id, name and list of field descriptors, and the enums that number the four
 * categories and each category's fields. The enums give fixed integer values, which can be
 * compared with the plain int ids kept in Category and CategoryField.
 */
using System.Collections.Generic;

namespace ExplorerPlus.DomainObjects
{
    public class Category
    {
        private int intId;
        private string strName;

        public int CategoryId
        {
            get { return intId; }
            set { intId = value; }
        }

        public string CategoryName
        {
            get { return strName; }
            set { strName = value; }
        }

        /// <summary>
        /// The list is created with the object and the property has no setter, so callers change
        /// fields through this one list and the reference never changes.
        /// </summary>
        private List<CategoryField> lstfields = new List<CategoryField>();

        public List<CategoryField> CategoryFields
        {
            get { return lstfields; }
        }
        /// <summary>
        /// Describes one field of a category. FieldId is a plain int, and nothing in this class
        /// ties it to the field enums below.
        /// </summary>
        public class CategoryField
        {
            private int intFieldId;
            private string strFieldName;
            private string strFieldType;
            private bool blnIsNavigable;

            public int FieldId
            {
                get { return intFieldId;}
                set { intFieldId = value; }
            }

            public string FieldName
            {
                get { return strFieldName; }
                set { strFieldName = value; }
            }

            public string FieldType
            {
                get { return strFieldType; }
                set { strFieldType = value; }
            }

            public bool IsNavigable
            {
                get { return blnIsNavigable; }
                set { blnIsNavigable = value; }
            }
        }
    }

    /// <summary>
    /// Values start at 1 and no member is 0, so default(Categories) matches no named category.
    /// </summary>
    public enum Categories
    {
        Books = 1,
        Movies = 2,
        Music = 3,
        Games = 4,
    }

    /// <summary>
    /// Values 5 to 9 and 13 to 15 mean the same field in all four field enums, for example Rating
    /// is 5 and ListPrice is 13 in each. Other values differ: 12 is Edition for books but RunTime
    /// for movies.
    /// </summary>
    public enum BookFields
    {
        Author = 1,
        Category = 2,
        ISBN = 3,
        Publisher = 4,
        Rating = 5,
        TotalCustomerReviews = 6,
        SalesRank = 7,
        DetailPageUrl = 8,
        EditorialReviews = 9,
        NoOfPages = 10,
        PublicationDate = 11,
        Edition = 12,
        ListPrice = 13,
        LargeImage = 14,
        SmallImage = 15
    }

    public enum MovieFields
    {
        Actor = 1,
        Genre = 2,
        Producer = 3,
        Writer = 4,
        Rating = 5,
        TotalCustomerReviews = 6,
        SalesRank = 7,
        DetailPageUrl = 8,
        EditorialReviews = 9,
        Binding = 10,
        ReleaseDate = 11,
        RunTime = 12,
        ListPrice = 13,
        LargeImage = 14,
        SmallImage = 15,
        Director = 16,
        AudienceRating = 17,
        ProductionStudio = 18,
    }

    public enum MusicFields
    {
        Artist = 1,
        Style = 2,
        Binding = 3,
        Manufacturer = 4,
        Rating = 5,
        TotalCustomerReviews = 6,
        SalesRank = 7,
        DetailPageUrl = 8,
        EditorialReviews = 9,
        NoOfDiscs = 10,
        ReleaseDate = 11,
        Edition = 12,
        ListPrice = 13,
        LargeImage = 14,
        SmallImage = 15,
        Track = 16
    }

    public enum GameFields
    {
        Manufacturer = 1,
        Platform = 2,
        ESRB = 3,
        ReleaseDate = 4,
        Rating = 5,
        TotalCustomerReviews = 6,
        SalesRank = 7,
        DetailPageUrl = 8,
        EditorialReviews = 9,
        NoOfDiscs = 10,
        Feature = 11,
        Edition = 12,
        ListPrice = 13,
        LargeImage = 14,
        SmallImage = 15,
        OperatingSystem = 16,
        Category = 17
    }
}
