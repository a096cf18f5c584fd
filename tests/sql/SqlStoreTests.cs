/*
 * Integration tests that run the persistence facade against a live database, each starting from
 * empty Item and ItemProperty tables. Items are built and saved through a shared helper, then read
 * back through the facade's browse, lookup, update and delete calls. The assertions pin down
 * per-category id numbering, ordering, how values are joined and when a save fails.
 */
using System.Linq;
using ExplorerPlus.DomainObjects;
using ExplorerPlus.PersistenceLayer;
using Microsoft.Practices.EnterpriseLibrary.Data;
using NUnit.Framework;

namespace ExplorerPlus.Tests.Sql
{
    /// <summary>
    /// The SQL store through PersistenceLayerFacade, with the config file's PersistenceLayer
    /// setting on, against MariaDB.
    /// </summary>
    [TestFixture]
    public class SqlStoreTests
    {
        /// <summary>
        /// Enum values cast once so the tests can pass the integer ids the facade takes.
        /// </summary>
        private const int Books = (int)Categories.Books;
        private const int Movies = (int)Categories.Movies;
        private const int Author = (int)BookFields.Author;

        /// <summary>
        /// Runs before every test, so the id assertions can expect numbering to start again at 1 in
        /// each category.
        /// </summary>
        [SetUp]
        public void EmptyTheStore()
        {
            Database db = DatabaseFactory.CreateDatabase();
            // Property rows are cleared before the item rows they belong to.
            db.ExecuteNonQuery(db.GetSqlStringCommand("DELETE FROM ItemProperty"));
            db.ExecuteNonQuery(db.GetSqlStringCommand("DELETE FROM Item"));
        }

        /// <summary>
        /// Adds one property per value, all under the same field, and fails the test at once if the
        /// save is refused. The returned item carries the id the save assigned.
        /// </summary>
        private static Item Save(int categoryId, string name, int fieldId, params string[] values)
        {
            Item item = new Item(categoryId);
            item.ItemName = name;
            foreach (string value in values)
                item.AddItemProperty(fieldId, value);
            Assert.IsTrue(PersistenceLayerFacade.SaveItem(item));
            return item;
        }

        [Test]
        public void CategoriesAndNavigableFields()
        {
            // Names are expected in alphabetical order, not in enum order.
            CollectionAssert.AreEqual(new[] { "Books", "Games", "Movies", "Music" },
                PersistenceLayerFacade.GetFlyWeightCategories().Select(c => c.Name));
            CollectionAssert.AreEqual(new[] { "Author", "Category", "Publisher" },
                PersistenceLayerFacade.GetFlyWeightCategoryFields(Books).Select(f => f.Name));
            Assert.AreEqual("ExplorerPlus.Plugins.Books.dll", PersistenceLayerFacade.GetCategoryPlugins(Books).WebSearchPlugin);
        }

