/*
 * Numbers the book fields from 1. Rating through EditorialReviews (5–9) and ListPrice through
 * SmallImage (13–15) use the same numbers as the other field enums.
 */
namespace ExplorerPlus.DomainObjects
{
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
}
