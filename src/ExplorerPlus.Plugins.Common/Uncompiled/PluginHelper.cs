/*
 * Static helpers used by category plugins. They reduce Amazon browse nodes to category names by
 * walking each node's first-ancestor chain up to a named node. They copy an item's image field to
 * disk and store the local path in its place, open files, folders and web pages through the shell
 * while showing a wait cursor, and turn a comma-separated string into one item property per value.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using ExplorerPlus.AmazonApi.AmazonWebService;
using ExplorerPlus.DomainObjects;
using ExplorerPlus.Utilities;

namespace ExplorerPlus.Plugins.Common
{
    public static class PluginHelper
    {
        /// <summary>
        /// Returns the name of each starting node that has the filter node somewhere on its chain,
        /// for example Fantasy→Fiction→Books with filter "Books" gives "Fantasy". Nodes without a
        /// match and repeated names are skipped, and order follows the input.
        /// </summary>
        public static List<string> GetBrowseNodes(BrowseNodes nodes, string filter)
        {
            List<string> list = new List<string>();

            for (int i = 0; i < nodes.BrowseNode.Length; i++)
            {
                BrowseNode node = nodes.BrowseNode[i];
                string nodeValue = GetNodeValue(node, filter, node.Name);

                if (nodeValue != string.Empty && !(list.Contains(nodeValue)))
                {
                    list.Add(nodeValue);
                }
            }

            return list;
        }

        /// <summary>
        /// Returns the ancestor just below the filter node instead. For Fantasy→Fiction→Books with
        /// filter "Books" the result is "Fiction", and a node that itself matches gives its own
        /// name.
        /// </summary>
        public static List<string> GetBrowseNodesParent(BrowseNodes nodes, string filter)
        {
            List<string> list = new List<string>();

            for (int i = 0; i < nodes.BrowseNode.Length; i++)
            {
                BrowseNode node = nodes.BrowseNode[i];
                string nodeValue = GetNodeValueParent(node, filter, node.Name);

                if (nodeValue != string.Empty && !(list.Contains(nodeValue)))
                {
                    list.Add(nodeValue);
                }
            }

            return list;
        }

        /// <summary>
        /// childCategory is passed through unchanged, so a match always returns the starting node's
        /// name. Only Ancestors[0] is followed at each level, and an empty string means the chain
        /// ended without a match.
        /// </summary>
        private static string GetNodeValue(BrowseNode node, string filter, string childCategory)
        {
            if (node.Name == filter)
            {
                return childCategory;
            }
            else
            {
                if (node.Ancestors != null)
                {
                    return GetNodeValue(node.Ancestors[0], filter, childCategory);
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// At each step the current node's name becomes childCategory, so when the filter node is
        /// reached the result is the name of the node visited just before it.
        /// </summary>
        private static string GetNodeValueParent(BrowseNode node, string filter, string childCategory)
        {
            if (node.Name == filter)
            {
                return childCategory;
            }
            else
            {
                if (node.Ancestors != null)
                {
                    return GetNodeValueParent(node.Ancestors[0], filter, node.Name);
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// An empty field is left untouched. Otherwise the value is replaced with whatever path
        /// Web.SaveImageToDisk returns.
        /// </summary>
        public static void SaveImageToDisk(Item item, int fieldId, string path)
        {
            if (item.GetItemPropertyValue(fieldId).Length > 0)
            {
                //Save image to disk
                string filePath = Web.SaveImageToDisk(item.GetItemPropertyValue(fieldId), path);

                //change the image to local path
                item.SetItemPropertyValue(fieldId, filePath);
            }
        }

        /// <summary>
        /// A path that names no existing file does nothing. A Win32Exception from the shell is
        /// swallowed, so the user sees no error, and the cursor is reset either way.
        /// </summary>
        public static void OpenFile(string filePath)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (filePath != string.Empty || filePath.Trim().Length > 0)
            {
                if (File.Exists(filePath))
                {
                    try
                    {
                        Process.Start(filePath);
                    }
                    catch (Win32Exception) { }
                }
            }

            Cursor.Current = Cursors.Default;
        }

        public static void OpenDirectory(string filePath)
        {
            Cursor.Current = Cursors.WaitCursor;

            // A file path opens its containing folder and a directory path opens itself, while a
            // path that exists as neither is ignored.
            if (filePath != string.Empty || filePath.Trim().Length > 0)
            {
                if (File.Exists(filePath) || Directory.Exists(filePath))
                {
                    try
                    {
                        // A file path opens its containing folder; a directory path opens itself.
                        if (File.Exists(filePath))
                        {
                            filePath = Path.GetDirectoryName(filePath);
                        }
                        Process.Start(filePath);
                    }
                    catch (Win32Exception) { }
                }
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Null or whitespace URLs are ignored. Unlike the two methods above, exceptions from
        /// Process.Start are not caught here.
        /// </summary>
        public static void VisitPage(string url)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (!string.IsNullOrWhiteSpace(url))
            {
                Process.Start(url);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Existing values for the field are removed first, so each call replaces the list rather
        /// than adding to it. For example, "a, b" yields "a" and "b", and a string with no comma is
        /// stored whole and untrimmed.
        /// </summary>
        public static void ExtractValueList(Item item, int fieldId, string values)
        {
            item.RemoveItemProperty(fieldId);

            // Split keeps empty entries, so "a,,b" and ",a" add an empty value.
            if (values.IndexOf(',') >= 0)
            {
                foreach (string s in values.Split(','))
                {
                    item.AddItemProperty(fieldId, s.Trim());
                }
            }
            else
            {
                item.AddItemProperty(fieldId, values);
            }
        }
    }
}
