/*
 * Wraps a TextBox in a DockPanel. In editor mode it edits the XML or XSD text of the shared
 * CModell; when bEditor is false it only shows read-only text. In editor mode the instance
 * observes the model, adds a status bar with row, column and file labels, forwards every text
 * change to the model, and reloads its file on update. Search options and a scan position are kept
 * in fields, so searchText starts a search and searchAgain continues it through findNext. Three
 * formatters rewrite the whole text in place: two line-based indenters and one that re-serializes
 * the XML through XmlReader and XmlWriter.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.TextFormatting;
using System.Windows.Controls;
using System.Windows.Input;
using System.IO;
using System.Text;
using System.Xml;
using System;
using XMLVerify;
using System.Linq;

namespace XMLVerify
{
    class MyTextBox : DockPanel, IView
    {
        private TextBox editor;
        private WrapPanel wrapPanel;
        private Label lRowNr, lColumnNr, lDatei;
        /// <summary>
        /// active is set to id while the editor has focus and back to 0 when focus is lost;
        /// isActive compares the two.
        /// </summary>
        private int active, id;
        private bool bEditor;
        private bool modified;
        private string search = "";
        private bool ignoreCase;
        private bool wholeWord;
        private bool searchBackward;
        /// <summary>
        /// Index where findNext starts scanning. A hit moves it one step from the hit start; a miss
        /// resets it to the start or end of the text.
        /// </summary>
        private int position;
        private bool isXMLEditor;
        SolidColorBrush foreground = Brushes.White;
        SolidColorBrush background = Brushes.Black;

        CModell modell;

        public SolidColorBrush ForegroundColor
        {
            set {
                foreground = value;
                Basis.ErrorMsg("forground", "");
                editor.Foreground = foreground;
            }
        }

        public SolidColorBrush BackgroundColor
        {
            set {
                background = value;
                editor.Background = background;
            }
        }

        public string Search
        {
            // Resetting position makes the next searchAgain scan from index 0.
            set { search = value; position = 0; }
        }

        public bool IgnoreCase
        {
            set { ignoreCase = value; position = 0; }
        }

        public bool isActive()
        {
            // With an id of 0 this is also true before any focus, since active starts at 0.
            return active == id;
        }

        public bool Modified
        {
            get { return modified; }
            set { modified = value; }
        }

        public bool WordWrap
        {
            get { return editor.TextWrapping == TextWrapping.Wrap; }
            set { if (value) editor.TextWrapping = TextWrapping.Wrap; else editor.TextWrapping = TextWrapping.NoWrap; }
        }

        public string Text
        {
            get { return editor.Text; }
            set { editor.Text = value; }
        }

        public void setFontsize(int size)
        {
            editor.FontSize = size;
            // The labels exist only in editor mode.
            if (bEditor)
            {
                lRowNr.FontSize = size;
                lColumnNr.FontSize = size;
                lDatei.FontSize = size;
            }        
        }

        public MyTextBox(int id, bool bEditor, bool isXMLEditor)
        {
            this.bEditor = bEditor;
            // loadFile uses modell and lDatei, which exist only in editor mode, so update and
            // loadFile require bEditor to be true.
            if(bEditor)
                modell = CModell.getInstance();
            else
                modell = null;

            LastChildFill = true;

            this.HorizontalAlignment = HorizontalAlignment.Stretch;
            this.VerticalAlignment = VerticalAlignment.Stretch;
            editor = new TextBox();
            editor.TextWrapping = TextWrapping.Wrap;
            editor.AcceptsReturn = true;
            editor.AcceptsTab = true;
            editor.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;
            editor.VerticalScrollBarVisibility = ScrollBarVisibility.Visible;
            editor.IsReadOnly = !bEditor;

            if (bEditor)
            {
                modell.addObserver(this);
                this.isXMLEditor = isXMLEditor;
                wrapPanel = new WrapPanel();
                lRowNr = new Label();
                lRowNr.Content = "Zeilennr: ";
                lDatei = new Label();
                lDatei.Content = "File: ";
                lColumnNr = new Label();
                lColumnNr.Content = "Column: ";
                lRowNr.FontSize = 12;
                lColumnNr.FontSize = 12;
                lDatei.FontSize = 12;
                lRowNr.Margin = new Thickness(0,0,10,0);
                lColumnNr.Margin = new Thickness(0, 0, 10, 0);
                wrapPanel.HorizontalAlignment = HorizontalAlignment.Stretch;
                wrapPanel.Children.Add(lRowNr);
                wrapPanel.Children.Add(lColumnNr);
                wrapPanel.Children.Add(lDatei);
                // The status bar is added before the editor, so the editor is the last child of
                // wp1. With LastChildFill it then takes all the space above the bar.
                DockPanel wp1 = new DockPanel();
                wp1.LastChildFill = true;
                DockPanel.SetDock(wrapPanel, Dock.Bottom);
                DockPanel.SetDock(editor, Dock.Top);
                wp1.Children.Add(wrapPanel);
                wp1.Children.Add(editor);
                this.Children.Add(wp1);
            }
            else
            {
                this.Children.Add(editor);
            }
            
            this.id = id;

            editor.FontSize = 12;
            editor.FontFamily = new FontFamily("Courier New");
            editor.MaxLength = 327670;

            editor.LostFocus += new System.Windows.RoutedEventHandler(editor_LostFocus);
            editor.GotFocus += new System.Windows.RoutedEventHandler(editor_GotFocus);
            editor.TextChanged += new System.Windows.Controls.TextChangedEventHandler(editor_TextChanged);
            editor.KeyDown += new System.Windows.Input.KeyEventHandler(editor_KeyDown);
            editor.PreviewKeyDown += new System.Windows.Input.KeyEventHandler(editor_PreviewKeyDown);
            // Runs last, so the labels created above already exist and get the stored colors.
            setColors();
        }

        public void setColors()
        {
            SingVar sing = SingVar.getInstance();
            // Each component is cast to byte. In the default unchecked context a value above 255
            // keeps only its low 8 bits, so 256 becomes 0.
            editor.Foreground = new SolidColorBrush(Color.FromRgb((byte)sing.FontcolorRed, (byte)sing.FontcolorGreen, (byte)sing.FontcolorBlue));
            editor.Background = new SolidColorBrush(Color.FromRgb((byte)sing.BGcolorRed, (byte)sing.BGcolorGreen, (byte)sing.BGcolorBlue));
            // wrapPanel and the labels are null outside editor mode, hence the null checks.
            if (wrapPanel != null)
            {
                wrapPanel.Background = new SolidColorBrush(Color.FromRgb((byte)sing.BGcolorRed, (byte)sing.BGcolorGreen, (byte)sing.BGcolorBlue));
            }

            if (lRowNr != null)
            {
                lRowNr.Foreground = new SolidColorBrush(Color.FromRgb((byte)sing.FontcolorRed, (byte)sing.FontcolorGreen, (byte)sing.FontcolorBlue));
                lRowNr.Background = new SolidColorBrush(Color.FromRgb((byte)sing.BGcolorRed, (byte)sing.BGcolorGreen, (byte)sing.BGcolorBlue));
            }

            if (lColumnNr != null)
            {
                lColumnNr.Foreground = new SolidColorBrush(Color.FromRgb((byte)sing.FontcolorRed, (byte)sing.FontcolorGreen, (byte)sing.FontcolorBlue));
                lColumnNr.Background = new SolidColorBrush(Color.FromRgb((byte)sing.BGcolorRed, (byte)sing.BGcolorGreen, (byte)sing.BGcolorBlue));
            }

            if (lDatei != null)
            {
                lDatei.Foreground = new SolidColorBrush(Color.FromRgb((byte)sing.FontcolorRed, (byte)sing.FontcolorGreen, (byte)sing.FontcolorBlue));
                lDatei.Background = new SolidColorBrush(Color.FromRgb((byte)sing.BGcolorRed, (byte)sing.BGcolorGreen, (byte)sing.BGcolorBlue));
            }
        }

        public void ClearUndo()
        {
            editor.IsUndoEnabled = false; // clears the undo history, the text stays
            editor.IsUndoEnabled = true;
        }

         protected void editor_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // The key is caught in the preview phase and marked handled, so the TextBox does not
            // also insert its own tab character, even though AcceptsTab is set. The two spaces go
            // in at the caret and any selection is left as it is. Reassigning Text raises
            // TextChanged, just as typing does.
            if (e.Key == Key.Tab)
            {
                int numberOfSpaces = 2;
                string spaces = new string(' ', numberOfSpaces);
                int pos = editor.CaretIndex;
                editor.Text = editor.Text.Insert(pos, spaces);
                // Reassigning Text does not keep the caret, so it is put back after the inserted
                // spaces.
                editor.CaretIndex = pos + numberOfSpaces;
                e.Handled = true;
            }
        }

        public void setLineNummer()
        {
            int pos = editor.CaretIndex;
            // Line and column are both 1-based. Example: with the caret at index 7 and the second
            // line starting at index 5, the labels read "Zl: 2" and "Sp: 3".
            int linenr = editor.GetLineIndexFromCharacterIndex(pos) + 1;
            int lineStart = editor.GetCharacterIndexFromLineIndex(linenr - 1);
            lRowNr.Content = "Zl: " + linenr.ToString();
            int colnr = editor.SelectionStart - lineStart + 1;
            lColumnNr.Content = "Sp: " + colnr.ToString();
        }

        private void editor_KeyDown(object sender, KeyEventArgs e)
        {
        }

        // Lost Focus
        private void editor_LostFocus(object sender, RoutedEventArgs e)
        {
            // Resets only while active still holds this id.
            if (active == id) active = 0;
        }

        // Gotten Focus
        private void editor_GotFocus(object sender, RoutedEventArgs e)
        {
            active = id;
        }


        private void editor_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Runs for every change, including the Text assignments in loadFile, the Tab handler
            // and the formatters, so the model always holds the current editor text.
            if (bEditor)
            {
                modified = true;
                if (isXMLEditor)
                    modell.EditXMLText = editor.Text;
                else
                    modell.EditXSDText = editor.Text;
            }
        }

        public void update()
        {
            loadFile();
        }

        public void redoClick()
        {
            editor.Redo();
        }

        public void undoClick()
        {
            editor.Undo();
        }

        public void loadFile()
        {
            if (isXMLEditor)
            {
                modell.loadFileXML();
                // A WPF Label treats a single underscore as an access-key marker, so each
                // underscore is doubled to show it literally.
                lDatei.Content = Basis.getFilename(modell.FilenameXML).Replace("_", "__");
                editor.Text = modell.EditXMLText;
                // Cleared after the Text assignment, whose TextChanged handler has already written
                // the loaded text back into the model.
                modell.XMLModified = false;
            }
            else
            {
                modell.loadFileXSD();
                lDatei.Content = Basis.getFilename(modell.FilenameXSD).Replace("_", "__");
                editor.Text = modell.EditXSDText;
                modell.XSDModified = false;
            }

        }

        public void Copy()
        {
            editor.Copy();
        }

        public void Cut()
        {
            editor.Cut();
        }

        public void Paste()
        {
            editor.Paste();
        }

        public void SelectAll()
        {
            editor.SelectAll();
        }

        public void searchText(string search, bool ignoreCase, bool wholeWord, bool searchBackward)
        {
            this.search = search;
            this.ignoreCase = ignoreCase;
            this.wholeWord = wholeWord;
            this.searchBackward = searchBackward;
            // A backward search starts at the end of the text and a forward one at the start, so a
            // new search covers the whole text.
            position = searchBackward ? editor.Text.Length : 0;
            int pos = findNext();

            if (pos >= 0)
            {
                editor.Select(pos, search.Length);
                editor.SelectionStart = pos;
            }
            else
                MessageBox.Show("Die Suche war nicht erfolgreich.\r\nSuchwert: " + search, "Suchen", MessageBoxButton.OK, MessageBoxImage.Warning);

        }

        public void searchAgain()
        {
            // Continues from the position left by the last hit, using the stored options. A miss
            // shows no message but resets position, so the next call wraps around.
            int pos = findNext();

            if (pos >= 0)
            {
                editor.Select(pos, search.Length);
                editor.SelectionStart = pos;
            }
        }

        // next hit from position on, forward or backward; after the last hit it starts again
        private int findNext()
        {
            string text = editor.Text;
            StringComparison comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            int step = searchBackward ? -1 : 1;
            // A backward scan starts no later than the last index where the search string still
            // fits. Trace: searching "ab" forward in "abab" hits 0 and then 2, setting position to
            // 1 and then 3. The next call fails at 3, returns -1 and resets position to 0.
            // Backward from 4 the hits are 2 and then 0. A search string longer than the text
            // never enters the loop.
            int pos = searchBackward ? Math.Min(position, text.Length - search.Length) : position;
            for (; pos >= 0 && pos + search.Length <= text.Length; pos += step)
            {
                if (string.Compare(text, pos, search, 0, search.Length, comparison) == 0
                    && (!wholeWord || (!isWordChar(text, pos - 1) && !isWordChar(text, pos + search.Length))))
                {
                    // Stepping one index from the hit start, not past its end, lets overlapping
                    // hits be found.
                    position = pos + step;
                    return pos;
                }
            }
            position = searchBackward ? text.Length : 0;
            return -1;
        }

        private bool isWordChar(string text, int index)
        {
            // Indexes outside the text count as non-word, so the start and end of the text act as
            // word boundaries.
            return index >= 0 && index < text.Length && (char.IsLetterOrDigit(text[index]) || text[index] == '_');
        }
        
        /// <summary>
        /// Indents using only the first "&lt;" and the first "&lt;/" on each line. An opening line
        /// raises the level before it is written, and lowers it again if it also closes or
        /// self-closes. A line that starts with a closing tag is written at the current level and
        /// lowers it afterwards. Example: "&lt;a&gt;", "&lt;b/&gt;", "&lt;/a&gt;" get one, two and
        /// one indent units, so each closing tag lines up with its opening tag.
        /// </summary>
        public void prettyPrintXML()
        {
            StringBuilder sb = new StringBuilder();
            int tableindex = 0;
            var lines = Basis.getLines(editor.Text);
            int maxLines = lines.Length;
            string line;
            int posS, posE;

            for (int i = 0; i < maxLines; i++)
            {
                line = lines[i];
                posS = line.IndexOf("<?");
                if (posS >= 0)
                {
                    // Declarations and processing instructions are written trimmed and unindented,
                    // and they leave the level unchanged.
                    sb.AppendLine(line.Trim());
                    continue;
                }

                if (line.IndexOf("<") < 0 && line.IndexOf("</") < 0)
                {
                    // Lines without a tag, such as text or blank lines, are kept as they are.
                    sb.AppendLine(line);
                    continue;
                }

                posS = line.IndexOf("<");
                posE = line.IndexOf("</");
                // Equal indexes here mean the first tag on the line is a closing tag.
                if (posS == posE)
                {
                    sb.AppendLine(getTabs(tableindex) + line.Trim());
                    tableindex--;
                }
                else
                {
                    if (posS >= 0)
                    {
                        tableindex++;
                        sb.AppendLine(getTabs(tableindex) + line.Trim());
                        if (posE >= 0 || line.IndexOf("/>") >= 0)
                            tableindex--;
                    }
                }
            }
            editor.Text = sb.ToString();
            modified = true;
        }


        /// <summary>
        /// Re-serializes the text with XmlWriter indentation, using the indent unit chosen by
        /// FormatTab. Only elements, text, processing instructions, the declaration, comments and
        /// end tags are copied. Whitespace is dropped so the writer can indent anew, and CDATA,
        /// doctype and all other node types are left out. Text that is not well-formed makes the
        /// reader throw XmlException before editor.Text is replaced.
        /// </summary>
        public void prettyPrintXML2()
        {
            StringBuilder sb = new StringBuilder();
            string formatstring;

            if (SingVar.getInstance().FormatTab)
                formatstring = "\t";
            else
                formatstring = "  ";

            using (XmlReader reader = XmlReader.Create(new StringReader(editor.Text)))
            {
                XmlWriterSettings wSettings = new XmlWriterSettings();
                wSettings.Indent = true;
                wSettings.IndentChars = formatstring;
                using (XmlWriter writer = XmlWriter.Create(sb, wSettings))
                {
                    while (reader.Read())
                    {
                        switch (reader.NodeType)
                        {
                            case XmlNodeType.Element:
                                writer.WriteStartElement(reader.Prefix, reader.LocalName, reader.NamespaceURI);
                                writer.WriteAttributes(reader, true);
                                // The reader reports no EndElement for an empty element, so it is
                                // closed here and written self-closing.
                                if (reader.IsEmptyElement)
                                    writer.WriteEndElement();
                                break;
                            case XmlNodeType.Text:
                                writer.WriteString(reader.Value);
                                break;
                            case XmlNodeType.ProcessingInstruction:
                            case XmlNodeType.XmlDeclaration:
                                writer.WriteProcessingInstruction(reader.Name, reader.Value);
                                break;
                            case XmlNodeType.Comment:
                                writer.WriteComment(reader.Value);
                                break;
                            case XmlNodeType.EndElement:
                                // WriteFullEndElement writes an explicit end tag even for an
                                // element with nothing between its tags.
                                writer.WriteFullEndElement();
                                break;
                        }
                    }
                }
            }

            // Read after both using blocks have disposed the writer, so all of its buffered output
            // is in sb.
            editor.Text = sb.ToString();
            modified = true;
        }

        /// <summary>
        /// Repeats a tab or two spaces tablength times. Zero or a negative length gives an empty
        /// string, and 3 with FormatTab off gives six spaces.
        /// </summary>
        private string getTabs(int tablength)
        {
            string formatstring;
            if (SingVar.getInstance().FormatTab)
                formatstring = "\t";
            else
                formatstring = "  ";
            
            string tabstring = "";
            for (int i = 0; i < tablength; i++)
                tabstring += formatstring;
            return tabstring;
        }

        /// <summary>
        /// Indents schemas whose tags use the xsd prefix. A line whose first tag is a closing tag
        /// lowers the level before it is written. Any other tag line is written at the current
        /// level and raises it unless it contains "/&gt;". Lines without "&lt;" are not written at
        /// all, so the only blank lines in the output are the ones added here. Example:
        /// "&lt;xsd:schema&gt;" is written at 0 and raises the level to 1, "&lt;xsd:element
        /// name="a"/&gt;" stays at 1, and "&lt;/xsd:schema&gt;" drops back to 0 after an empty
        /// line.
        /// </summary>
        public void prettyPrintXSD()
        {
            StringBuilder sb = new StringBuilder();
            int tableindex = 0;
            var lines = Basis.getLines(editor.Text);
            int maxLines = lines.Length;
            string line;
            int posS, posE;

            for (int i = 0; i < maxLines; i++)
            {
                line = lines[i];
                if (line.IndexOf("<?") >= 0)
                {
                    sb.AppendLine(line.Trim());
                    continue;
                }

                if (line.IndexOf("</") >= 0)
                {
                    if (line.IndexOf("</") == line.IndexOf("<")) // no opening tag before it on this line
                        tableindex--;
                    // An empty line sets the closing schema tag apart.
                    if (line.IndexOf("</xsd:schema>") >= 0)
                        sb.AppendLine("");
                    sb.AppendLine(getTabs(tableindex) + line.Trim());
                    continue;
                }

                posS = line.IndexOf("<");
                posE = line.IndexOf("/>");
                if (posS >= 0)
                {
                    if (line.IndexOf("<xsd:complexType") >= 0 || line.IndexOf("<xsd:simpleType") >= 0)
                    {
                        // if the previous Line not <xsd:element then insert empty line
                        if (i > 0 && lines[i - 1].IndexOf("<xsd:element") < 0)
                            sb.AppendLine();
                    }
                    sb.AppendLine(getTabs(tableindex) + line.Trim());
                    if (posE < 0)
                        tableindex++;
                }
            }
            // Assigning Text raises TextChanged, which in editor mode forwards the formatted text
            // to the model.
            editor.Text = sb.ToString();
            modified = true;
        }
    }
}
