/*
 * Maps a repository name to two XML files under the application's data folder, one for metadata
 * and one for data, and loads or saves each through its own pair of methods. Saving writes only
 * when the object reports changes, then marks them accepted.
 */
using System.IO;

namespace ExplorerPlus.PersistenceLayer.Xml
{
    public class Repository
    {
        private string name;

        public string MetadataFilePath 
        {
            // For name "photos" this gives BaseDirectory + \data\metadata\photos.xml; the path is
            // rebuilt on each read, so SwitchRepository affects the next load or save.
            get { return System.AppDomain.CurrentDomain.BaseDirectory + @"\data\" + "metadata\\" + name + ".xml"; }
        }

        public string DataFilePath
        {
            get { return System.AppDomain.CurrentDomain.BaseDirectory  + @"\data\" +name + ".xml"; }
        }

        public Repository(string repositoryName)
        {
            name = repositoryName;
        }

        public Metadata LoadMetadata()
        {
            if (File.Exists(MetadataFilePath))
            {
                var ds = new Metadata();
                ds.ReadXml(MetadataFilePath);
                return ds;
            }

            return new Metadata();
        }

        public void UpdateMetadata(Metadata meta)
        {
            if (meta.HasChanges())
            {
                meta.WriteXml(MetadataFilePath);
                meta.AcceptChanges();
            }
        }

        public DataStore LoadDataStore()
        {
            if (File.Exists(DataFilePath))
            {
                var ds = new DataStore();
                ds.ReadXml(DataFilePath);
                // Accepting right after reading keeps the loaded content from counting as changes,
                // so UpdateDataStore writes only after later edits.
                ds.AcceptChanges();
                return ds;
            }

            return new DataStore();
        }

        public bool UpdateDataStore(DataStore ds)
        {
            if (ds.HasChanges())
            {
                ds.WriteXml(DataFilePath);
                ds.AcceptChanges();
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Changes the current repository (caches need to be refreshed!)
        /// </summary>
        public void SwitchRepository(string repositoryName)
        {
            name = repositoryName;
        }
    }
}
