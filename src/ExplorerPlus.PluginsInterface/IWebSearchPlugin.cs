/*
 * Web lookup contract: the searches return rows of strings, with column names from
 * GetSearchColumns. FindItem builds an Item, whose images DownloadItemImages saves.
 */
using System.Collections.Generic;
using ExplorerPlus.DomainObjects;

namespace ExplorerPlus.PluginsInterface
{
    public interface IWebSearchPlugin
    {
        string[] GetSearchColumns();
        List<string[]> Search(string keyword);
        List<string[]> SearchAdvanced(string keyword);
        Item FindItem(string[] keywords);
        void DownloadItemImages(Item item, string imagesPath);
    }
}
