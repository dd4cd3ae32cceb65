/*
 * Declares the routed commands that the main window's menus and toolbar refer to. Each is a
 * RoutedUICommand: the first argument is the text shown in the interface, the second is its Name
 * (kept equal to the field name), and the owner type is this class. The commands carry no
 * behaviour and no key gestures of their own. A command only does something where a CommandBinding
 * for it is found on the route from the focused element upward, and that binding's CanExecute
 * handler decides whether the menu items and buttons that use it are enabled.
 */
using System.Windows.Input;

namespace XMLVerify
{
    /// <summary>
    /// Befehle der Menüs und der Toolbar des Hauptfensters
    /// </summary>
    public static class MyCommands
    {
        /// <summary>
        /// Being static readonly, each command is created once per process and shared by every
        /// window, so all bindings and command sources refer to the same object.
        /// </summary>
        public static readonly RoutedUICommand Openfile = new RoutedUICommand("Öffnen", "Openfile", typeof(MyCommands));
        public static readonly RoutedUICommand Savefile = new RoutedUICommand("Speichern", "Savefile", typeof(MyCommands));
        public static readonly RoutedUICommand SaveAsfile = new RoutedUICommand("Speichern unter", "SaveAsfile", typeof(MyCommands));
        public static readonly RoutedUICommand Newfile = new RoutedUICommand("Neu", "Newfile", typeof(MyCommands));
        public static readonly RoutedUICommand NewInstanz = new RoutedUICommand("Neue Instanz", "NewInstanz", typeof(MyCommands));
        /// <summary>
        /// Close, Undo, Copy, Cut and Paste are objects separate from the ApplicationCommands of
        /// the same names. The built-in text box handling of those library commands therefore does
        /// not run for these, and they need their own bindings.
        /// </summary>
        public static readonly RoutedUICommand Close = new RoutedUICommand("Beenden", "Close", typeof(MyCommands));
        public static readonly RoutedUICommand Undo = new RoutedUICommand("Rückgängig", "Undo", typeof(MyCommands));
        public static readonly RoutedUICommand Redo = new RoutedUICommand("Wiederholen", "Redo", typeof(MyCommands));
        public static readonly RoutedUICommand Copy = new RoutedUICommand("Kopieren", "Copy", typeof(MyCommands));
        public static readonly RoutedUICommand Cut = new RoutedUICommand("Ausschneiden", "Cut", typeof(MyCommands));
        public static readonly RoutedUICommand Paste = new RoutedUICommand("Einfügen", "Paste", typeof(MyCommands));
        public static readonly RoutedUICommand Selectall = new RoutedUICommand("Alles markieren", "Selectall", typeof(MyCommands));
        public static readonly RoutedUICommand Search = new RoutedUICommand("Suchen", "Search", typeof(MyCommands));
        public static readonly RoutedUICommand SearchAgain = new RoutedUICommand("Weitersuchen", "SearchAgain", typeof(MyCommands));
        public static readonly RoutedUICommand Editor2Notepad = new RoutedUICommand("Editor nach Notepad", "Editor2Notepad", typeof(MyCommands));
        public static readonly RoutedUICommand FormatXML = new RoutedUICommand("XML formatieren", "FormatXML", typeof(MyCommands));
        public static readonly RoutedUICommand FormatXSD = new RoutedUICommand("XSD formatieren", "FormatXSD", typeof(MyCommands));
        public static readonly RoutedUICommand FormatXMLXSD = new RoutedUICommand("XML und XSD formatieren", "FormatXMLXSD", typeof(MyCommands));
        public static readonly RoutedUICommand Wordwrap = new RoutedUICommand("Zeilenumbruch", "Wordwrap", typeof(MyCommands));
        public static readonly RoutedUICommand StandardProfi = new RoutedUICommand("Profi", "StandardProfi", typeof(MyCommands));
        public static readonly RoutedUICommand Validation = new RoutedUICommand("Validieren", "Validation", typeof(MyCommands));
        public static readonly RoutedUICommand ValidationXML = new RoutedUICommand("XML validieren", "ValidationXML", typeof(MyCommands));
        public static readonly RoutedUICommand ValidationXSD = new RoutedUICommand("XSD validieren", "ValidationXSD", typeof(MyCommands));
        public static readonly RoutedUICommand Optionen = new RoutedUICommand("Einstellungen", "Optionen", typeof(MyCommands));
        public static readonly RoutedUICommand ProgInfo = new RoutedUICommand("Programminfo", "ProgInfo", typeof(MyCommands));
    }
}
