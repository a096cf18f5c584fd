/*
 * Tests for the XML-file persistence facade: saving, browsing by category, field and value,
 * reloading, updating and deleting items in the Books store. Each test starts with the Books file
 * deleted and the facade's cache cleared. ClearCache is called again during the tests so later
 * reads come back from the file and show what was actually written.
 */
using System;
using System.IO;
using System.Linq;
using ExplorerPlus.DomainObjects;
using ExplorerPlus.PersistenceLayer;
using NUnit.Framework;

namespace ExplorerPlus.Tests
{
    [TestFixture]
    public class XmlStoreTests
    {
        private const int Books = (int)Categories.Books;
        private const int Author = (int)BookFields.Author;

        [SetUp]
        public void RemoveStoredBooks()
        {
            // The store keeps one file per category under data in the base directory.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "Books.xml"));
            PersistenceLayerFacade.ClearCache();
        }

        [Test]
        public void SavedItemIsBrowsedUpdatedReadBackAndDeleted()
        {
            Item item = new Item(Books);
            item.ItemName = "Dune";
            item.AddItemProperty(Author, "Frank Herbert");
            item.AddItemProperty(Author, "Brian Herbert");
            // The first item saved into an empty store gets id 1, and SaveItem writes that id back
            // into the item.
            Assert.IsTrue(PersistenceLayerFacade.SaveItem(item));
            Assert.AreEqual(1, item.ItemId);

            Assert.IsTrue(PersistenceLayerFacade.GetFlyWeightCategories().Any(c => c.Id == Books && c.Name == "Books"));
            // The browse field list for Books must be exactly Author, Category and Publisher.
            CollectionAssert.AreEqual(new[] { "Author", "Category", "Publisher" },
                PersistenceLayerFacade.GetFlyWeightCategoryFields(Books).Select(f => f.Name));
            // A field's value list holds each value once across all items. The authors come back
            // in name order, not in the order they were added.
            CollectionAssert.AreEqual(new[] { "Brian Herbert", "Frank Herbert" },
                PersistenceLayerFacade.GetFlyWeightCategoryFieldItems(Books, Author).Select(v => v.Name));
            var found = PersistenceLayerFacade.GetFlyWeightItems(Books, Author, "Frank Herbert");
            Assert.AreEqual(1, found.Count);
            Assert.AreEqual("Dune", found[0].Name);

            Item loaded = PersistenceLayerFacade.GetItem(Books, found[0].Id);
            // The loaded item keeps its values in insertion order, joined as one string.
            Assert.AreEqual("Frank Herbert, Brian Herbert", loaded.GetItemPropertyValue(Author));
            Assert.AreEqual(1, PersistenceLayerFacade.GetItemByName(Books, "Dune").ItemId);
            // An unknown name gives null from GetItemByName, while an unknown id in GetItem gives
            // an empty item.
            Assert.IsNull(PersistenceLayerFacade.GetItemByName(Books, "Children's Dune"));

            loaded.ItemName = "Dune Messiah";
            loaded.SetItemPropertyValue(Author, "F. Herbert");
            // Saving an item that already has an id updates it in place and keeps id 1.
            Assert.IsTrue(PersistenceLayerFacade.SaveItem(loaded));
            Assert.AreEqual(1, loaded.ItemId);

            // Clearing the cache makes the next read parse the file, so the checks below see what
            // was written.
            PersistenceLayerFacade.ClearCache();
            Item reread = PersistenceLayerFacade.GetItem(Books, 1);
            Assert.AreEqual("Dune Messiah", reread.ItemName);
            Assert.AreEqual("F. Herbert, Brian Herbert", reread.GetItemPropertyValue(Author));

            // Ids go on from the stored ones after a reload.
            Item second = new Item(Books);
            second.ItemName = "Emma";
            PersistenceLayerFacade.SaveItem(second);
            Assert.AreEqual(2, second.ItemId);

            PersistenceLayerFacade.DeleteItem(Books, 1);
            PersistenceLayerFacade.ClearCache();
            Assert.IsNull(PersistenceLayerFacade.GetItemByName(Books, "Dune Messiah"));
            // With the only item that had authors deleted, the Author value list is empty.
            Assert.IsEmpty(PersistenceLayerFacade.GetFlyWeightCategoryFieldItems(Books, Author));
            // Deleting id 1 leaves id 2 in place; the remaining ids are not renumbered.
            Assert.AreEqual("Emma", PersistenceLayerFacade.GetItem(Books, 2).ItemName);
        }

        [Test]
        public void SaveAndDeleteLoadTheItemsOwnCategory()
        {
            // The two saves give Emma id 1 and Persuasion id 2, which the delete below relies on.
            foreach (string name in new[] { "Emma", "Persuasion" })
            {
                Item book = new Item(Books);
                book.ItemName = name;
                PersistenceLayerFacade.SaveItem(book);
            }

            // A delete as the first call, with no store cached.
            PersistenceLayerFacade.ClearCache();
            PersistenceLayerFacade.DeleteItem(Books, 2);
            PersistenceLayerFacade.ClearCache();
            Assert.IsNull(PersistenceLayerFacade.GetItemByName(Books, "Persuasion"));
            // Saving the deleted item again finds no row to write.
            Item persuasion = new Item(Books, 2);
            persuasion.ItemName = "Persuasion";
            // SaveItem returns false rather than adding the item under a new id.
            Assert.IsFalse(PersistenceLayerFacade.SaveItem(persuasion));

            // A save after reading another category.
            PersistenceLayerFacade.GetFlyWeightCategoryFieldItems((int)Categories.Movies, (int)MovieFields.Actor);
            Item kim = new Item(Books);
            kim.ItemName = "Kim";
            // This save must go into the Books file even though Movies was read last. Both the
            // earlier book and the new one must be there after a reload.
            PersistenceLayerFacade.SaveItem(kim);
            PersistenceLayerFacade.ClearCache();
            Assert.IsNotNull(PersistenceLayerFacade.GetItemByName(Books, "Emma"));
            Assert.IsNotNull(PersistenceLayerFacade.GetItemByName(Books, "Kim"));
        }

        [Test]
        public void UnknownItemIdGivesAnEmptyItemOfTheCategory()
        {
            // Id 42 is not stored, so the result is an item with id -1 and no properties rather
            // than null.
            Item item = PersistenceLayerFacade.GetItem(Books, 42);
            Assert.AreEqual(-1, item.ItemId);
            Assert.IsEmpty(item.ItemProperties);
        }

        [Test]
        public void CategoryPluginsComeFromTheMetadataFile()
        {
            // The web-search plugin file for Music is looked up by category id.
            Assert.AreEqual("ExplorerPlus.Plugins.Music.dll",
                PersistenceLayerFacade.GetCategoryPlugins((int)Categories.Music).WebSearchPlugin);
        }
    }
}
