/*
 * Pairs a file name, read and written through file_name, with a selection flag.
 */
namespace GalriVia {
    public class FileEntry {
        string fileName;
        public bool IsSelected;

        public string file_name {
            get { return fileName; }
            set { fileName = value; }
        }

    }
}
