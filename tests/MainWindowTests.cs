/*
 * UI test that opens the main form and drives it through its named controls. It browses a category
 * by field and value, searches the web service, adds a search result and then deletes it. Helpers
 * find controls by name anywhere in the form tree and pick list entries by exact text. The XML
 * store files and the facade cache are reset first, so the window starts with only one saved book.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ExplorerPlus.Configuration;
using ExplorerPlus.DomainObjects;
using ExplorerPlus.PersistenceLayer;
using NUnit.Framework;

namespace ExplorerPlus.Tests
{
    /// <summary>
    /// Drives the main window through its controls, under Xvfb, against the web-service stand-in.
    /// </summary>
    [TestFixture, Apartment(ApartmentState.STA)]
    public class MainWindowTests
    {
        private static T Find<T>(Form window, string name) where T : Control
        {
            // Controls.Find with true searches nested containers, and Single fails if the name is
            // missing or used more than once.
            return (T)window.Controls.Find(name, true).Single();
        }

        private static void Choose(Form window, string list, string name)
        {
            ListControl control = Find<ListControl>(window, list);
            // ListControl has no FindStringExact, so the call goes through the concrete ComboBox
            // or ListBox. Any other list control fails the cast.
            int index = control is ComboBox ? ((ComboBox)control).FindStringExact(name) : ((ListBox)control).FindStringExact(name);
            Assert.GreaterOrEqual(index, 0, name + " in " + list);
            // Setting SelectedIndex raises SelectedIndexChanged, the same event a user's click
            // would raise.
            control.SelectedIndex = index;
        }

        private static string PropertyValue(Form window, string field)
        {
            // Gives the second column of the first properties row whose first column equals the
            // field name, or null when no row matches.
            return Find<ListView>(window, "lvProperties").Items.Cast<ListViewItem>()
                .Where(row => row.Text == field).Select(row => row.SubItems[1].Text).FirstOrDefault();
        }

        [Test]
        public void BrowseSearchAddAndDeleteThroughTheWindow()
        {
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "Books.xml"));
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "Movies.xml"));
            // The Books image folder must exist before the add, because the added item's large
            // image file is checked later.
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images", "Books"));
            PersistenceLayerFacade.ClearCache();
            // Deletion confirmation is turned off before the delete click at the end.
            ConfigurationSettings.AppSettings.ConfirmWhenDeletingItems = false;
            Item saved = new Item((int)Categories.Books);
            saved.ItemName = "Emma";
            saved.AddItemProperty((int)BookFields.Author, "Jane Austen");
            PersistenceLayerFacade.SaveItem(saved);

            using (Form window = new global::ExplorerPlus.ExplorerPlus())
            {
                window.Show();
                // DoEvents lets the form handle its pending show and load messages before any
                // control is read.
                Application.DoEvents();
                Assert.AreEqual("Books", Find<ComboBox>(window, "cboCategories").Text);
                // An empty category empties the values and items lists; names still show after it.
                Choose(window, "cboCategories", "Movies");
                Choose(window, "cboCategories", "Books");
                Choose(window, "lstFields", "Author");
                Choose(window, "lstValues", "Jane Austen");
                Choose(window, "lstItems", "Emma");
                Assert.AreEqual("Jane Austen", PropertyValue(window, "Author"));

                Find<TextBox>(window, "txtKeyword").Text = "hobbit";
                // PerformClick raises the Click event on this thread. The next lines expect
                // exactly one result row.
                Find<Button>(window, "btnSearch").PerformClick();
                ListView results = Find<ListView>(window, "lvResults");
                Assert.AreEqual(1, results.Items.Count);
                Assert.AreEqual("The Hobbit", results.Items[0].Text);
                results.Items[0].Selected = true;
                // After the add, the result is browsed under its author like the book saved above,
                // and its ISBN and downloaded image are checked.
                Find<Button>(window, "btnAdd").PerformClick();

                Choose(window, "lstFields", "Author");
                Choose(window, "lstValues", "J.R.R. Tolkien");
                Choose(window, "lstItems", "The Hobbit");
                Assert.AreEqual("0547928220", PropertyValue(window, "ISBN"));
                Assert.IsTrue(File.Exists(PropertyValue(window, "LargeImage")));

                // The delete is checked both in the store and in the window's items list.
                Find<Button>(window, "btnDelete").PerformClick();
                Assert.IsNull(PersistenceLayerFacade.GetItemByName((int)Categories.Books, "The Hobbit"));
                Assert.AreEqual(-1, Find<ListBox>(window, "lstItems").FindStringExact("The Hobbit"));
            }
        }
    }
}
