/*
 * Searches the Amazon book catalogue by keyword and turns a chosen result into a domain item with
 * numbered properties. Search returns one string row per hit, in the column order given by
 * GetSearchColumns. FindItem takes such a row, reads the ASIN from its fourth cell, looks the book
 * up again and fills the item. DownloadItemImages then uses the image property ids that FindItem
 * filled, so it works only on items built by FindItem.
 */
using System;
using System.Collections.Generic;
using ExplorerPlus.PluginsInterface;
using ExplorerPlus.AmazonApi;
using System.Windows.Forms;
using ExplorerPlus.Plugins.Common;
using ExplorerPlus.AmazonApi.AmazonWebService;
using ITItem = ExplorerPlus.DomainObjects.Item;

namespace ExplorerPlus.Plugins.Books {
    public class BooksWebSearchPlugin : IWebSearchPlugin
    {
        /// <summary>
        /// Property ids used as keys in AddItemProperty; the image and thumbnail ids are shared
        /// between FindItem and DownloadItemImages, so changing one must be matched in both.
        /// </summary>
        private static class Constants
        {
            public const int DefaultCategoryId = 1;
            public const int AuthorPropertyId = 1;
            public const int SubjectPropertyId = 2;
            public const int ISBN13PropertyId = 3;
            public const int PublisherPropertyId = 4;
            public const int RatingPropertyId = 5;
            public const int TotalReviewsPropertyId = 6;
            public const int RankPropertyId = 7;
            public const int AmazonURLPropertyId = 8;
            public const int AmazonReviewPropertyId = 9;
            public const int NumPagesPropertyId = 10;
            public const int PublishDatePropertyId = 11;
            public const int EditionPropertyId = 12;
            public const int PricePropertyId = 13;
            public const int ImagePropertyId = 14;
            public const int ThumbnailPropertyId = 15;
        }

        /// <summary>
        /// The order here must match the rows built in Search, since FindItem reads the ASIN as
        /// index 3.
        /// </summary>
        public String[] GetSearchColumns() { return new String[] { "Title", "Author", "Publisher", "ASIN" }; }
        public List<String[]> Search(String keyword)
        {
            AmazonClient client = new AmazonClient();
            ItemSearchResponse response = client.Search("Books", keyword);

            List<String[]> searchResults = new List<String[]>();
            // Only the first result group is read; an empty or missing response yields an empty
            // list rather than null.
            if (response.Items != null && response.Items.Length > 0 && response.Items[0].Item != null)
            {
                foreach (Item i in response.Items[0].Item)
                {
                    // Missing author or manufacturer is replaced with an empty string so Author[0]
                    // cannot fail; only the first author appears in the row.
                    if (i.ItemAttributes.Author == null)
                        i.ItemAttributes.Author = new String[] { "" };
                    if (i.ItemAttributes.Manufacturer == null)
                        i.ItemAttributes.Manufacturer = "";
                    searchResults.Add(new string[] { i.ItemAttributes.Title, i.ItemAttributes.Author[0], i.ItemAttributes.Manufacturer, i.ASIN });
                }
            }
            return searchResults;
        }

        public ITItem FindItem(String[] keywords)
        {
            AmazonClient client = new AmazonClient();
            // keywords is a row from Search, so index 3 is the ASIN; a shorter array throws.
            ItemLookupResponse response = client.FindItemByASIN(keywords[3]);
            if (response.Items == null || response.Items.Length == 0 || response.Items[0].Item == null)
                return null;

            // Only the first matching item is used.
            Item item = response.Items[0].Item[0];
            ITItem itItem = new ITItem(Constants.DefaultCategoryId);
            itItem.ItemName = item.ItemAttributes.Title;
            itItem.AddItemProperty(Constants.AmazonURLPropertyId, item.DetailPageURL);
            itItem.AddItemProperty(Constants.EditionPropertyId, item.ItemAttributes.Edition);
            itItem.AddItemProperty(Constants.ISBN13PropertyId, item.ItemAttributes.ISBN);
            itItem.AddItemProperty(Constants.NumPagesPropertyId, item.ItemAttributes.NumberOfPages);
            itItem.AddItemProperty(Constants.PublishDatePropertyId, item.ItemAttributes.PublicationDate);
            itItem.AddItemProperty(Constants.PublisherPropertyId, item.ItemAttributes.Publisher);
            itItem.AddItemProperty(Constants.RankPropertyId, item.SalesRank);

            // Each author is added under the same property id, so one id can hold several values.
            if (item.ItemAttributes.Author != null)
            {
                foreach (String author in item.ItemAttributes.Author)
                    itItem.AddItemProperty(Constants.AuthorPropertyId, author);
            }
            if (item.LargeImage != null)
                itItem.AddItemProperty(Constants.ImagePropertyId, item.LargeImage.URL);
            if (item.ItemAttributes.ListPrice != null)
                itItem.AddItemProperty(Constants.PricePropertyId, item.ItemAttributes.ListPrice.FormattedPrice);
            if (item.SmallImage != null)
                itItem.AddItemProperty(Constants.ThumbnailPropertyId, item.SmallImage.URL);
            if (item.CustomerReviews != null)
            {
                // The average rating is stored as its ToString text.
                itItem.AddItemProperty(Constants.RatingPropertyId, item.CustomerReviews.AverageRating.ToString());
                itItem.AddItemProperty(Constants.TotalReviewsPropertyId, item.CustomerReviews.TotalReviews);
            }
            if (item.EditorialReviews != null && item.EditorialReviews.Length > 0)
            {
                for (int i = 0; i < item.EditorialReviews.Length; i++)
                    itItem.AddItemProperty(Constants.AmazonReviewPropertyId, String.Format("<b>{0}</b><br>{1}", item.EditorialReviews[i].Source, item.EditorialReviews[i].Content));
            }


            List<String> browseNodes = PluginHelper.GetBrowseNodes(item.BrowseNodes, "Subjects");
            // Adding "General" when it is absent gives every item at least one subject without a
            // duplicate.
            if (!browseNodes.Contains("General")) 
                browseNodes.Add("General");
            foreach (String node in browseNodes)
                itItem.AddItemProperty(Constants.SubjectPropertyId, node);

            return itItem;           
        }
        /// <summary>
        /// Passes the property ids under which FindItem stored the large and small image URLs.
        /// </summary>
        public void DownloadItemImages(ITItem item, String imagesPath) {
            PluginHelper.SaveImageToDisk(item, Constants.ImagePropertyId, imagesPath);
            PluginHelper.SaveImageToDisk(item, Constants.ThumbnailPropertyId, imagesPath);
        }
    }
}
