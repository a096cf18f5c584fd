/*
 * Holds four plugin names as strings: item detail view, import, web search and web search view.
 */
namespace ExplorerPlus.DomainObjects
{
    public class Plugin
    {
        public string ItemDetailViewPlugin { get; set; }
        public string ImportPlugin { get; set; }
        public string WebSearchPlugin { get; set; }
        public string WebSearchViewPlugin { get; set; }
    }
}
