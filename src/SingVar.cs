/*
 * Keeps the editor's user settings and a list of recently used files in one shared object backed
 * by the registry key in C_REG_ADR. The single instance is built during static initialization,
 * where the private constructor loads every setting and then rebuilds the file list from numbered
 * registry values. Each property setter stores the new value in its field and writes it back at
 * once, so no separate save call is needed. The static file-list methods share fileliste and keep
 * the registry count and numbered entries in step with it.
 */
using System.Windows;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;

namespace XMLVerify
{
    class SingVar
    {
        /// <summary>
        /// Registry path under which every value of this class is read and written.
        /// </summary>
        public static string C_REG_ADR = "SOFTWARE\\SOLTANIX\\XMLVerifier";
        public static string C_NONAME = "noname";

        /// <summary>
        /// Must be declared before instance: static initializers run in text order, and the
        /// constructor fills this list through readFilelist.
        /// </summary>
        public static List<string> fileliste = new List<string>();
        private int iTabLength = 2;
        private bool bWordWrap;
        private int iTop;
        private int iLeft;
        private int iWidth = 800;
        private int iHeight = 600;
        private bool bSetting;
        private bool bFormatTab = true;
        private int fontcolorRed;
        private int fontcolorGreen;
        private int fontcolorBlue;
        private int bgcolorRed = 255;
        private int bgcolorGreen = 255;
        private int bgcolorBlue = 255;

        /// <summary>
        /// Created eagerly when the class is first used; getInstance returns this same object on
        /// every call.
        /// </summary>
        private static SingVar instance = new SingVar();


        /// <summary>
        /// Reads countfiles, then the values file1 to fileN. Paths whose file no longer exists are
        /// dropped from memory but not from the registry.
        /// </summary>
        private static void readFilelist()
        {
            fileliste.Clear();
            int countfiles = Basis.ReadRegInt(C_REG_ADR, "countfiles");
            for (int i = 0; i < countfiles; i++)
            {
                string file = Basis.ReadRegString(C_REG_ADR, "file" + (i + 1));
                if (File.Exists(file))
                    fileliste.Add(file);
            }
        }

        /// <summary>
        /// Compares lower-cased paths, so a path that differs only in case counts as a duplicate
        /// and returns without touching the registry.
        /// </summary>
        public static void insertIntoFilelist(string filename)
        {
            foreach (var file in fileliste)
                if (file.ToLower().Equals(filename.ToLower()))
                    return;
            fileliste.Add(filename);
            writeFileliste2Registry();
        }

        /// <summary>
        /// Renumbers from 1 over existing files only. Example: for the list a, b, c with b deleted,
        /// it writes file1=a, file2=c and countfiles=2. Higher-numbered values left from earlier
        /// writes are not removed, but readFilelist ignores them because it stops at countfiles.
        /// </summary>
        public static void writeFileliste2Registry()
        {
            int erg = 0;
            //wieviel vorhandenen Files gibt es?
            foreach (var file in fileliste)
            {
                if (File.Exists(file))
                {
                    erg++;
                    // register eintrag write
                    Basis.WriteRegString(C_REG_ADR, "file" + erg, file);
                }
            }
            Basis.WriteRegInt(C_REG_ADR, "countfiles", erg);
        }


        public bool Setting
        {
            get { return bSetting; }
            set { bSetting  = value; Basis.WriteRegBool(C_REG_ADR, "bSetting", bSetting); }
        }

        public bool FormatTab
        {
            get { return bFormatTab; }
            set { bFormatTab = value; Basis.WriteRegBool(C_REG_ADR, "bFormatTab", bFormatTab); }
        }

        public int TabLength
        {
            get { return iTabLength; }
            set { iTabLength = value; Basis.WriteRegInt(C_REG_ADR, "iTabLength", iTabLength); }
        }

        public bool WordWrap
        {
            get { return bWordWrap; }
            set { bWordWrap = value; Basis.WriteRegBool(C_REG_ADR, "bWordWrap", bWordWrap); }
        }

        public int Top
        {
            get { return iTop; }
            set { iTop = value; Basis.WriteRegInt(C_REG_ADR, "iTop", iTop); }
        }

        public int Left
        {
            get { return iLeft; }
            set { iLeft = value; Basis.WriteRegInt(C_REG_ADR, "iLeft", iLeft); }
        }

