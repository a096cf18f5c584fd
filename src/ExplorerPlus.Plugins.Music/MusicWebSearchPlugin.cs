/*
 * Queries AmazonClient in its "Music" category and turns the response into plain string rows or a
 * music-category domain item. Search and SearchAdvanced both flatten results through ToRows into
 * cells Title, Artist, Manufacturer and ASIN, and SearchAdvanced adds a fifth cell with the small
 * image URL. FindItem takes a row in that layout, looks the item up by its ASIN cell and copies
 * attributes, reviews, tracks and styles into properties keyed by MusicFields. DownloadItemImages
 * then saves the image URLs that FindItem stored.
 */
using System;
using System.Collections.Generic;
using ExplorerPlus.AmazonApi;
using ExplorerPlus.AmazonApi.AmazonWebService;
using ExplorerPlus.DomainObjects;
using ExplorerPlus.PluginsInterface;
using ExplorerPlus.Plugins.Common;
using Item = ExplorerPlus.AmazonApi.AmazonWebService.Item;

namespace ExplorerPlus.Plugins.Music
{
	public class MusicWebSearchPlugin : IWebSearchPlugin
	{
		/// <summary>
		/// These names match, in order, the first four cells of every row ToRows builds.
		/// </summary>
		public string[] GetSearchColumns()
		{
			return new string[] {"Title", "Artist", "Manufacturer", "ASIN"};
		}

		public List<string[]> Search(string keyword)
		{
			AmazonClient amazonClient = new AmazonClient();

			return ToRows(amazonClient.Search("Music", keyword), false);
		}

		/// <summary>
		/// Same rows as Search plus a fifth cell with the small image URL.
		/// </summary>
		public List<string[]> SearchAdvanced(string keyword)
		{
			AmazonClient amazonClient = new AmazonClient();

			return ToRows(amazonClient.SearchAdvanced("Music", keyword), true);
		}

		private static List<string[]> ToRows(ItemSearchResponse itemSearchResponse, bool withSmallImage)
		{
			List<string[]> searchResults = new List<string[]>();

			// Only the first entry of Items is read, and a missing Items or Item list gives an
			// empty list rather than an error.
			if(itemSearchResponse.Items != null && itemSearchResponse.Items.Length > 0
				&& itemSearchResponse.Items[0].Item != null)
			{
				foreach(Item item in itemSearchResponse.Items[0].Item)
				{
					// A missing artist or manufacturer is written back onto the response object as
					// an empty string, so that cell comes out empty; only the first artist reaches
					// the row.
					if(item.ItemAttributes.Artist == null)
					{
						item.ItemAttributes.Artist = new string[] {""};
					}

					if(item.ItemAttributes.Manufacturer == null)
					{
						item.ItemAttributes.Manufacturer = "";
					}

					List<string> row = new List<string> {item.ItemAttributes.Title, item.ItemAttributes.Artist[0],
						item.ItemAttributes.Manufacturer, item.ASIN};

					if(withSmallImage)
					{
						// A null cell is added when there is no small image, so advanced rows keep
						// five cells.
						row.Add(item.SmallImage == null ? null : item.SmallImage.URL);
					}

					searchResults.Add(row.ToArray());
				}
			}

			return searchResults;
		}

