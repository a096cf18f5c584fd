/*
 * Numbers the four item categories from 1, so 0 names none.
 */
namespace ExplorerPlus.DomainObjects
{
    public enum Categories
    {
        Books = 1,
        Movies = 2,
        Music = 3,
        Games = 4
    }
}
