/*
 * Pairs an integer id with a display name, as a small value type for the lookup lists below.
 */
namespace ExplorerPlus.DomainObjects
{
    public struct FlyWeightItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
