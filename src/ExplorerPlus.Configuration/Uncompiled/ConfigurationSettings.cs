/*
 * Loads application settings once from an XML file in the working directory and falls back to
 * built-in defaults when the file is absent or cannot be deserialized. AppSettings creates the
 * shared instance lazily under a lock. SaveChanges writes that same instance back to the same
 * file, so callers change the returned object and then save. The image path properties build
 * folder paths from the application base directory and do not depend on the loaded settings.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace ExplorerPlus.Configuration
{
    public static class ConfigurationSettings
    {
        /// <summary>
        /// Shared cached instance, which stays null until AppSettings is first read.
        /// </summary>
        static Settings settings;

        static readonly object syncRoot = new object();

        public static Settings AppSettings
        {
            get
            {
                // The outer test skips the lock once settings are loaded. The inner test stops a
                // thread that waited on the lock from loading a second time.
                if (settings == null)
                {
                    lock (syncRoot)
                    {
                        if (settings == null)
                        {
                            if (File.Exists("settings.xml"))
                            {
                                try
                                {
                                    using (StreamReader objStreamReader = new StreamReader("settings.xml"))
                                    {
                                        XmlSerializer deserializer = new XmlSerializer(typeof(Settings));
                                        settings = (Settings)deserializer.Deserialize(objStreamReader);
                                    }
                                }
                                catch
                                {
                                    // On any read or parse failure, such as malformed XML,
                                    // defaults are used in memory. The file stays unchanged until
                                    // SaveChanges overwrites it.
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
        /// Overwrites settings.xml with the cached instance. Any exception is discarded, so a
        /// failed write gives the caller no signal.
        /// </summary>
        public static void SaveChanges()
        {
            try
            {
                using (StreamWriter writer = new StreamWriter("settings.xml"))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Settings));
                    serializer.Serialize(writer, settings);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Assigns a fresh instance. It is reached only from AppSettings while syncRoot is held.
        /// </summary>
        static void InitializeSettings()
        {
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
        }

        /// <summary>
        /// Built on each read from the executable's base directory, not the working directory that
        /// settings.xml is resolved against.
        /// </summary>
        public static string MoviesImagePath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory + "\\Images\\Movies\\"; }
        }

        public static string GamesImagePath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory + "\\Images\\Games\\"; }
        }

        public static string BooksImagePath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory + "\\Images\\Books\\"; }
        }

        public static string MusicImagePath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory + "\\Images\\Music\\"; }
        }

    }
}