        public int Width
        {
            get { return iWidth; }
            set { iWidth = value; Basis.WriteRegInt(C_REG_ADR, "iWidth", iWidth); }
        }

        public int Height
        {
            get { return iHeight; }
            set { iHeight = value; Basis.WriteRegInt(C_REG_ADR, "iHeight", iHeight); }
        }

        public int FontcolorRed
        {
            get { return fontcolorRed; }
            // Also sets isSetFontColor so the constructor loads the stored font colour next time;
            // until then the constructor keeps 0,0,0.
            set { fontcolorRed = value; Basis.WriteRegInt(C_REG_ADR, "fontcolorRed", fontcolorRed);
                Basis.WriteRegBool(C_REG_ADR, "isSetFontColor", true);}
        }

        public int FontcolorGreen
        {
            get { return fontcolorGreen; }
            set { fontcolorGreen = value; Basis.WriteRegInt(C_REG_ADR, "fontcolorGreen", fontcolorGreen);
                Basis.WriteRegBool(C_REG_ADR, "isSetFontColor", true);}
        }

        public int FontcolorBlue
        {
            get { return fontcolorBlue; }
            set { fontcolorBlue = value; Basis.WriteRegInt(C_REG_ADR, "fontcolorBlue", fontcolorBlue);
                Basis.WriteRegBool(C_REG_ADR, "isSetFontColor", true); }
        }

        public int BGcolorRed
        {
            get { return bgcolorRed; }
            set {
                // Same pattern with isSetBGColor; without that flag the constructor keeps the
                // initial 255,255,255.
                bgcolorRed = value; Basis.WriteRegInt(C_REG_ADR, "bgcolorRed", bgcolorRed);
                Basis.WriteRegBool(C_REG_ADR, "isSetBGColor", true);
            }
        }

        public int BGcolorGreen
        {
            get { return bgcolorGreen; }
            set {
                bgcolorGreen = value; Basis.WriteRegInt(C_REG_ADR, "bgcolorGreen", bgcolorGreen);
                Basis.WriteRegBool(C_REG_ADR, "isSetBGColor", true);
            }
        }

        public int BGcolorBlue
        {
            get { return bgcolorBlue; }
            set {
                bgcolorBlue = value; Basis.WriteRegInt(C_REG_ADR, "bgcolorBlue", bgcolorBlue);
                Basis.WriteRegBool(C_REG_ADR, "isSetBGColor", true);
            }
        }

        public static SingVar getInstance()
        {
            return instance;
        }

        /// <summary>
        /// Runs once from the static initializer. Values read here replace the field initializers,
        /// except for the colour fields when their flag is unset.
        /// </summary>
        private SingVar()
        {
            iTabLength = Basis.ReadRegInt(C_REG_ADR, "iTabLength");
            // Any stored value below 5 is raised to 5, so the initial 2 never survives; the raised
            // value is not written back.
            if (iTabLength < 5)
                iTabLength = 5;

            bWordWrap = Basis.ReadRegBool(C_REG_ADR, "bWordWrap");
            bFormatTab = Basis.ReadRegBool(C_REG_ADR, "bFormatTab");

            bSetting = Basis.ReadRegBool(C_REG_ADR, "bSetting");
            iTop = Basis.ReadRegInt(C_REG_ADR, "iTop");
            iLeft = Basis.ReadRegInt(C_REG_ADR, "iLeft");
            iWidth = Basis.ReadRegInt(C_REG_ADR, "iWidth");
            iHeight = Basis.ReadRegInt(C_REG_ADR, "iHeight");

            if (Basis.ReadRegBool(C_REG_ADR, "isSetFontColor"))
            {
                fontcolorRed = Basis.ReadRegInt(C_REG_ADR, "fontcolorRed");
                fontcolorGreen = Basis.ReadRegInt(C_REG_ADR, "fontcolorGreen");
                fontcolorBlue = Basis.ReadRegInt(C_REG_ADR, "fontcolorBlue");
            }

            if (Basis.ReadRegBool(C_REG_ADR, "isSetBGColor"))
            {
                bgcolorRed = Basis.ReadRegInt(C_REG_ADR, "bgcolorRed");
                bgcolorGreen = Basis.ReadRegInt(C_REG_ADR, "bgcolorGreen");
                bgcolorBlue = Basis.ReadRegInt(C_REG_ADR, "bgcolorBlue");
            }

            readFilelist();
        }
    }
}
