/*
 * Holds the single shared state of an XML editor: the XML file name, a companion schema file
 * derived from it, the two editor texts and a modified flag for each text. Assigning FilenameXML
 * picks the schema path and the working directory. loadFileXML and loadFileXSD then read the texts
 * and clear the flags, and saveAllFile writes them back. checkFileXML and checkFileXSD ask the
 * user before unsaved edits are dropped. Assigning the text properties marks a text as modified,
 * while loading writes the backing fields directly, so a load never counts as an edit.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Controls.Primitives;

namespace XMLVerify
{
    class CModell : CController
    {

        /** - - - - - - - - - - - Simple den Hauptdialog zugehörde Konsructionsmethoden - - - - - - - - - - - - - - - */

        private CModell() { // hide default constructor, program must work with getInstance
        }

        /// <summary>
        /// Created eagerly when the type is initialized, so getInstance always returns this one
        /// object.
        /// </summary>
        private static CModell instance = new CModell();

        public static CModell getInstance()
        {
            return instance;
        }


        /** - - - - - - - - - - - - - - Simple den Hauptdialog zugehörde Methoden - - - - - - - - - - - - - - - - - - */


        public string FilenameXML { // one filename with appropriated extension must hold
            get { return filenameXML; } // as value, programm will handle all other files
            set
            {
                filenameXML = value; // all kind of file names
                // The directory is taken from the new name before the schema lookup, so it follows
                // every assignment, even when no schema is found.
                ActualDirectory = Basis.getPath(filenameXML);

                OldFiles.getInstance().deleteFileFromOldFiles(filenameXML);// remove equals files

                // The xsd-extension name is tried before the dtd one, so if both files exist the
                // XSD wins; if neither exists the schema name becomes empty, which loading and
                // saving treat as having no schema.
                string filenameXSD = Basis.changeFilenameExt(value, "xsd");
                if (File.Exists(filenameXSD)) {
                    filenameXSD_DTD = filenameXSD; return; }

                string filenameDTD = Basis.changeFilenameExt(value, "dtd");
                if (File.Exists(filenameDTD)) { filenameXSD_DTD = filenameDTD; return; }

                filenameXSD_DTD = "";
            }
        }

        public string FilenameXSD // extract from filenameXML
        { get { return filenameXSD_DTD; } 
          // Unlike the lookup in FilenameXML, no existence check is made here, so this may name a
          // file that saveAllFile will then create.
          set { filenameXSD_DTD = value;  }
        }

        public string EditXMLText {
            get { return editXMLText; }
            // Any assignment sets the flag, even one that stores identical text.
            set { editXMLText = value; bXMLModified = true; }
        }

        public string EditXSDText
        {
            get { return editXSDText; }
            set { editXSDText = value; bXSDModified = true; }
        }

        public string ActualDirectory
        {
            get { return actualDirectory; }
            set { actualDirectory = value; }
        }


        public bool XMLModified { get { return bXMLModified; } set { bXMLModified = value; } }

        public bool XSDModified { get { return bXSDModified; } set { bXSDModified = value; } }

        private bool bXMLModified;
        private bool bXSDModified;

        public void loadFileXML()
        {
            // A missing or empty name yields empty text instead of an error, and the flag is
            // cleared in both cases.
            if (!filenameXML.Equals("") && File.Exists(filenameXML))
            {
                FileStream fileStream = new FileStream(filenameXML, FileMode.Open);
                StreamReader streamReader = new StreamReader(fileStream);
                editXMLText = streamReader.ReadToEnd();
                streamReader.Close();
                fileStream.Close();
            }
            else
                editXMLText = "";
            bXMLModified = false;
        }

        public void loadFileXSD()
        {
            if (!filenameXSD_DTD.Equals("") && File.Exists(filenameXSD_DTD))
            {
                FileStream fileStream = new FileStream(filenameXSD_DTD, FileMode.Open);
                StreamReader streamReader = new StreamReader(fileStream);
                editXSDText = streamReader.ReadToEnd();
                streamReader.Close();
                fileStream.Close();
            }
            else
                editXSDText = "";
            bXSDModified = false;
        }



        /// <summary>
        /// FileMode.Create replaces an existing file's content. A part whose file name is empty is
        /// skipped and keeps its modified flag.
        /// </summary>
        public void saveAllFile(bool withXML, bool withXSD)
        {
            if (!filenameXML.Equals("") & withXML)
            {
                FileStream fileStream = new FileStream(filenameXML, FileMode.Create);
                StreamWriter streamWriter = new StreamWriter(fileStream);
                streamWriter.Write(editXMLText);
                streamWriter.Close();
                fileStream.Close();
                bXMLModified = false;
            }

            if (!filenameXSD_DTD.Equals("") & withXSD)
            {
                FileStream fileStream = new FileStream(filenameXSD_DTD, FileMode.Create);
                StreamWriter streamWriter = new StreamWriter(fileStream);
                streamWriter.Write(editXSDText);
                streamWriter.Close();
                fileStream.Close();
                bXSDModified = false;
            }
        }

        /// <summary>
        /// Yes saves only the XML text and No saves nothing, and both return true so the caller may
        /// replace the text; only Cancel returns false. Unmodified text returns true without
        /// asking.
        /// </summary>
        public bool checkFileXML() // false: Cancel, the new file must not be loaded
        {
            if (bXMLModified)
            {
                MessageBoxResult res;
                res = Basis.readYesNoCancel("Sollen die Änderungen im XML-Editor gespeichert werden?", "Neue Datei laden");
                if (res == MessageBoxResult.Cancel) return false;
                if (res == MessageBoxResult.Yes)
                    saveAllFile(true, false);
            }
            return true;
        }

        public bool checkFileXSD()
        {
            if (bXSDModified)
            {
                MessageBoxResult res;
                res = Basis.readYesNoCancel("Sollen die Änderungen im XSD-EDitor gespeichert werden?", "Neue Datei laden");
                if (res == MessageBoxResult.Cancel) return false;
                if (res == MessageBoxResult.Yes)
                    saveAllFile(false, true);
            }
            return true;
        }

        private string filenameXML = "";
        private string filenameXSD_DTD = "";

        /// <summary>
        /// Starts as the process working directory until a file name is assigned.
        /// </summary>
        private string actualDirectory = Environment.CurrentDirectory;
        private string editXMLText = "";
        private string editXSDText = "";
    }
}
