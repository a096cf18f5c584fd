using System;
using System.IO;
using System.Windows.Forms;
using ExplorerPlus.DomainObjects;
using ExplorerPlus.Plugins.Music;
using ExplorerPlus.PluginsInterface;
using ExplorerPlus.Utilities;

namespace ExplorerPlus.Examples
{
    /// <summary>
    /// Finds an album through the Music plug-in and shows its tracks in the AlbumTracks dialog;
    /// Escape closes it. Usage: AlbumTracksExample.exe [keywords]
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            IWebSearchPlugin music = (IWebSearchPlugin)PluginManager.CreateInstance("IWebSearchPlugin",
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExplorerPlus.Plugins.Music.dll"));
            Item album = music.FindItem(music.Search(args.Length > 0 ? string.Join(" ", args) : "abbey road")[0]);

            AlbumTracks dialog = new AlbumTracks();
            dialog.Text = album.ItemName;
            foreach (Item.ItemProperty track in album.GetItemPropertyEnumerator((int)MusicFields.Track))
            {
                // "disc#track#title"
                dialog.lstItems.Items.Add(new ListViewItem(track.ItemPropertyValue.Split(new[] { '#' }, 3)));
            }
            Application.Run(dialog);
        }
    }
}
