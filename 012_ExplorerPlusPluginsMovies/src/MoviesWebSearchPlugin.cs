using System;
using System.Collections.Generic;
using ExplorerPlus.Plugins.Common;
using ExplorerPlus.AmazonApi;
using ExplorerPlus.PluginsInterface;
using ExplorerPlus.DomainObjects;

namespace ExplorerPlus.Plugins.Movies
{
    public class MoviesWebSearchPlugin : IWebSearchPlugin
    {
        public string[] GetSearchColumns()
        {
            return new string[] { "Title", "Actor", "Production Studio", "ASIN" };
        }

        /// <summary>
        /// Returns one row per found item, columns in GetSearchColumns order; an empty list when
        /// the response has no items.
        /// </summary>
        public List<string[]> Search(string keyword)
        {
            AmazonClient ac = new AmazonClient();
            AmazonWebService.ItemSearchResponse result = ac.Search("DVD", keyword);
            List<string[]> resultsList = new List<string[]>();

            if (result.Items != null && result.Items.Length > 0 && result.Items[0].Item != null)
            {
                foreach (AmazonWebService.Item item in result.Items[0].Item)
                {
                    // Missing actor or manufacturer become empty strings so each row always has
                    // four entries and Actor[0] can be read.
                    if (item.ItemAttributes.Actor == null)
                        item.ItemAttributes.Actor = new string[] { "" };
                    if (item.ItemAttributes.Manufacturer == null)
                        item.ItemAttributes.Manufacturer = "";
                    // Only the first listed actor is shown, and ASIN must stay at index 3 because
                    // FindItem reads it from there.
                    resultsList.Add(new string[] { item.ItemAttributes.Title, item.ItemAttributes.Actor[0], item.ItemAttributes.Manufacturer, item.ASIN });
                }
            }

            return resultsList;
        }

        public Item FindItem(string[] keywords)
        {
            AmazonClient ac = new AmazonClient();
            // Expects a row shaped like a Search result, so keywords[3] is the ASIN.
            AmazonWebService.ItemLookupResponse result = ac.FindItemByASIN(keywords[3]);
            // A null response or empty item list means the ASIN gave no match, and the caller gets
            // null.
            if (result == null || result.Items.Length == 0 || result.Items[0].Item == null)
                return null;
            
            AmazonWebService.Item item = result.Items[0].Item[0];
            string itemName = item.ItemAttributes.Title;

            Item artikal = new Item((long)ItemType.Movies);
            artikal.ItemName = itemName;
            artikal.AddItemProperty((long)ItemProperties.Url, item.DetailPageURL);
            artikal.AddItemProperty((long)ItemProperties.AudienceRating, item.ItemAttributes.AudienceRating);
            artikal.AddItemProperty((long)ItemProperties.Format, item.ItemAttributes.Binding);
            artikal.AddItemProperty((long)ItemProperties.Publisher, item.ItemAttributes.Manufacturer);
            // Prefers the original release date and uses the edition's release date only when that
            // is missing.
            if (item.ItemAttributes.OriginalReleaseDate != null)
                artikal.AddItemProperty((long)ItemProperties.ReleaseDate, item.ItemAttributes.OriginalReleaseDate);
            else
                artikal.AddItemProperty((long)ItemProperties.ReleaseDate, item.ItemAttributes.ReleaseDate);
            // Length is stored as value plus unit, for example 120 and "minutes" become "120
            // minutes".
            if (item.ItemAttributes.RunningTime != null)
                artikal.AddItemProperty((long)ItemProperties.Length, item.ItemAttributes.RunningTime.Value.ToString() + " " + item.ItemAttributes.RunningTime.Units);
            artikal.AddItemProperty((long)ItemProperties.SalesRank, item.SalesRank);

            if (item.ItemAttributes.Actor != null)
                foreach (string actor in item.ItemAttributes.Actor)
                    artikal.AddItemProperty((long)ItemProperties.Actor, actor);
            if (item.ItemAttributes.Director != null)
                foreach (string director in item.ItemAttributes.Director)
                    artikal.AddItemProperty((long)ItemProperties.Director, director);
            if (item.ItemAttributes.Creator != null)
            {
                for (int i = 0; i < item.ItemAttributes.Creator.Length; i++)
                {
                    // Only Producer and Writer roles are kept; creators with any other role are
                    // dropped.
                    if (item.ItemAttributes.Creator[i].Role == "Producer")
                        artikal.AddItemProperty((long)ItemProperties.Producer, item.ItemAttributes.Creator[i].Value);
                    else if (item.ItemAttributes.Creator[i].Role == "Writer")
                        artikal.AddItemProperty((long)ItemProperties.Screenwriter, item.ItemAttributes.Creator[i].Value);
                }
            }
            if (item.LargeImage != null)
                artikal.AddItemProperty((long)ItemProperties.LargeImage, item.LargeImage.URL);
            if (item.ItemAttributes.ListPrice != null)
                artikal.AddItemProperty((long)ItemProperties.ListPrice, item.ItemAttributes.ListPrice.FormattedPrice);
            if (item.SmallImage != null)
                artikal.AddItemProperty((long)ItemProperties.SmallImage, item.SmallImage.URL);
            if (item.CustomerReviews != null)
            {
                artikal.AddItemProperty((long)ItemProperties.AverageRating, item.CustomerReviews.AverageRating.ToString());
                artikal.AddItemProperty((long)ItemProperties.TotalReviews, item.CustomerReviews.TotalReviews);
            }
            if (item.EditorialReviews != null && item.EditorialReviews.Length > 0)
            {
                for (int i = 0; i < item.EditorialReviews.Length; i++)
                {
                    // Each editorial review is stored as HTML, with the source in bold above its
                    // content.
                    artikal.AddItemProperty((long)ItemProperties.EditorialReviews, String.Format("<b>{0}</b><br>{1}", item.EditorialReviews[i].Source, item.EditorialReviews[i].Content));
                }
            }

            // Genres are the parents found under the "Genres" browse node; "All Movies" is added
            // once so every entry is in that group.
            List<string> genres = PluginHelper.GetBrowseNodesParent(item.BrowseNodes, "Genres");
            if (!genres.Contains("All Movies"))
                genres.Add("All Movies");
            foreach (string genre in genres)
                artikal.AddItemProperty((long)ItemProperties.Genre, genre);

            return artikal;
        }

        /// <summary>
        /// Saves the large and small cover images; any failure is swallowed, so an image error
        /// never stops the entry from being kept, and a failed large image also skips the small
        /// one.
        /// </summary>
        public void DownloadItemImages(Item item, string imagesPath)
        {
            try
            {
                PluginHelper.SaveImageToDisk(item, (long)ItemProperties.LargeImage, imagesPath);
                PluginHelper.SaveImageToDisk(item, (long)ItemProperties.SmallImage, imagesPath);
            }
            catch (Exception)
            { }
        }
    }
}
