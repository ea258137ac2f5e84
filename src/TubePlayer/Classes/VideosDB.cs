using System.Data;

namespace TubePlayer.Classes
{
    /// <summary>
    /// The list of videos, kept in Data\VideosDB.xml from one start to the next. Add may be
    /// called from a worker thread; Save writes the list back.
    /// </summary>
    internal class VideosDB
    {
        private const string FileName = "Data\\VideosDB.xml";

        private DataSet _data = new DataSet();

        public VideosDB()
        {
            _data.ReadXml(FileName);
        }

        public DataTable Videos
        {
            get { return _data.Tables["Video"]; }
        }

        public void Add(string title, string origin, string path, string fileName)
        {
            lock (_data)
            {
                Videos.Rows.Add(title, origin, path, fileName);
            }
        }

        public void Save()
        {
            lock (_data)
            {
                _data.WriteXml(FileName, XmlWriteMode.WriteSchema);
            }
        }
    }
}
