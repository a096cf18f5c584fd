/*
 * Fetches and converts books from the web service for the plugin host. Search and SearchAdvanced
 * return rows of strings in the order of GetSearchColumns, and SearchAdvanced adds a small-image
 * URL as a fifth cell. FindItem takes one such row, looks up the ASIN at index 3 and builds a
 * domain Item whose properties are keyed by BookFields. DownloadItemImages then saves the images
 * whose URLs FindItem stored, so it expects an item that came from FindItem.
 */
using System;
using System.Collections.Generic;
using ExplorerPlus.PluginsInterface;
using ExplorerPlus.AmazonApi;
using ExplorerPlus.AmazonApi.AmazonWebService;
using ExplorerPlus.DomainObjects;
using ExplorerPlus.Plugins.Common;
using System.Drawing.Imaging;
using System.Drawing;
using System.Windows.Forms;

namespace ExplorerPlus.Plugins.Books
{
    public class BooksWebSearchPlugin : IWebSearchPlugin
    {
        /// <summary>
        /// Column order is a contract: rows built by the search methods put the ASIN at index 3,
        /// which FindItem reads.
        /// </summary>
        public string[] GetSearchColumns()
        {
            return new string[4] { "Title", "Author", "Publisher", "ASIN"};
        }

        #region Search Methods
        public List<string[]> Search(string keyword)
        {
            // A null or empty keyword returns null rather than an empty list, so callers must
            // handle both.
            if (String.IsNullOrEmpty(keyword))
            {
                return null;
            }
            AmazonClient amazonClient = new AmazonClient();
            ItemSearchResponse itemSearch = amazonClient.Search("Books", keyword);
            List<string[]> itemsThumbnails = new List<string[]>();
            // Only the first Items group is read; a null Item array there means no hits and gives
            // an empty list.
            if (itemSearch.Items != null && itemSearch.Items.Length > 0 && itemSearch.Items[0].Item != null)
            {
                foreach (AmazonApi.AmazonWebService.Item item in itemSearch.Items[0].Item)
                {
                    // A missing author or manufacturer is replaced with an empty string so no cell
                    // is null; only the first author goes into the row.
                    if (item.ItemAttributes.Author == null)
                    {
                        item.ItemAttributes.Author = new string[] { "" };
                    }
                    if (item.ItemAttributes.Manufacturer == null)
                    {
                        item.ItemAttributes.Manufacturer = "";
                    }
                    // The Publisher column is filled from Manufacturer, not from Publisher.
                    itemsThumbnails.Add(new string[] { item.ItemAttributes.Title, 
                        item.ItemAttributes.Author[0], item.ItemAttributes.Manufacturer, item.ASIN });                    
                }
            }
            return itemsThumbnails;
        }

        /// <summary>
        /// Same as Search, but it asks for the "Medium" group and adds a fifth cell with the
        /// small-image URL.
        /// </summary>
        public List<string[]> SearchAdvanced(string keyword)
        {
            AmazonClient amazonClient = new AmazonClient();
            ItemSearchResponse itemSearch = amazonClient.SearchAdvanced("Books", keyword );
            List<string[]> itemsThumbnails = new List<string[]>();
            if (itemSearch.Items != null && itemSearch.Items.Length > 0 && itemSearch.Items[0].Item != null)
            {
                foreach (AmazonApi.AmazonWebService.Item item in itemSearch.Items[0].Item)
                {
                    if (item.ItemAttributes.Author == null)
                    {
                        item.ItemAttributes.Author = new string[] { "" };
                    }
                    if (item.ItemAttributes.Manufacturer == null)
                    {
                        item.ItemAttributes.Manufacturer = "";
                    }
                    // An empty Image keeps SmallImage.URL from throwing, so the fifth cell is null
                    // when no image came back.
                    if (item.SmallImage == null)
                    {
                        item.SmallImage = new AmazonApi.AmazonWebService.Image();
                    }
                    itemsThumbnails.Add(new string[] { item.ItemAttributes.Title, 
                        item.ItemAttributes.Author[0], item.ItemAttributes.Manufacturer, item.ASIN, item.SmallImage.URL});
                }
            }
            return itemsThumbnails;
        }

