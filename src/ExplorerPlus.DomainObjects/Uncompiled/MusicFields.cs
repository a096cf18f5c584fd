/*
 * Numbers the music fields from 1. Values 5–9 and 12–15 carry the same names as in the book and
 * game field enums.
 */
namespace ExplorerPlus.DomainObjects
{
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
}
