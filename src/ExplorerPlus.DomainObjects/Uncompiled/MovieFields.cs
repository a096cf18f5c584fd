/*
 * Numbers the movie fields from 1. Values 5–9 and 13–15 match the other field enums, but 12 is
 * RunTime here rather than Edition.
 */
namespace ExplorerPlus.DomainObjects
{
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
        ProductionStudio = 18
    }
}
