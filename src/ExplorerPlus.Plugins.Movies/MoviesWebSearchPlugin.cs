/*
 * Searches Amazon's DVD index for movies and turns the results into table rows and full Item
 * records for the movie category. Search and SearchAdvanced each send a keyword through a new
 * AmazonClient and flatten the response with ToRows into cells in the GetSearchColumns order.
 * FindItem takes one such row back, looks it up by the ASIN in its fourth cell, and copies the
 * attributes into an Item keyed by MovieFields. DownloadItemImages then saves the large and small
 * image URLs held on that Item to disk. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using ExplorerPlus.Plugins.Common;
using ExplorerPlus.AmazonApi;
using ExplorerPlus.PluginsInterface;
using ExplorerPlus.DomainObjects;
using AmazonWebService = ExplorerPlus.AmazonApi.AmazonWebService;

namespace ExplorerPlus.Plugins.Movies
{
    public class MoviesWebSearchPlugin : IWebSearchPlugin
    {
        public string[] GetSearchColumns()
        {
            // ToRows fills cells in this same order, and FindItem reads the ASIN back from index
            // 3.
            return new string[] { "Title", "Actor", "Production Studio", "ASIN" };
        }

        public List<string[]> Search(string keyword)
        {
            AmazonClient ac = new AmazonClient();
            return ToRows(ac.Search("DVD", keyword), false);
        }

        /// <summary>
        /// Same rows as Search plus a fifth cell with the small image URL.
        /// </summary>
        public List<string[]> SearchAdvanced(string keyword)
        {
            AmazonClient ac = new AmazonClient();
            return ToRows(ac.SearchAdvanced("DVD", keyword), true);
        }

        private static List<string[]> ToRows(AmazonWebService.ItemSearchResponse result, bool withSmallImage)
        {
            List<string[]> resultsList = new List<string[]>();

            // Only the first Items group is read, and a response with no groups or a null Item
            // array gives an empty list.
            if (result.Items != null && result.Items.Length > 0 && result.Items[0].Item != null)
            {
                foreach (AmazonWebService.Item item in result.Items[0].Item)
                {
                    // A missing actor or studio is set to an empty string on the response object
                    // itself, so each row has its four cells. Only the first actor is shown, so
                    // actors {"A", "B"} give "A".
                    if (item.ItemAttributes.Actor == null)
                        item.ItemAttributes.Actor = new string[] { "" };
                    if (item.ItemAttributes.Manufacturer == null)
                        item.ItemAttributes.Manufacturer = "";
                    List<string> row = new List<string> { item.ItemAttributes.Title, item.ItemAttributes.Actor[0], item.ItemAttributes.Manufacturer, item.ASIN };
                    if (withSmallImage)
                        row.Add(item.SmallImage == null ? null : item.SmallImage.URL);
                    resultsList.Add(row.ToArray());
                }
            }

            return resultsList;
        }

        public Item FindItem(string[] keywords)
        {
            AmazonClient ac = new AmazonClient();
            // keywords must be a row from Search or SearchAdvanced with at least four cells.
            AmazonWebService.ItemLookupResponse result = ac.FindItemByASIN(keywords[3]);
            // A failed or empty lookup gives null, and only the first returned item is used.
            if (result == null || result.Items == null || result.Items.Length == 0 || result.Items[0].Item == null)
                return null;
            
            AmazonWebService.Item item = result.Items[0].Item[0];

            Item newItem = new Item((int)Categories.Movies);
            newItem.ItemName = item.ItemAttributes.Title;
            newItem.AddItemProperty((int)MovieFields.DetailPageUrl, item.DetailPageURL);
            newItem.AddItemProperty((int)MovieFields.AudienceRating, item.ItemAttributes.AudienceRating);
            newItem.AddItemProperty((int)MovieFields.Binding, item.ItemAttributes.Binding);
            newItem.AddItemProperty((int)MovieFields.ProductionStudio, item.ItemAttributes.Manufacturer);
            // The original release date wins over the plain release date when both exist.
            if (item.ItemAttributes.OriginalReleaseDate != null)
                newItem.AddItemProperty((int)MovieFields.ReleaseDate, item.ItemAttributes.OriginalReleaseDate);
            else
                newItem.AddItemProperty((int)MovieFields.ReleaseDate, item.ItemAttributes.ReleaseDate);
            if (item.ItemAttributes.RunningTime != null)
                newItem.AddItemProperty((int)MovieFields.RunTime, item.ItemAttributes.RunningTime.Value.ToString() + " " + item.ItemAttributes.RunningTime.Units);
            newItem.AddItemProperty((int)MovieFields.SalesRank, item.SalesRank);

            // Each name becomes its own property, so one field can hold several values on the
            // Item.
            if (item.ItemAttributes.Actor != null)
                foreach (string actor in item.ItemAttributes.Actor)
                    newItem.AddItemProperty((int)MovieFields.Actor, actor);
            if (item.ItemAttributes.Director != null)
                foreach (string director in item.ItemAttributes.Director)
                    newItem.AddItemProperty((int)MovieFields.Director, director);
            if (item.ItemAttributes.Creator != null)
            {
                for (int i = 0; i < item.ItemAttributes.Creator.Length; i++)
                {
                    // Roles are matched exactly and are case-sensitive; creators with any other
                    // role are dropped.
                    if (item.ItemAttributes.Creator[i].Role == "Producer")
                        newItem.AddItemProperty((int)MovieFields.Producer, item.ItemAttributes.Creator[i].Value);
                    else if (item.ItemAttributes.Creator[i].Role == "Writer")
                        newItem.AddItemProperty((int)MovieFields.Writer, item.ItemAttributes.Creator[i].Value);
                }
            }
            if (item.LargeImage != null)
                newItem.AddItemProperty((int)MovieFields.LargeImage, item.LargeImage.URL);
            if (item.ItemAttributes.ListPrice != null)
                newItem.AddItemProperty((int)MovieFields.ListPrice, item.ItemAttributes.ListPrice.FormattedPrice);
            if (item.SmallImage != null)
                newItem.AddItemProperty((int)MovieFields.SmallImage, item.SmallImage.URL);
            if (item.CustomerReviews != null)
            {
                // Rating and review count are only added together, when CustomerReviews is
                // present.
                newItem.AddItemProperty((int)MovieFields.Rating, item.CustomerReviews.AverageRating.ToString());
                newItem.AddItemProperty((int)MovieFields.TotalCustomerReviews, item.CustomerReviews.TotalReviews);
            }
            if (item.EditorialReviews != null && item.EditorialReviews.Length > 0)
            {
                for (int i = 0; i < item.EditorialReviews.Length; i++)
                {
                    // Each editorial review is stored as an HTML fragment with its source in bold
                    // above the text.
                    newItem.AddItemProperty((int)MovieFields.EditorialReviews, String.Format("<b>{0}</b><br>{1}", item.EditorialReviews[i].Source, item.EditorialReviews[i].Content));
                }
            }

            List<string> genres = PluginHelper.GetBrowseNodesParent(item.BrowseNodes, "Genres");
            // "All Movies" is added once, so every item falls under this genre even when it has no
            // genre browse nodes.
            if (!genres.Contains("All Movies"))
                genres.Add("All Movies");
            foreach (string genre in genres)
                newItem.AddItemProperty((int)MovieFields.Genre, genre);

            return newItem;
        }

        public void DownloadItemImages(Item item, string imagesPath)
        {
            // Any exception is swallowed. Both saves share this try block, so a failure on the
            // large image skips the small one.
            try
            {
                PluginHelper.SaveImageToDisk(item, (int)MovieFields.LargeImage, imagesPath);
                PluginHelper.SaveImageToDisk(item, (int)MovieFields.SmallImage, imagesPath);
            }
            catch (Exception)
            { }
        }
    }
}
