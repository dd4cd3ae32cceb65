/*
 * Drives the model the same way the window and editors do. Assigning the XML file name pairs a
 * schema file found beside it and sets the working folder, loading fills the editor texts, editing
 * sets the modified flags, and saving writes the texts back and clears those flags. Each test
 * writes its files into a fresh temporary folder, and the observer test records the order in which
 * the views are updated.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace XMLVerify.Tests
{
    // Open and save, through CModell as MainWindow and the editors use it.
    public class ModellTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test gets its own
        /// random folder, which Dispose removes together with all its files.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Every test assigns FilenameXML before doing anything else, so the schema name and folder
        /// are set anew rather than taken from an earlier use of the model.
        /// </summary>
        private readonly CModell modell = CModell.getInstance();

        public ModellTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private string writeFile(string name, string text)
        {
            string filename = Path.Combine(dir, name);
            File.WriteAllText(filename, text);
            return filename;
        }

        private class View : IView
        {
            private readonly List<string> calls;
            private readonly string name;

            public View(List<string> calls, string name)
            {
                this.calls = calls;
                this.name = name;
            }

            public void update()
            {
                calls.Add(name);
            }
        }

        [Fact]
        public void OpenPairsTheSchemaLoadsBothTextsAndUpdatesTheViews()
        {
            string xml = writeFile("a.xml", "<a/>");
            string dtd = writeFile("a.dtd", "<!ELEMENT a EMPTY>");
            modell.FilenameXML = xml;
            // With only a.dtd beside a.xml, the DTD becomes the schema file. Once a.xsd is
            // written, assigning the same name again picks the XSD instead.
            Assert.Equal(dtd, modell.FilenameXSD);
            Assert.Equal(dir, modell.ActualDirectory);

            string xsd = writeFile("a.xsd", "<xsd/>");
            modell.FilenameXML = xml;
            Assert.Equal(xsd, modell.FilenameXSD);

            List<string> calls = new List<string>();
            modell.addObserver(new View(calls, "editXML"));
            modell.addObserver(new View(calls, "editXSD"));
            modell.notifyObservers();
            // Views are updated in the order in which they were added.
            Assert.Equal(new[] { "editXML", "editXSD" }, calls);

            modell.loadFileXML();
            modell.loadFileXSD();
            Assert.Equal("<a/>", modell.EditXMLText);
            Assert.Equal("<xsd/>", modell.EditXSDText);
        }

        [Fact]
        public void OpenWithoutSchemaOrFileLoadsEmptyTexts()
        {
            modell.FilenameXML = writeFile("b.xml", "<b/>");
            Assert.Equal("", modell.FilenameXSD);
            modell.loadFileXSD();
            Assert.Equal("", modell.EditXSDText);

            // A missing XML file loads as empty text rather than throwing.
            modell.FilenameXML = Path.Combine(dir, "missing.xml");
            modell.loadFileXML();
            Assert.Equal("", modell.EditXMLText);
        }

        [Fact]
        public void SaveWritesBothFilesAndClearsTheModifiedFlags()
        {
            string xml = writeFile("c.xml", "");
            string xsd = writeFile("c.xsd", "");
            modell.FilenameXML = xml;
            modell.EditXMLText = "<c>1</c>";
            modell.EditXSDText = "<xsd:schema/>";
            Assert.True(modell.XMLModified);
            Assert.True(modell.XSDModified);

            modell.saveAllFile(true, true);
            Assert.Equal("<c>1</c>", File.ReadAllText(xml));
            Assert.Equal("<xsd:schema/>", File.ReadAllText(xsd));
            Assert.False(modell.XMLModified);
            Assert.False(modell.XSDModified);
        }

        [Fact]
        public void SaveWithoutSchemaWritesOnlyTheXml()
        {
            string xml = writeFile("d.xml", "");
            modell.FilenameXML = xml;
            modell.EditXMLText = "<d/>";
            modell.EditXSDText = "<xsd:schema/>";

            modell.saveAllFile(true, true);
            // No schema file is paired with d.xml, so the XSD text is not written and only the XML
            // file exists afterwards.
            Assert.Equal(new[] { xml }, Directory.GetFiles(dir));
            Assert.Equal("<d/>", File.ReadAllText(xml));
        }
    }
}