		public DomainObjects.Item FindItem(string[] keywords)
		{
			AmazonClient amazonClient = new AmazonClient();

			// keywords[3] is the ASIN cell of a Search or SearchAdvanced row, so the array needs
			// at least four entries.
			ItemLookupResponse itemLookupResponse = amazonClient.FindItemByASIN(keywords[3]);

			// No match returns null; otherwise only the first returned item is used.
			if(itemLookupResponse.Items == null || itemLookupResponse.Items.Length == 0
				|| itemLookupResponse.Items[0].Item == null)
			{
				return null;
			}

			Item amazonItem = itemLookupResponse.Items[0].Item[0];

			DomainObjects.Item item = new DomainObjects.Item((int)Categories.Music);
			item.ItemName = amazonItem.ItemAttributes.Title;

			item.AddItemProperty((int)MusicFields.DetailPageUrl, amazonItem.DetailPageURL);
			item.AddItemProperty((int)MusicFields.Manufacturer, amazonItem.ItemAttributes.Manufacturer);
			item.AddItemProperty((int)MusicFields.Binding, amazonItem.ItemAttributes.Binding);
			item.AddItemProperty((int)MusicFields.NoOfDiscs, amazonItem.ItemAttributes.NumberOfDiscs);
			item.AddItemProperty((int)MusicFields.Edition, amazonItem.ItemAttributes.Edition);

			// The original release date is preferred, and the plain release date is used only when
			// it is null.
			if(amazonItem.ItemAttributes.OriginalReleaseDate != null)
			{
				item.AddItemProperty((int)MusicFields.ReleaseDate, amazonItem.ItemAttributes.OriginalReleaseDate);
			}
			else
			{
				item.AddItemProperty((int)MusicFields.ReleaseDate, amazonItem.ItemAttributes.ReleaseDate);
			}

			item.AddItemProperty((int)MusicFields.SalesRank, amazonItem.SalesRank);

			if(amazonItem.ItemAttributes.Artist != null)
			{
				// Each artist is added in its own call under the Artist key.
				foreach(string artist in amazonItem.ItemAttributes.Artist)
				{
					item.AddItemProperty((int)MusicFields.Artist, artist);
				}
			}

			if(amazonItem.LargeImage != null)
			{
				item.AddItemProperty((int)MusicFields.LargeImage, amazonItem.LargeImage.URL);
			}

			if (amazonItem.ItemAttributes.ListPrice != null)
			{
				item.AddItemProperty((int)MusicFields.ListPrice,
				                     amazonItem.ItemAttributes.ListPrice.FormattedPrice);
			}
			
			if(amazonItem.SmallImage != null)
			{
				item.AddItemProperty((int)MusicFields.SmallImage, amazonItem.SmallImage.URL);
			}

			if(amazonItem.CustomerReviews != null)
			{
				item.AddItemProperty((int)MusicFields.Rating, amazonItem.CustomerReviews.AverageRating.ToString());
				item.AddItemProperty((int)MusicFields.TotalCustomerReviews, amazonItem.CustomerReviews.TotalReviews);
			}

			if(amazonItem.EditorialReviews != null && amazonItem.EditorialReviews.Length > 0)
			{
				for(int i = 0;i < amazonItem.EditorialReviews.Length;i++)
				{
					// Each editorial review is stored as HTML, with the source in bold, then a
					// line break, then the content.
					item.AddItemProperty((int)MusicFields.EditorialReviews,
					                     string.Format("<b>{0}</b><br>{1}", amazonItem.EditorialReviews[i].Source,
					                                   amazonItem.EditorialReviews[i].Content));
				}
			}

			if(amazonItem.Tracks != null && amazonItem.Tracks.Length > 0)
			{
				foreach(TracksDisc tracksDisc in amazonItem.Tracks)
				{
					for(int j = 0;j < tracksDisc.Track.Length;j++)
					{
						TracksDiscTrack track = tracksDisc.Track[j];

						// Each track is encoded as disc#track#title; disc 1, track 3 "Intro" gives
						// "1#3#Intro".
						item.AddItemProperty((int)MusicFields.Track, tracksDisc.Number + "#" + track.Number +
							"#" + track.Value);
					}
				}
			}

			List<string> browseNodes = PluginHelper.GetBrowseNodesParent(amazonItem.BrowseNodes, "Styles");

			// "All" is appended only when absent, so every item gets at least one Style property.
			if(!browseNodes.Contains("All"))
			{
				browseNodes.Add("All");
			}

			foreach(string node in browseNodes)
			{
				item.AddItemProperty((int)MusicFields.Style, node);
			}

			return item;
		}

		/// <summary>
		/// Saves the images whose URLs FindItem stored under LargeImage and SmallImage into
		/// imagesPath.
		/// </summary>
		public void DownloadItemImages(DomainObjects.Item item, string imagesPath)
		{
			PluginHelper.SaveImageToDisk(item, (int)MusicFields.LargeImage, imagesPath);
			PluginHelper.SaveImageToDisk(item, (int)MusicFields.SmallImage, imagesPath);
		}
	}
}
