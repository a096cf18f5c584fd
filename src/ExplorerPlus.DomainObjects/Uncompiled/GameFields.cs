/*
 * Numbers the game fields from 1, and 0 names none. Values 5–9 and 12–15 match the book and music
 * field enums by name.
 */
using System;

namespace ExplorerPlus.DomainObjects
{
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