        [Test]
        public void SavedItemIsBrowsedReadAndDeleted()
        {
            // Dune gets book id 1 and Emma book id 2, while Alien is the first movie and also gets
            // id 1.
            Item dune = Save(Books, "Dune", Author, "Frank Herbert", "Brian Herbert");
            Item emma = Save(Books, "Emma", Author, "Frank Herbert");
            Item alien = Save(Movies, "Alien", (int)MovieFields.Actor, "Sigourney Weaver");
            Assert.AreEqual(1, dune.ItemId);
            Assert.AreEqual(2, emma.ItemId);
            Assert.AreEqual(1, alien.ItemId);

            // Frank Herbert is held by two books but listed once, and values come back sorted.
            CollectionAssert.AreEqual(new[] { "Brian Herbert", "Frank Herbert" },
                PersistenceLayerFacade.GetFlyWeightCategoryFieldItems(Books, Author).Select(v => v.Name));
            CollectionAssert.AreEqual(new[] { "Dune", "Emma" },
                PersistenceLayerFacade.GetFlyWeightItems(Books, Author, "Frank Herbert").Select(i => i.Name));

            // Item ids are numbered per category: book 1 holds none of movie 1's properties.
            Item read = PersistenceLayerFacade.GetItem(Books, dune.ItemId);
            Assert.AreEqual("Dune", read.ItemName);
            // Each stored value is its own property row, so two values give two rows for the same
            // field.
            CollectionAssert.AreEqual(new[] { "Author", "Author" }, read.ItemProperties.Select(p => p.FieldName));
            // Values of one field are joined with a comma and space, in the order they were added.
            Assert.AreEqual("Frank Herbert, Brian Herbert", read.GetItemPropertyValue(Author));
            Assert.AreEqual(2, PersistenceLayerFacade.GetItemByName(Books, "Emma").ItemId);
            Assert.IsNull(PersistenceLayerFacade.GetItemByName(Books, "Alien"));

            PersistenceLayerFacade.DeleteItem(Books, dune.ItemId);
            Assert.IsNull(PersistenceLayerFacade.GetItemByName(Books, "Dune"));
            // Brian Herbert drops out because only Dune held it, while Emma still holds Frank
            // Herbert.
            CollectionAssert.AreEqual(new[] { "Frank Herbert" },
                PersistenceLayerFacade.GetFlyWeightCategoryFieldItems(Books, Author).Select(v => v.Name));
            // Deleting book 1 leaves movie 1 untouched.
            Assert.AreEqual("Sigourney Weaver", PersistenceLayerFacade.GetItem(Movies, 1).GetItemPropertyValue((int)MovieFields.Actor));
        }

        [Test]
        public void SavingAStoredItemAgainUpdatesIt()
        {
            const int Publisher = (int)BookFields.Publisher;
            Item emma = Save(Books, "Emma", Publisher, "Penguin");
            emma.FilePath = "emma.txt";
            emma.SetItemPropertyValue(Publisher, "Oxford");
            // The item already has an id, so this save rewrites the stored row and its properties
            // rather than adding a new item.
            Assert.IsTrue(PersistenceLayerFacade.SaveItem(emma));
            Assert.AreEqual(1, emma.ItemId);
            CollectionAssert.AreEqual(new[] { "1:Emma" },
                PersistenceLayerFacade.GetFlyWeightItems(Books, Publisher, "Oxford").Select(i => i.Id + ":" + i.Name));
            CollectionAssert.AreEqual(new[] { "Oxford" },
                PersistenceLayerFacade.GetFlyWeightCategoryFieldItems(Books, Publisher).Select(v => v.Name));
            Assert.AreEqual("emma.txt", PersistenceLayerFacade.GetItem(Books, 1).FilePath);

            // An id with no stored row is not saved, and leaves no properties behind.
            Item gone = new Item(Books, 7);
            gone.AddItemProperty(Publisher, "Virago");
            // Saving under book id 7, which has no row, returns false.
            Assert.IsFalse(PersistenceLayerFacade.SaveItem(gone));
            CollectionAssert.AreEqual(new[] { "Oxford" },
                PersistenceLayerFacade.GetFlyWeightCategoryFieldItems(Books, Publisher).Select(v => v.Name));
        }

        [Test]
        public void ItemsByValueTakeQuotesAndMatchNothingElse()
        {
            // The value contains a single quote, which has to reach the store and come back
            // unchanged.
            Save(Movies, "Alien", (int)MovieFields.Writer, "Dan O'Bannon");
            CollectionAssert.AreEqual(new[] { "Alien" },
                PersistenceLayerFacade.GetFlyWeightItems(Movies, (int)MovieFields.Writer, "Dan O'Bannon").Select(i => i.Name));
            // Only a whole, exact value matches; a prefix finds nothing.
            Assert.IsEmpty(PersistenceLayerFacade.GetFlyWeightItems(Movies, (int)MovieFields.Writer, "Dan"));
            // The same field id and value under another category find nothing.
            Assert.IsEmpty(PersistenceLayerFacade.GetFlyWeightItems(Books, (int)MovieFields.Writer, "Dan O'Bannon"));
        }
    }
}
