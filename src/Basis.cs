/*
 * Static helpers for the rest of the program: splitting and changing file names through
 * System.IO.Path, breaking text into lines, checking names against character rules, showing WPF
 * message boxes, and reading or writing values under HKEY_CURRENT_USER. The methods share no state
 * and can be called in any order. The registry readers give 0, an empty string or false when the
 * key or value does not exist. Booleans are stored as the integers 1 and 0.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using Microsoft.Win32;

namespace XMLVerify
{
    /// <summary>
    /// Hilfsmethoden: Dateinamen, Zeilen, Namensregeln, Meldungen und Registry
    /// </summary>
    static class Basis
    {
        /** - - - - - - - - - - - - - - - - - - - - Dateinamen - - - - - - - - - - - - - - - - - - - - */

        public static string getFilenameExt(string filename)
        {
            // Returns the extension without its dot, e.g. "a.xml" gives "xml"; a name with no
            // extension gives "".
            return Path.GetExtension(filename).TrimStart('.');
        }

        public static string getFilename(string path)
        {
            return Path.GetFileName(path);
        }

        public static string getPath(string filename)
        {
            return Path.GetDirectoryName(filename);
        }

        public static string changeFilenameExt(string filename, string ext)
        {
            return Path.ChangeExtension(filename, ext);
        }

        public static void splitFilename(string filename, out string path, out string name)
        {
            name = Path.GetFileName(filename);
            // Path keeps its trailing separator: "C:\d\a.xml" gives path "C:\d\" and name "a.xml";
            // if filename ends in a separator, name is "" and path is the whole string.
            path = filename.Substring(0, filename.Length - name.Length); // with separator
        }

        public static string getLastPath(string path)
        {
            // Gives the innermost folder holding the file, e.g. "C:\d\e\a.xml" gives "e".
            return Path.GetFileName(Path.GetDirectoryName(path));
        }

        public static string getTempFile()
        {
            return Path.GetTempFileName();
        }

        /** - - - - - - - - - - - - - - - - - - - - - - Text - - - - - - - - - - - - - - - - - - - - - - */

        public static string[] getLines(string text)
        {
            // "\r\n" is listed first so CRLF counts as one break; empty entries are kept so
            // indexes match line numbers, and a lone "\r" does not split.
            return text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
        }

        public static string getLine(int lineNumber, string text) // lineNumber from 1, as XmlException
        {
            string[] lines = getLines(text);
            if (lineNumber < 1 || lineNumber > lines.Length)
                return "";
            return lines[lineNumber - 1];
        }

        /** - - - - - - - - - - - - - - - - - - - - Namensregeln - - - - - - - - - - - - - - - - - - - - */

        public static bool CheckEntity(string name)
        {
            // Empty fails; char.IsLetter also accepts non-ASCII letters.
            return name.Length > 0 && char.IsLetter(name[0]) && name.All(c => char.IsLetterOrDigit(c) || c == '_');
        }

        public static bool CheckDateinamen(string name)
        {
            // Backslash and colon are not in the rejected set, so a full path with drive and
            // folders passes.
            return name.Length > 0 && name.IndexOfAny("/*?\"<>|".ToCharArray()) < 0 && !name.Any(char.IsControl);
        }

        /** - - - - - - - - - - - - - - - - - - - - - Meldungen - - - - - - - - - - - - - - - - - - - - - */

        public static MessageBoxResult readYesNoCancel(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
        }

        public static void ErrorMsg(string text, string caption)
        {
            MessageBox.Show(text, caption, MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /** - - - - - - - - - - - - - - - Registry unter HKEY_CURRENT_USER\key - - - - - - - - - - - - - - - */

        public static int ReadRegInt(string key, string name)
        {
            // A missing value yields the default 0; a missing key makes GetValue return null,
            // which Convert turns into 0.
            return Convert.ToInt32(Registry.GetValue(@"HKEY_CURRENT_USER\" + key, name, 0));
        }

        public static void WriteRegInt(string key, string name, int value)
        {
            Registry.SetValue(@"HKEY_CURRENT_USER\" + key, name, value);
        }

        public static string ReadRegString(string key, string name)
        {
            return Convert.ToString(Registry.GetValue(@"HKEY_CURRENT_USER\" + key, name, ""));
        }

        public static void WriteRegString(string key, string name, string value)
        {
            Registry.SetValue(@"HKEY_CURRENT_USER\" + key, name, value);
        }

        public static bool ReadRegBool(string key, string name)
        {
            // Any nonzero stored number reads as true.
            return Convert.ToBoolean(Registry.GetValue(@"HKEY_CURRENT_USER\" + key, name, 0));
        }

        public static void WriteRegBool(string key, string name, bool value)
        {
            // Written as the integer 1 or 0 so that ReadRegBool can convert it back.
            Registry.SetValue(@"HKEY_CURRENT_USER\" + key, name, value ? 1 : 0);
        }
    }
}
