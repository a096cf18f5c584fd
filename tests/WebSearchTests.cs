/*
 * Integration tests for the four category search plugins, each loaded from its assembly file and
 * run against a web service. A shared helper runs search, advanced search, item lookup and image
 * download, then each test checks the fields its plugin writes. Setup selects the United States
 * store and makes a fresh image folder for the test, and teardown resets the store and deletes the
 * folder. Other tests cover switching the store locale between lookups and the empty, unmatched
 * and unknown-id cases.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ExplorerPlus.AmazonApi;
using ExplorerPlus.DomainObjects;
using ExplorerPlus.PluginsInterface;
using ExplorerPlus.Utilities;
using NUnit.Framework;

namespace ExplorerPlus.Tests
{
    /// <summary>
    /// Runs against the web-service stand-in that tests/run.sh starts (stubs/amazon).
    /// </summary>
    [TestFixture]
    public class WebSearchTests
    {
        private string imagesFolder;

        [SetUp]
        public void MakeImagesFolder()
        {
            // The locale is set through a static call, so it is reset in both setup and teardown
            // to keep one test's switch from reaching the next test.
            AmazonClient.SetAmazonLocales("United States");
            // Built with backslashes, as ConfigurationSettings builds the program's image folders.
            imagesFolder = AppDomain.CurrentDomain.BaseDirectory + @"\Images\" + Path.GetRandomFileName() + @"\";
            // A random folder name keeps each test's downloaded images apart. The trailing
            // separator lets file paths be checked by prefix.
            Directory.CreateDirectory(imagesFolder);
        }

        [TearDown]
        public void RemoveImagesFolder()
        {
            AmazonClient.SetAmazonLocales("United States");
            // The recursive delete removes the downloaded images with the folder.
            Directory.Delete(imagesFolder, true);
        }

        private static IWebSearchPlugin LoadPlugin(string category)
        {
            // Plugin assemblies are named by category, so Books gives
            // ExplorerPlus.Plugins.Books.dll in the test's base directory.
            return (IWebSearchPlugin)PluginManager.CreateInstance("IWebSearchPlugin",
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExplorerPlus.Plugins." + category + ".dll"));
        }

        /// <summary>
        /// Search, SearchAdvanced, FindItem on the row titled <paramref name="title"/> and
        /// DownloadItemImages, as the program runs them.
        /// </summary>
        private Item SearchFindAndDownload(string category, string keyword, string title, int imageField)
        {
            IWebSearchPlugin plugin = LoadPlugin(category);
            // The number of columns from GetSearchColumns fixes the length of each plain search
            // row.
            int columns = plugin.GetSearchColumns().Length;
            List<string[]> rows = plugin.Search(keyword);
            // Single fails the test if no row or more than one row has this title.
            string[] row = rows.Single(r => r[0] == title);
            Assert.AreEqual(columns, row.Length);

            string[] advanced = plugin.SearchAdvanced(keyword).Single(r => r[0] == title);
            // An advanced row repeats the plain row's columns and adds one trailing column, a
            // small image path ending in -small.png.
            Assert.AreEqual(columns + 1, advanced.Length);
            CollectionAssert.AreEqual(row, advanced.Take(columns));
            StringAssert.EndsWith("-small.png", advanced[columns]);

            // FindItem takes the whole plain row. Before the download, the large image field holds
            // a web address.
            Item item = plugin.FindItem(row);
            Assert.AreEqual(title, item.ItemName);
            StringAssert.StartsWith("http", item.GetItemPropertyValue(imageField));

            // After DownloadItemImages, both the large image field and the next field id must
            // point to existing files inside this test's folder, so the helper expects the two
            // image fields to have adjacent ids.
            plugin.DownloadItemImages(item, imagesFolder);
            foreach (int field in new[] { imageField, imageField + 1 })
            {
                string file = item.GetItemPropertyValue(field);
                StringAssert.StartsWith(imagesFolder, file);
                Assert.IsTrue(File.Exists(file), file);
            }
            return item;
        }

        private static string[] Values(Item item, int field)
        {
            // Lists a multi-valued field value by value, in stored order, rather than as the
            // joined string.
            return item.GetItemPropertyEnumerator(field).Select(p => p.ItemPropertyValue).ToArray();
        }

        [Test]
        public void BooksPluginFindsAndStoresABook()
        {
            // The mixed-case keyword still finds the title, so the search does not depend on case
            // here.
            Item book = SearchFindAndDownload("Books", "good OMENS", "Good Omens", (int)BookFields.LargeImage);
            Assert.AreEqual((int)Categories.Books, book.CategoryId);
            // Two authors are stored as two values of one field, in the order the service returns
            // them.
            CollectionAssert.AreEqual(new[] { "Terry Pratchett", "Neil Gaiman" }, Values(book, (int)BookFields.Author));
            Assert.AreEqual("0060853980", book.GetItemPropertyValue((int)BookFields.ISBN));
            Assert.AreEqual("432", book.GetItemPropertyValue((int)BookFields.NoOfPages));
            Assert.AreEqual("$16.99", book.GetItemPropertyValue((int)BookFields.ListPrice));
            Assert.AreEqual("4.8", book.GetItemPropertyValue((int)BookFields.Rating));
            Assert.AreEqual("912", book.GetItemPropertyValue((int)BookFields.TotalCustomerReviews));
            // The editorial review is stored as one HTML fragment, with its heading in bold,
            // followed by a line break and the text.
            Assert.AreEqual("<b>Product Description</b><br>The end of the world, nearly.", book.GetItemPropertyValue((int)BookFields.EditorialReviews));
            CollectionAssert.AreEqual(new[] { "Humor", "General" }, Values(book, (int)BookFields.Category));

            // "General" from the browse nodes is kept once.
            Item dune = LoadPlugin("Books").FindItem(new[] { "", "", "", "0441013597" });
            // Only the fourth row column is filled, and FindItem reads the item's id from it.
            // Dune's two editorial reviews become two values of one field.
            CollectionAssert.AreEqual(new[] { "Science Fiction", "Classics", "General" }, Values(dune, (int)BookFields.Category));
            Assert.AreEqual(2, Values(dune, (int)BookFields.EditorialReviews).Length);
        }

        [Test]
        public void GamesPluginFindsAndStoresAGame()
        {
            Item game = SearchFindAndDownload("Games", "portal", "Portal 2", (int)GameFields.LargeImage);
            Assert.AreEqual((int)Categories.Games, game.CategoryId);
            Assert.AreEqual("Valve", game.GetItemPropertyValue((int)GameFields.Manufacturer));
            Assert.AreEqual("PC", game.GetItemPropertyValue((int)GameFields.Platform));
            Assert.AreEqual("Everyone 10+", game.GetItemPropertyValue((int)GameFields.ESRB));
            // Release dates are stored as year-month-day text.
            Assert.AreEqual("2011-04-19", game.GetItemPropertyValue((int)GameFields.ReleaseDate));
            Assert.AreEqual("1", game.GetItemPropertyValue((int)GameFields.NoOfDiscs));
            Assert.AreEqual("$19.99", game.GetItemPropertyValue((int)GameFields.ListPrice));
            // Each game feature becomes its own value of the Feature field.
            CollectionAssert.AreEqual(new[] { "Co-op campaign", "Puzzle chambers" }, Values(game, (int)GameFields.Feature));
            CollectionAssert.AreEqual(new[] { "Puzzle", "All Games" }, Values(game, (int)GameFields.Category));
        }

        [Test]
        public void MoviesPluginFindsAndStoresAMovie()
        {
            Item movie = SearchFindAndDownload("Movies", "alien weaver", "Alien", (int)MovieFields.LargeImage);
            Assert.AreEqual((int)Categories.Movies, movie.CategoryId);
            // Actors become separate values in service order. Director, producer and writer each
            // hold one value here.
            CollectionAssert.AreEqual(new[] { "Sigourney Weaver", "Tom Skerritt" }, Values(movie, (int)MovieFields.Actor));
            Assert.AreEqual("Ridley Scott", movie.GetItemPropertyValue((int)MovieFields.Director));
            Assert.AreEqual("Gordon Carroll", movie.GetItemPropertyValue((int)MovieFields.Producer));
            Assert.AreEqual("Dan O'Bannon", movie.GetItemPropertyValue((int)MovieFields.Writer));
            // Running time is stored as text that includes its unit.
            Assert.AreEqual("117 minutes", movie.GetItemPropertyValue((int)MovieFields.RunTime));
            Assert.AreEqual("1979-05-25", movie.GetItemPropertyValue((int)MovieFields.ReleaseDate));
            Assert.AreEqual("R", movie.GetItemPropertyValue((int)MovieFields.AudienceRating));
            Assert.AreEqual("DVD", movie.GetItemPropertyValue((int)MovieFields.Binding));
            Assert.AreEqual("20th Century Fox", movie.GetItemPropertyValue((int)MovieFields.ProductionStudio));
            CollectionAssert.AreEqual(new[] { "Science Fiction", "Horror", "All Movies" }, Values(movie, (int)MovieFields.Genre));
        }

        [Test]
        public void MusicPluginFindsAndStoresAnAlbum()
        {
            Item album = SearchFindAndDownload("Music", "pink floyd", "The Wall", (int)MusicFields.LargeImage);
            Assert.AreEqual((int)Categories.Music, album.CategoryId);
            Assert.AreEqual("Pink Floyd", album.GetItemPropertyValue((int)MusicFields.Artist));
            Assert.AreEqual("2", album.GetItemPropertyValue((int)MusicFields.NoOfDiscs));
            Assert.AreEqual("1979-11-30", album.GetItemPropertyValue((int)MusicFields.ReleaseDate));
            // Each track is stored as disc number, track number and title joined by '#', so
            // "2#1#Hey You" is the first track on disc two.
            CollectionAssert.AreEqual(new[] { "1#1#In the Flesh?", "1#2#The Thin Ice", "2#1#Hey You", "2#2#Comfortably Numb" },
                Values(album, (int)MusicFields.Track));
            CollectionAssert.AreEqual(new[] { "Rock", "All" }, Values(album, (int)MusicFields.Style));
        }

        [Test]
        public void LocaleSwitchesTheStoreOfLaterClients()
        {
            // One plugin instance serves all three lookups, so each locale switch has to reach the
            // clients the plugin creates afterwards.
            IWebSearchPlugin books = LoadPlugin("Books");
            string[] row = { "", "", "", "0441013597" };
            // The locale name is matched regardless of case. "united kingdom" selects the store
            // that prices in pounds.
            AmazonClient.SetAmazonLocales("united kingdom");
            Assert.AreEqual("\u00a39.99", books.FindItem(row).GetItemPropertyValue((int)BookFields.ListPrice));
            AmazonClient.SetAmazonLocales("Japan");
            StringAssert.StartsWith("https://www.amazon.co.jp/", books.FindItem(row).GetItemPropertyValue((int)BookFields.DetailPageUrl));
            // An unknown locale name falls back to the dollar-priced United States store.
            AmazonClient.SetAmazonLocales("Atlantis");
            Assert.AreEqual("$9.99", books.FindItem(row).GetItemPropertyValue((int)BookFields.ListPrice));
        }

        [Test]
        public void EmptyOrUnmatchedSearchesAndUnknownAsins()
        {
            IWebSearchPlugin books = LoadPlugin("Books");
            // An empty keyword gives null from Search, while a keyword with no matches gives an
            // empty list. SearchAdvanced with an empty keyword gives an empty list, not null.
            Assert.IsNull(books.Search(""));
            Assert.IsEmpty(books.Search("no such title anywhere"));
            Assert.IsEmpty(LoadPlugin("Music").SearchAdvanced(""));
            // An id the service does not know makes FindItem return null.
            Assert.IsNull(books.FindItem(new[] { "", "", "", "0000000000" }));
        }
    }
}
