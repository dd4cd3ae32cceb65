/*
 * Holds one entry of a file or directory list; its text form is the name, with " - " in front for
 * directories.
 */
namespace XMLVerify
{
    /// <summary>
    /// Eintrag einer Datei- bzw. Verzeichnisliste
    /// </summary>
    public class FileObject
    {
        public string name;
        public bool isDir;
        public bool isParent;

        public FileObject(string name, bool isDir, bool isParent)
        {
            this.name = name;
            this.isDir = isDir;
            this.isParent = isParent;
        }

        /// <summary>
        /// isParent does not change the text; for example, the directory "docs" gives " - docs".
        /// </summary>
        override public string ToString()
        {
            return isDir ? " - " + name : name;
        }
    }
}
