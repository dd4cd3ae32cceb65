/*
 * Exercises the recent-file list and the settings as they reach the registry. The list is static
 * in SingVar and is cleared in the constructor, so each test starts empty. Inserting a file writes
 * the count at once, opening a file through the model removes it from the list, and saving at
 * closing appends it again. Writing the list keeps only entries whose files still exist.
 */
using System;
using System.IO;
using Xunit;

namespace XMLVerify.Tests
{
    // Recent files and settings, through SingVar, OldFiles and Basis into the registry.
    public class SettingsTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public SettingsTests()
        {
            // C_REG_ADR is static, so every later registry read and write in this test process
            // uses this key.
            SingVar.C_REG_ADR = "SOFTWARE\\SOLTANIX\\XMLVerifier.Tests"; // leave the user's settings alone
            SingVar.fileliste.Clear();
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private string writeFile(string name)
        {
            string filename = Path.Combine(dir, name);
            File.WriteAllText(filename, "<a/>");
            return filename;
        }

        [Fact]
        public void OpenedFileLeavesTheListAndIsWrittenBackLastAtClosing()
        {
            string a = writeFile("a.xml");
            string b = writeFile("b.xml");
            SingVar.insertIntoFilelist(a);
            SingVar.insertIntoFilelist(b);

            CModell.getInstance().FilenameXML = a;
            // Opening a through the model removes it from the recent list, leaving only b.
            Assert.Equal(new[] { b }, SingVar.fileliste);

            OldFiles.getInstance().saveOldFile(a);
            OldFiles.getInstance().saveOldFiles2Registry();
            Assert.Equal(2, Basis.ReadRegInt(SingVar.C_REG_ADR, "countfiles"));
            Assert.Equal(b, Basis.ReadRegString(SingVar.C_REG_ADR, "file1"));
            // Re-inserting a puts it after b, so entries are numbered from file1 in insertion
            // order.
            Assert.Equal(a, Basis.ReadRegString(SingVar.C_REG_ADR, "file2"));
        }

        [Fact]
        public void FileListKeepsOneEntryAFileAndWritesOnlyExistingFiles()
        {
            string a = writeFile("a.xml");
            string b = writeFile("b.xml");
            SingVar.insertIntoFilelist(a);
            SingVar.insertIntoFilelist(a.ToUpper());
            SingVar.insertIntoFilelist(b);
            // The upper-case copy of a is not added a second time, and the first spelling stays.
            Assert.Equal(new[] { a, b }, SingVar.fileliste);
            Assert.Equal(2, Basis.ReadRegInt(SingVar.C_REG_ADR, "countfiles"));

            File.Delete(a);
            SingVar.writeFileliste2Registry();
            // Writing skips entries whose files are gone, and the remaining entries are renumbered
            // from file1.
            Assert.Equal(1, Basis.ReadRegInt(SingVar.C_REG_ADR, "countfiles"));
            Assert.Equal(b, Basis.ReadRegString(SingVar.C_REG_ADR, "file1"));
        }

        [Fact]
        public void SettingsAreWrittenToTheRegistry()
        {
            SingVar singvar = SingVar.getInstance();
            singvar.WordWrap = true;
            Assert.True(Basis.ReadRegBool(SingVar.C_REG_ADR, "bWordWrap"));
            singvar.WordWrap = false;
            Assert.False(Basis.ReadRegBool(SingVar.C_REG_ADR, "bWordWrap"));

            singvar.BGcolorGreen = 128;
            Assert.Equal(128, Basis.ReadRegInt(SingVar.C_REG_ADR, "bgcolorGreen"));
            // Each setter writes through to the registry at once, and setting a background
            // component also records that a background colour is set.
            Assert.True(Basis.ReadRegBool(SingVar.C_REG_ADR, "isSetBGColor"));
        }

        [Fact]
        public void NamesNeverWrittenReadEmpty()
        {
            string name = Guid.NewGuid().ToString();
            string key = SingVar.C_REG_ADR + "\\" + name;
            // Writing fontsize makes sure the base key exists. The loop therefore checks both a
            // missing value in an existing key and a key that does not exist, and each reads as 0,
            // as an empty string or as false.
            Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 14);
            foreach (string k in new[] { SingVar.C_REG_ADR, key })
            {
                Assert.Equal(0, Basis.ReadRegInt(k, name));
                Assert.Equal("", Basis.ReadRegString(k, name));
                Assert.False(Basis.ReadRegBool(k, name));
            }
        }
    }
}
