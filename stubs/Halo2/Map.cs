// Stand-in for the map editor's own map library (namespace Halo2), which can't be had here.
// It only opens and closes the map file; the editor's map reader is not rebuilt.
using System.IO;

namespace Halo2
{
    public class Map
    {
        private FileStream stream;

        /// <summary>
        /// Opens the named file for reading and holds it open; the five options are not read.
        /// </summary>
        public void Open(string fileName, bool option1, bool option2, bool option3, bool option4, bool option5)
        {
            stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
        }

        public void Close()
        {
            stream.Close();
        }
    }

    public class MapIndexItem
    {
    }
}
