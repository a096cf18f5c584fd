/*
 * Turns keyword and ASIN queries against the "VideoGames" index of an Amazon client into grid rows
 * and into a Games-category domain item. Search and SearchAdvanced each create a new client and
 * pass the response to ToRows, which builds one Title, Manufacturer, ASIN row per result, plus a
 * small image URL in advanced mode. FindItem takes such a row back and reads its ASIN from the
 * third cell, so it depends on the column order in GetSearchColumns. DownloadItemImages works on
 * an item built by FindItem, using the LargeImage and SmallImage fields it filled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ExplorerPlus.AmazonApi;
using ExplorerPlus.AmazonApi.AmazonWebService;
using ExplorerPlus.DomainObjects;
using ExplorerPlus.PluginsInterface;
using ExplorerPlus.Plugins.Common;
using Item = ExplorerPlus.AmazonApi.AmazonWebService.Item;

namespace ExplorerPlus.Plugins.Games
{
    public class GamesWebSearchPlugin : IWebSearchPlugin
    {
        public string[] GetSearchColumns()
        {
            // Keep ASIN third, because FindItem reads keywords[2] as the ASIN.
            return new string[] {
                "Title",
                "Manufacturer",
                "ASIN"
            };
        }

        public List<string[]> Search(string keyword)
        {
            AmazonClient amazonWS = new AmazonClient();
            return ToRows(amazonWS.Search("VideoGames", keyword), false);
        }

        /// <summary>
        /// Same rows as Search plus a fourth cell with the small image URL.
        /// </summary>
        public List<string[]> SearchAdvanced(string keyword)
        {
            AmazonClient amazonWS = new AmazonClient();
            return ToRows(amazonWS.SearchAdvanced("VideoGames", keyword), true);
        }

        private static List<string[]> ToRows(ItemSearchResponse searchResponse, bool withSmallImage)
        {
            List<String[]> results = new List<string[]>();

            // Only the first Items group is read. A response with no groups, or with a null item
            // array, gives an empty list instead of throwing.
            if (searchResponse.Items != null && searchResponse.Items.Length > 0 && searchResponse.Items[0].Item != null)
            {
                foreach (Item item in searchResponse.Items[0].Item)
                {
                    // A missing manufacturer becomes an empty string, which also changes the
                    // response item itself. Title is not defaulted and may stay null.
                    if (item.ItemAttributes.Manufacturer == null) item.ItemAttributes.Manufacturer = "";
                    List<string> row = new List<string> {
                        item.ItemAttributes.Title,
                        item.ItemAttributes.Manufacturer,
                        item.ASIN };
                    // When there is no small image the cell is null rather than left out, so every
                    // advanced row has exactly four cells.
                    if (withSmallImage) row.Add(item.SmallImage == null ? null : item.SmallImage.URL);
                    results.Add(row.ToArray());
                }
            }
            return results;
        }

        public ExplorerPlus.DomainObjects.Item FindItem(string[] keywords)
        {
            AmazonClient amazonWS = new AmazonClient();
            // keywords needs at least three entries, because index 2 is the ASIN cell from a
            // search row.
            ItemLookupResponse itemResponse = amazonWS.FindItemByASIN(keywords[2]);
            if (itemResponse.Items == null || itemResponse.Items.Length == 0 || itemResponse.Items[0].Item == null) return null;
            // Only the first returned item is mapped, and any others are ignored.
            Item item = itemResponse.Items[0].Item[0];

            ExplorerPlus.DomainObjects.Item newItem = new ExplorerPlus.DomainObjects.Item((int)Categories.Games);

            newItem.ItemName = item.ItemAttributes.Title;
            newItem.AddItemProperty((int)GameFields.DetailPageUrl, item.DetailPageURL);
            newItem.AddItemProperty((int)GameFields.SalesRank, item.SalesRank);
            if (item.CustomerReviews != null)
            {
                // AverageRating is stored as text through ToString.
                newItem.AddItemProperty((int)GameFields.Rating, item.CustomerReviews.AverageRating.ToString());
                newItem.AddItemProperty((int)GameFields.TotalCustomerReviews, item.CustomerReviews.TotalReviews);
            }
            if (item.EditorialReviews != null && item.EditorialReviews.Length > 0)
            {
                for (int i = 0; i < item.EditorialReviews.Length; i++)
                {
                    // Each editorial review becomes its own EditorialReviews property, formatted
                    // as HTML with the bold source, a line break, then the content.
                    newItem.AddItemProperty((int)GameFields.EditorialReviews,
                    String.Format("<b>{0}</b><br>{1}",
                        item.EditorialReviews[i].Source, item.EditorialReviews[i].Content));
                }
            }
            if (item.LargeImage != null) newItem.AddItemProperty((int)GameFields.LargeImage, item.LargeImage.URL);
            if (item.ItemAttributes.ListPrice != null) newItem.AddItemProperty((int)GameFields.ListPrice, item.ItemAttributes.ListPrice.FormattedPrice);
            if (item.SmallImage != null) newItem.AddItemProperty((int)GameFields.SmallImage, item.SmallImage.URL);
            newItem.AddItemProperty((int)GameFields.Edition, item.ItemAttributes.Edition);
            newItem.AddItemProperty((int)GameFields.Platform, item.ItemAttributes.HardwarePlatform);
            newItem.AddItemProperty((int)GameFields.NoOfDiscs, item.ItemAttributes.NumberOfDiscs);
            newItem.AddItemProperty((int)GameFields.Manufacturer, item.ItemAttributes.Manufacturer);
            newItem.AddItemProperty((int)GameFields.ESRB, item.ItemAttributes.ESRBAgeRating);
            // OriginalReleaseDate is preferred. ReleaseDate is the fallback and is added even when
            // it is null too.
            if (item.ItemAttributes.OriginalReleaseDate != null)
                newItem.AddItemProperty((int)GameFields.ReleaseDate, item.ItemAttributes.OriginalReleaseDate);
            else
                newItem.AddItemProperty((int)GameFields.ReleaseDate, item.ItemAttributes.ReleaseDate);
            if (item.ItemAttributes.Feature != null)
            {
                foreach (string feature in item.ItemAttributes.Feature)
                {
                    newItem.AddItemProperty((int)GameFields.Feature, feature);
                }
            }
            // "All Games" is added only when the browse nodes under "Categories" lack it. This way
            // every item has that category and never has it twice.
            List<string> categories = PluginHelper.GetBrowseNodes(item.BrowseNodes, "Categories");
            if (!categories.Contains("All Games")) categories.Add("All Games");
            foreach (var cat in categories) newItem.AddItemProperty((int)GameFields.Category, cat);

            return newItem;
        }

        public void DownloadItemImages(ExplorerPlus.DomainObjects.Item item, string imagesPath)
        {
            // Both images are looked up by their field ids, large first and then small.
            PluginHelper.SaveImageToDisk(item, (int)GameFields.LargeImage, imagesPath);
            PluginHelper.SaveImageToDisk(item, (int)GameFields.SmallImage, imagesPath);
        }
    }
}
