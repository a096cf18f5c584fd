/*
 * Tests for plugin helpers. They cover picking browse-node names from a web-service response by an
 * ancestor filter, replacing a field's values from a comma-separated list, copying an image into a
 * folder once, and finding and creating a plugin type in an assembly file. Browse-node trees are
 * built by hand, and each node holds its one parent in Ancestors.
 */
using System;
using System.Drawing;
using System.IO;
using ExplorerPlus.AmazonApi.AmazonWebService;
using ExplorerPlus.Plugins.Common;
using ExplorerPlus.PluginsInterface;
using ExplorerPlus.Utilities;
using NUnit.Framework;

namespace ExplorerPlus.Tests
{
    [TestFixture]
    public class PluginSupportTests
    {
        private static BrowseNode Node(string name, BrowseNode ancestor = null)
        {
            // A node with no parent gets a null Ancestors array, not an empty one.
            return new BrowseNode { Name = name, Ancestors = ancestor == null ? null : new[] { ancestor } };
        }

        [Test]
        public void BrowseNodesAreFoundUnderTheFilterNode()
        {
            // Subjects has Books as its parent, so the filter node sits one level below the root
            // of these trees.
            BrowseNode subjects = Node("Subjects", Node("Books"));
            BrowseNodes nodes = new BrowseNodes
            {
                BrowseNode = new[]
                {
                    Node("Space Opera", Node("Science Fiction", subjects)),
                    Node("Space Opera", Node("Science Fiction", subjects)),
                    Node("Bestsellers", Node("Stores")),
                    Node("Drama", subjects),
                }
            };
            // Only nodes with the filter node somewhere above them are returned. Each name appears
            // once, in first-seen order, so the second Space Opera is dropped and Bestsellers,
            // under Stores, is left out. The parent call returns the node just below the filter on
            // each path instead: Science Fiction for Space Opera, and Drama itself.
            CollectionAssert.AreEqual(new[] { "Space Opera", "Drama" }, PluginHelper.GetBrowseNodes(nodes, "Subjects"));
            CollectionAssert.AreEqual(new[] { "Science Fiction", "Drama" }, PluginHelper.GetBrowseNodesParent(nodes, "Subjects"));
        }

        [Test]
        public void ValueListReplacesTheFieldsValues()
        {
            DomainObjects.Item item = new DomainObjects.Item(1);
            item.AddItemProperty(2, "old");
            // The list is split on commas, each piece is trimmed, and the result replaces the old
            // value. A value with no comma is stored as given, spaces included.
            PluginHelper.ExtractValueList(item, 2, "Drama, Horror ,Satire");
            Assert.AreEqual("Drama, Horror, Satire", item.GetItemPropertyValue(2));
            PluginHelper.ExtractValueList(item, 2, " Poetry ");
            Assert.AreEqual(" Poetry ", item.GetItemPropertyValue(2));
        }

        [Test]
        public void ImageIsSavedOnceIntoAnExistingFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                string source = Path.Combine(folder, "cover.png");
                // A 3x2 bitmap gives a real image file whose width can be checked after the copy.
                using (Bitmap bitmap = new Bitmap(3, 2))
                {
                    bitmap.Save(source);
                }
                string target = Path.Combine(folder, "images");
                Directory.CreateDirectory(target);

                string saved = Web.SaveImageToDisk(source, target);
                // The returned path is the target folder joined with the source's file name.
                Assert.AreEqual(Path.Combine(target, "cover.png"), saved);
                using (System.Drawing.Image image = System.Drawing.Image.FromFile(saved))
                {
                    Assert.AreEqual(3, image.Width);
                }

                // A file already there is kept; its source is not read again.
                File.Delete(source);
                Assert.AreEqual(saved, Web.SaveImageToDisk(source, target));
                // A target folder that does not exist gives an empty string instead of a path.
                Assert.AreEqual(string.Empty, Web.SaveImageToDisk(source, Path.Combine(folder, "missing")));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Test]
        public void PluginIsFoundAndCreatedFromItsAssembly()
        {
            string assembly = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExplorerPlus.Plugins.Books.dll");
            // The plugin interface is named by a string. The Books assembly implements
            // IWebSearchPlugin but not IItemDetailViewPlugin.
            Assert.IsTrue(PluginManager.IsInterfaceImplemented("IWebSearchPlugin", assembly));
            Assert.IsFalse(PluginManager.IsInterfaceImplemented("IItemDetailViewPlugin", assembly));
            Assert.IsInstanceOf<IWebSearchPlugin>(PluginManager.CreateInstance("IWebSearchPlugin", assembly));

            string missing = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Missing.dll");
            // A missing assembly file gives false and null rather than an exception.
            Assert.IsFalse(PluginManager.IsInterfaceImplemented("IWebSearchPlugin", missing));
            Assert.IsNull(PluginManager.CreateInstance("IWebSearchPlugin", missing));
        }
    }
}