        /// <summary>
        /// keywords is a row from the search methods; returns null when nothing is found, and
        /// otherwise converts only the first item returned.
        /// </summary>
        public DomainObjects.Item FindItem(string[] keywords)
        {
            AmazonClient amazonClient = new AmazonClient();
            ItemLookupResponse itemLookup = amazonClient.FindItemByASIN(keywords[3]);
            if (itemLookup.Items == null || itemLookup.Items.Length == 0 || itemLookup.Items[0].Item == null)
            {
                return null;
            }
            AmazonApi.AmazonWebService.Item webItem = itemLookup.Items[0].Item[0];

            #region Convert the web item to ExplorerPlus item
            DomainObjects.Item item = new DomainObjects.Item((int)Categories.Books);
            // The fields up to SalesRank are added without checks, so they may carry null; only
            // the parts after them are guarded.
            item.ItemName = webItem.ItemAttributes.Title;
            item.AddItemProperty((int)BookFields.DetailPageUrl, webItem.DetailPageURL);
            item.AddItemProperty((int)BookFields.Edition, webItem.ItemAttributes.Edition);
            item.AddItemProperty((int)BookFields.ISBN, webItem.ItemAttributes.ISBN);
            item.AddItemProperty((int)BookFields.NoOfPages, webItem.ItemAttributes.NumberOfPages);
            item.AddItemProperty((int)BookFields.PublicationDate, webItem.ItemAttributes.PublicationDate);
            item.AddItemProperty((int)BookFields.Publisher, webItem.ItemAttributes.Publisher);
            item.AddItemProperty((int)BookFields.SalesRank, webItem.SalesRank);
            if (webItem.ItemAttributes.Author != null)
            {
                // Each author becomes its own Author property, so that key may occur several
                // times.
                foreach (string author in webItem.ItemAttributes.Author)
                {
                    item.AddItemProperty((int)BookFields.Author, author);
                }
            }
            if (webItem.LargeImage != null)
            {
                item.AddItemProperty((int)BookFields.LargeImage, webItem.LargeImage.URL);
            }
            if (webItem.ItemAttributes.ListPrice != null)
            {
                item.AddItemProperty((int)BookFields.ListPrice, webItem.ItemAttributes.ListPrice.FormattedPrice);
            }
            if (webItem.SmallImage != null)
            {
                item.AddItemProperty((int)BookFields.SmallImage, webItem.SmallImage.URL);
            }
            if (webItem.CustomerReviews != null)
            {
                item.AddItemProperty((int)BookFields.Rating, webItem.CustomerReviews.AverageRating.ToString());
                item.AddItemProperty((int)BookFields.TotalCustomerReviews, webItem.CustomerReviews.TotalReviews);
            }
            if (webItem.EditorialReviews != null && webItem.EditorialReviews.Length > 0)
            {
                for (int i = 0; i < webItem.EditorialReviews.Length; i++)
                {
                    // Stores each review as HTML, with the source in bold and then a line break,
                    // so source "X" and content "Y" give "<b>X</b><br>Y".
                    item.AddItemProperty((int)BookFields.EditorialReviews, String.Format("<b>{0}</b><br>{1}", webItem.EditorialReviews[i].Source,
                        webItem.EditorialReviews[i].Content));
                }
            }

            // Categories come from the "Subjects" browse nodes; "General" is added only if it is
            // absent, so every book has at least one category and "General" appears once.
            List<string> subject = PluginHelper.GetBrowseNodes(webItem.BrowseNodes, "Subjects");
            if (!subject.Contains("General"))
            {
                subject.Add("General");
            }
            foreach (string sub in subject)
            {
                item.AddItemProperty((int)BookFields.Category, sub);
            }
            #endregion

            return item;
        }
        #endregion

        public void DownloadItemImages(DomainObjects.Item item, string imagesPath)
        {
            // Relies on the LargeImage and SmallImage URLs that FindItem stored; where FindItem
            // skipped them because the image was missing, that property is absent.
            PluginHelper.SaveImageToDisk(item, (int)BookFields.LargeImage, imagesPath);
            PluginHelper.SaveImageToDisk(item, (int)BookFields.SmallImage, imagesPath);
        }
    }
}
