/*
 * Runs the main window as a cascade: picking a category loads its web-search plug-in and fields, a
 * field lists its values, a value lists its items, and an item lists its properties, each level
 * refilling the next through its list's DataSource. The selected category is read from the combo
 * box whenever it is needed, and webSearchPlugin is the only state kept between events. Search
 * stores each plug-in row in its result's Tag; Add hands that row back to the plug-in to build the
 * item, fetch its images and save it, then relists the fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ExplorerPlus.AmazonApi;
using ExplorerPlus.Configuration;
using ExplorerPlus.DomainObjects;
using ExplorerPlus.PersistenceLayer;
using ExplorerPlus.PluginsInterface;
using ExplorerPlus.Utilities;

namespace ExplorerPlus
{
    /// <summary>
    /// The main window: browses the catalogue by category, field and value, searches the web
    /// through the category's web-search plug-in, adds a found item and deletes items.
    /// </summary>
    public partial class ExplorerPlus : Form
    {
        /// <summary>
        /// Null when the category names no web-search plug-in; Search and Add both return early in
        /// that case.
        /// </summary>
        private IWebSearchPlugin webSearchPlugin;

        public ExplorerPlus()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Throws when no category is selected, so each caller runs only after a selection check.
        /// </summary>
        private int CategoryId
        {
            get { return ((FlyWeightItem)cboCategories.SelectedItem).Id; }
        }

        private void ExplorerPlus_Load(object sender, EventArgs e)
        {
            // Set before the categories are bound, since binding them raises the category handler
            // that creates a plug-in.
            AmazonClient.SetAmazonLocales(ConfigurationSettings.AppSettings.AmazonLocales);
            List<FlyWeightItem> categories = PersistenceLayerFacade.GetFlyWeightCategories();
            cboCategories.DataSource = categories;
            // FindIndex gives -1 when no category has the configured name; the category handler
            // then returns on that -1.
            cboCategories.SelectedIndex = categories.FindIndex(c => c.Name == ConfigurationSettings.AppSettings.DefaultCategory);
        }

        private void cboCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboCategories.SelectedIndex < 0)
                return;
            Plugin plugins = PersistenceLayerFacade.GetCategoryPlugins(CategoryId);
            // A new plug-in instance is created on every category change; an empty or null plug-in
            // name leaves none.
            webSearchPlugin = String.IsNullOrEmpty(plugins.WebSearchPlugin) ? null : (IWebSearchPlugin)PluginManager.CreateInstance("IWebSearchPlugin",
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, plugins.WebSearchPlugin));
            lvResults.Items.Clear();
            // Columns are rebuilt from the current plug-in so the result rows line up with its
            // columns; with no plug-in, the results list keeps no columns.
            lvResults.Columns.Clear();
            if (webSearchPlugin != null)
            {
                foreach (string column in webSearchPlugin.GetSearchColumns())
                    lvResults.Columns.Add(column, 120);
            }
            ListFields();
        }

        /// <summary>
        /// A list given a non-empty DataSource raises SelectedIndexChanged itself, which lists the
        /// next level; an emptied list does not, so its handler is called to clear the next level.
        /// </summary>
        private void ListFields()
        {
            lstFields.DataSource = PersistenceLayerFacade.GetFlyWeightCategoryFields(CategoryId);
            if (lstFields.SelectedIndex < 0)
                lstFields_SelectedIndexChanged(lstFields, EventArgs.Empty);
        }

        private void lstFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty list when no field is selected, so the values level and everything below it
            // is cleared.
            lstValues.DataSource = lstFields.SelectedIndex < 0 ? new List<FlyWeightItem>()
                : PersistenceLayerFacade.GetFlyWeightCategoryFieldItems(CategoryId, ((FlyWeightItem)lstFields.SelectedItem).Id);
            if (lstValues.SelectedIndex < 0)
                lstValues_SelectedIndexChanged(lstValues, EventArgs.Empty);
        }

        private void lstValues_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items are looked up by the selected field's Id and the selected value's Name, not by
            // the value's Id.
            lstItems.DataSource = lstValues.SelectedIndex < 0 ? new List<FlyWeightItem>()
                : PersistenceLayerFacade.GetFlyWeightItems(CategoryId, ((FlyWeightItem)lstFields.SelectedItem).Id, ((FlyWeightItem)lstValues.SelectedItem).Name);
            if (lstItems.SelectedIndex < 0)
                lstItems_SelectedIndexChanged(lstItems, EventArgs.Empty);
        }

        private void lstItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            lvProperties.Items.Clear();
            if (lstItems.SelectedIndex < 0)
                return;
            Item item = PersistenceLayerFacade.GetItem(CategoryId, ((FlyWeightItem)lstItems.SelectedItem).Id);
            foreach (Item.ItemProperty property in item.ItemProperties)
            {
                // Enum.GetName returns null when the field id matches no member of the category's
                // enum, which leaves the Field cell blank.
                lvProperties.Items.Add(new ListViewItem(new string[] {
                    Enum.GetName(FieldsOf((Categories)CategoryId), property.FieldId), property.ItemPropertyValue }));
            }
        }

        /// <summary>
        /// Any category other than Books, Movies or Music, including an unknown id, falls to
        /// GameFields.
        /// </summary>
        private static Type FieldsOf(Categories category)
        {
            switch (category)
            {
                case Categories.Books: return typeof(BookFields);
                case Categories.Movies: return typeof(MovieFields);
                case Categories.Music: return typeof(MusicFields);
                default: return typeof(GameFields);
            }
        }

        /// <summary>
        /// As in FieldsOf, any other category falls to the games image path.
        /// </summary>
        private static string ImagesPathOf(Categories category)
        {
            switch (category)
            {
                case Categories.Books: return ConfigurationSettings.BooksImagePath;
                case Categories.Movies: return ConfigurationSettings.MoviesImagePath;
                case Categories.Music: return ConfigurationSettings.MusicImagePath;
                default: return ConfigurationSettings.GamesImagePath;
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            lvResults.Items.Clear();
            if (webSearchPlugin == null)
                return;
            // The AdvancedSearch setting picks which plug-in search runs on the same keyword text.
            List<string[]> rows = ConfigurationSettings.AppSettings.AdvancedSearch
                ? webSearchPlugin.SearchAdvanced(txtKeyword.Text) : webSearchPlugin.Search(txtKeyword.Text);
            // A null result leaves the list empty, since it was cleared above.
            if (rows == null)
                return;
            foreach (string[] row in rows)
            {
                ListViewItem result = new ListViewItem(row);
                // The plug-in's own row array is kept in Tag, so Add can return exactly that row
                // to FindItem.
                result.Tag = row;
                lvResults.Items.Add(result);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (webSearchPlugin == null || lvResults.SelectedItems.Count == 0)
                return;
            Item item = webSearchPlugin.FindItem((string[])lvResults.SelectedItems[0].Tag);
            // A null item means nothing is downloaded or saved.
            if (item == null)
                return;
            // Images go to the path of the item's own category, which can differ from the category
            // selected in the combo box, and are fetched before the item is saved.
            webSearchPlugin.DownloadItemImages(item, ImagesPathOf((Categories)item.CategoryId));
            PersistenceLayerFacade.SaveItem(item);
            // Relisting from the fields down makes the new item's values appear.
            ListFields();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lstItems.SelectedIndex < 0)
                return;
            FlyWeightItem item = (FlyWeightItem)lstItems.SelectedItem;
            // When confirmation is off, the dialog never shows; otherwise any answer other than
            // Yes cancels the delete.
            if (ConfigurationSettings.AppSettings.ConfirmWhenDeletingItems
                && MessageBox.Show("Delete " + item.Name + "?", "Delete", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            PersistenceLayerFacade.DeleteItem(CategoryId, item.Id);
            // Relists from the fields down so the deleted item and any values left empty
            // disappear.
            ListFields();
        }
    }
}
