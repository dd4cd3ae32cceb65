/*
 * Checks, with fixed inputs, the Basis rules for element names and file names, for picking a
 * numbered line out of text, and for splitting a path into folder and file name.
 */
using System.IO;
using Xunit;

namespace XMLVerify.Tests
{
    // The rules of Basis that the dialogs, the file list and the validation report rest on.
    public class BasisTests
    {
        [Fact]
        public void NewFileElementNamesStartWithALetter()
        {
            Assert.True(Basis.CheckEntity("person"));
            Assert.True(Basis.CheckEntity("first_name2"));
            Assert.False(Basis.CheckEntity(""));
            Assert.False(Basis.CheckEntity("1a"));
            // Only letters, digits and underscores appear in the accepted names, and a hyphen
            // fails even in the middle.
            Assert.False(Basis.CheckEntity("a-b"));
        }

        [Fact]
        public void FileNamesRefuseWildcardsAndPipes()
        {
            Assert.True(Basis.CheckDateinamen("neu.xml"));
            // Backslashes and a drive colon are allowed, so full paths pass as well as bare names.
            Assert.True(Basis.CheckDateinamen("C:\\daten\\neu.xml"));
            Assert.False(Basis.CheckDateinamen(""));
            Assert.False(Basis.CheckDateinamen("a*b"));
            Assert.False(Basis.CheckDateinamen("a|b"));
        }

        [Fact]
        public void ErrorLinesAreCountedFromOne()
        {
            string text = "<?xml version=\"1.0\"?>\r\n<a>\r\n</a>";
            Assert.Equal("<?xml version=\"1.0\"?>", Basis.getLine(1, text));
            Assert.Equal("</a>", Basis.getLine(3, text));
            // Numbers outside one to the line count give an empty string rather than an exception;
            // the lines here are split at CR LF.
            Assert.Equal("", Basis.getLine(0, text));
            Assert.Equal("", Basis.getLine(4, text));
        }

        [Fact]
        public void RenameSplitsOffTheFolderWithItsSeparator()
        {
            string folder = Path.Combine(Path.GetTempPath(), "daten") + Path.DirectorySeparatorChar;
            string path, name;
            Basis.splitFilename(folder + "a.xml", out path, out name);
            Assert.Equal(folder, path);
            Assert.Equal("a.xml", name);
            // The folder keeps its trailing separator in the split, while getLastPath skips that
            // separator and returns the last folder name.
            Assert.Equal("daten", Basis.getLastPath(folder));
        }
    }
}
