/*
 * Static helpers shared by plugins. They pick category names out of Amazon browse-node ancestor
 * chains, store an item field's image on disk, open files, folders and web pages through the
 * shell, and split comma-separated text into repeated item properties. The browse-node methods
 * share one pattern: each node's first-ancestor chain is walked up until a node named like the
 * filter is found. Results are de-duplicated and kept in first-seen order.
 */
using System;
using System.Collections.Generic;
using ExplorerPlus.DomainObjects;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;


namespace ExplorerPlus.Plugins.Common
{
    public static class PluginHelper
    {
        /// <summary>
        /// Returns, for each node whose ancestor chain reaches the filter, that node's own name.
        /// Nodes whose chain never reaches it give an empty string and are skipped.
        /// </summary>
        public static List<String> GetBrowseNodes(ExplorerPlus.AmazonApi.AmazonWebService.BrowseNodes nodes, string filter)
        {
            List<string> lstCategories = new List<string>();
            for (int i = 0; i < nodes.BrowseNode.Length; i++)
            {
                ExplorerPlus.AmazonApi.AmazonWebService.BrowseNode currentNode = nodes.BrowseNode[i];
                string value = GetNodeValue(currentNode, filter, currentNode.Name);

                if (value != String.Empty && !lstCategories.Contains(value))
                {
                    lstCategories.Add(value);
                }
            }
            return lstCategories;
        }

        /// <summary>
        /// Like GetBrowseNodes, but each result is the name of the chain node directly below the
        /// filter match. Nodes that sit under the same branch therefore collapse into one entry.
        /// </summary>
        public static List<String> GetBrowseNodesParent(ExplorerPlus.AmazonApi.AmazonWebService.BrowseNodes nodes, string filter)
        {
            List<string> lstCategories = new List<string>();
            for (int i = 0; i < nodes.BrowseNode.Length; i++)
            {
                ExplorerPlus.AmazonApi.AmazonWebService.BrowseNode currentNode = nodes.BrowseNode[i];
                string value = GetNodeValueParent(currentNode, filter, currentNode.Name);

                if (value != String.Empty && !lstCategories.Contains(value))
                {
                    lstCategories.Add(value);
                }
            }
            return lstCategories;
        }

        /// <summary>
        /// Recurses along Ancestors[0] only, carrying the starting node's name unchanged. For the
        /// chain Thrillers → Mystery → Books with filter "Books", the result is "Thrillers". A node
        /// that itself matches returns its own name.
        /// </summary>
        private static string GetNodeValue(ExplorerPlus.AmazonApi.AmazonWebService.BrowseNode node, string filter, string childCategory)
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
                else
                {
                    return String.Empty;
                }
            }
        }

        /// <summary>
        /// Passes the current node's name down at each step, so the match returns the name of the
        /// node visited just before it. For Thrillers → Mystery → Books with filter "Books", the
        /// calls carry "Thrillers", then "Mystery", and "Mystery" is returned. An empty string
        /// means the chain ended without a match.
        /// </summary>
        private static string GetNodeValueParent(ExplorerPlus.AmazonApi.AmazonWebService.BrowseNode node, string filter, string childCategory)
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
                else
                {
                    return String.Empty;
                }
            }
        }


        /// <summary>
        /// The field's current value is handed to Utilities.Web.SaveImageToDisk, and the field is
        /// overwritten with the string that call returns. An empty field is left untouched.
        /// </summary>
        public static void SaveImageToDisk(Item item, int fieldId, string path)
        {
            if (item.GetItemPropertyValue(fieldId).Length > 0)
            {
                string file = Utilities.Web.SaveImageToDisk(item.GetItemPropertyValue(fieldId), path);
                item.SetItemPropertyValue(fieldId, file);
            }
        }

        /// <summary>
        /// Opens a file based on its path.
        /// </summary>
        /// <param name="filePath">The path to the file.</param>
        public static void OpenFile(string filePath)
        {
            // The wait cursor is reset at the end of the method whether or not the file exists.
            Cursor.Current = Cursors.WaitCursor;
            if ((filePath != String.Empty) || (filePath.Trim().Length > 0))
            {
                if (File.Exists(filePath))
                {
                    try
                    {
                        // The shell opens the file with its associated program. A Win32Exception,
                        // such as one raised when no association exists, is swallowed.
                        Process.Start(filePath);
                    }
                    catch (Win32Exception) {/* do not show any error message */ }
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Accepts a file or a directory path. Nothing happens if neither exists on disk.
        /// </summary>
        public static void OpenDirectory(string filePath)
        {
            Cursor.Current = Cursors.WaitCursor;
            if ((filePath != String.Empty) || (filePath.Trim().Length > 0))
            {
                if (File.Exists(filePath) || Directory.Exists(filePath))
                {
                    try
                    {
                        // A file's parent folder is opened rather than the file.
                        if (File.Exists(filePath))
                            filePath = Path.GetDirectoryName(filePath);
                        Process.Start(filePath);
                    }
                    catch (Win32Exception) {/* do nothing with this exception.*/}
                }
            }
            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// Launches standard browser with specified url.
        /// </summary>
        /// <param name="url">The url to open.</param>
        public static void VisitPage(string url)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (!String.IsNullOrEmpty(url) && (url.Trim().Length > 0))
            {
                // Unlike OpenFile, no exception is caught here, so a failure to launch reaches the
                // caller.
                Process.Start(url);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Takes a comma seperated value list, and saves as a list.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="fieldId"></param>
        /// <param name="values"></param>
        public static void ExtractValueList(Item item, int fieldId, string values)
        {
            // Existing values for the field are removed first, so the list replaces earlier values
            // rather than adding to them.
            item.RemoveItemProperty(fieldId);
            if (values.IndexOf(',') >= 0)
            {
                // "red, green" adds "red" and "green". Each piece is trimmed, but empty pieces
                // such as those from "a,,b" are still added.
                foreach (string value in values.Split(','))
                {
                    item.AddItemProperty(fieldId, value.Trim());
                }
            }
            else
            {
                // Without a comma, the whole string is stored as one value, untrimmed.
                item.AddItemProperty(fieldId, values);
            }
        }


    }
}
