/*
 * Lazily loads one shared Settings object from settings.xml with XmlSerializer, and falls back to
 * built-in defaults when the file is missing or cannot be read. AppSettings fills the cache on
 * first read, and later reads return that same instance. Callers change its properties in place
 * and then call SaveChanges, which writes the cached object back to the same file. The
 * image-folder properties are separate and are built fresh from the application base directory on
 * every read.
 */
using System;
using ExplorerPlus.DomainObjects;
using System.IO;
using System.Xml.Serialization;

namespace ExplorerPlus.Configuration
{
    public static class ConfigurationSettings
    {
        /// <summary>
        /// The lock object and the cached instance are shared by every caller for the life of the
        /// AppDomain. The cache stays null until AppSettings is first read.
        /// </summary>
        private static readonly object syncRoot = new object();
        private static Settings settings;
        public static Settings AppSettings
        {
            get
            {
                // The outer check skips the lock once the cache is filled. The inner check stops a
                // second thread that waited on the lock from loading the file again.
                if (settings == null)
                {
                    lock (syncRoot)
                    {
                        if (settings == null)
                        {
                            // The relative name resolves against the process's current working
                            // directory, not the application base directory that the image paths
                            // below use.
                            if (File.Exists("settings.xml"))
                            {
                                try
                                {
                                    using (StreamReader reader = new StreamReader("settings.xml"))
                                    {
                                        XmlSerializer ser = new XmlSerializer(typeof(Settings));

                                        settings = (Settings)ser.Deserialize(reader);

                                        reader.Close();
                                    }
                                }
                                catch
                                {
                                    // Deserialize assigns nothing if it throws, so any read or
                                    // parse error here leaves the cache null until the defaults
                                    // replace it.
                                    InitializeSettings();
                                }
                                
                            }
                            else
                            {
                                InitializeSettings();
                            }
                        }
                    }
                }
                return settings;
            }
        }
        /// <summary>
        /// Overwrites settings.xml with the cached object. Any exception is swallowed, so a caller
        /// gets no sign that the save failed.
        /// </summary>
        public static void SaveChanges()
        {
            try
            {
                using (StreamWriter writer = new StreamWriter("settings.xml"))
                {
                    XmlSerializer ser = new XmlSerializer(typeof(Settings));

                    ser.Serialize(writer, settings);
                    writer.Close();
                }
            }
            catch (Exception)
            {
                
            }
        }
        private static void InitializeSettings()
        {
            // These defaults are used both for a first run and for an unreadable file. They set
            // every category filter to "*.*" and the default category to "Books".
            settings = new Settings();
            settings.AlwaysShowTrayIcon = true;
            settings.BooksFilter = "*.*";
            settings.CloseToTray = false;
            settings.ConfirmForChangesMade = true;
            settings.ConfirmWhenDeletingItems = true;
            settings.DefaultCategory = "Books";
            settings.GamesFilter = "*.*";
            settings.MinimizeToTray = true;
            settings.MoviesFilter = "*.*";
            settings.MusicFilter = "*.*";
            settings.SingleClickOnTrayToOpen = false;
            settings.AmazonLocales = "United States";
            settings.AdvancedSearch = true;
            settings.AutoSave = false;
        }
        public static string MoviesImagePath
        {
            get
            {
                // Concatenates the base directory and a fixed subfolder on each read. This getter
                // does not check that the folder exists or create it.
                return AppDomain.CurrentDomain.BaseDirectory + @"\Images\Movies\";
            }
        }
        public static string GamesImagePath
        {
            get
            {
                return AppDomain.CurrentDomain.BaseDirectory + @"\Images\Games\";
            }
        }
        public static string BooksImagePath
        {
            get
            {
                return AppDomain.CurrentDomain.BaseDirectory + @"\Images\Books\";
            }
        }
        public static string MusicImagePath
        {
            get
            {
                return AppDomain.CurrentDomain.BaseDirectory + @"\Images\Music\";
            }
        }
    }
}
