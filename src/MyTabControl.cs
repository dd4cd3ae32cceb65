/*
 * Shows a file list and a tree of the current XML document on two tabs at the bottom, and rebuilds
 * the tree whenever the shared CModell singleton calls update. The public insertNodes gets the XML
 * and XSD file names from the model. It loads the XML file only when both files exist and the XML
 * name ends in "xml", then passes the document element to the recursive insertNodes. That method
 * adds one tree item per child node and colors it by nesting depth. The depth field and the brush
 * palette are shared by the two methods.
 */
using System.Windows.Controls;
using System.IO;
using System.Xml;
using System.Windows.Media;

namespace XMLVerify
{
    public class MyTabControl : System.Windows.Controls.TabControl, IView
    {
        /// <summary>
        /// Palette indexed by nesting depth. It is built on the first rebuild that finds both
        /// files, so it stays null until then.
        /// </summary>
        private Brush[] colors;
        private TreeView tree;
        private MyFileList filelist;
        private TabItem tabPage1, tabPage2;
        /// <summary>
        /// Current recursion level of the private insertNodes. It goes up on entry and down on
        /// exit, so it always matches the level of the items being added.
        /// </summary>
        private int depth;

        public void setFontsize(int size)
        {
            tree.FontSize = size;
            filelist.setFontsize(size);
            FontSize = size;
            tabPage1.FontSize = size;
            tabPage2.FontSize = size; 
        }

        public MyTabControl()
        {
            CModell modell = CModell.getInstance();
            modell.addObserver(this);

            TabStripPlacement = Dock.Bottom;
            tree = new TreeView();
            filelist = new MyFileList();
            tabPage1 = new TabItem();
            tabPage2 = new TabItem();
            tabPage1.Header = "File-List";
            tabPage2.Header = "XML-Tree";
            tabPage1.Content = filelist;
            tabPage2.Content = tree;
            Items.Add(tabPage1);
            Items.Add(tabPage2);
        }

        /// <summary>
        /// Header and Tag carry the same string. The new item is returned so the caller can style
        /// it and recurse into it.
        /// </summary>
        TreeViewItem addNode(TreeViewItem parent, string element)
        {
            TreeViewItem thisItem = new TreeViewItem();
            thisItem.Header = element;
            thisItem.Tag = element;
            parent.Items.Add(thisItem);
            return thisItem;
        }

        /// <summary>
        /// A node with children shows its local name; any other node shows its InnerText in yellow
        /// on blue, so a text node appears under its element. Attributes are not ChildNodes and
        /// never appear. Trace: depth is reset to 0, so children of the document element are added
        /// at depth 1 and get colors[1], and their children get colors[2]. From depth 20 on, the
        /// default foreground stays.
        /// </summary>
        private void insertNodes(TreeViewItem parent, XmlNode item)
        {
            depth++;
            TreeViewItem thisItem;
            foreach (XmlNode node in item.ChildNodes)
            {
                if (node.HasChildNodes)
                {
                    thisItem = addNode(parent, node.LocalName);
                    if (depth < colors.Length)
                        thisItem.Foreground = colors[depth];
                }
                else
                {
                    thisItem = addNode(parent, node.InnerText);
                    thisItem.Foreground = Brushes.Yellow;
                    thisItem.Background = Brushes.Blue;
                }

                insertNodes(thisItem, node);
            }
            depth--;
        }

        public void insertNodes()
        {
            // The tree is cleared first, so it stays empty when a file is missing or the name does
            // not end in "xml".
            tree.Items.Clear();
            CModell modell = CModell.getInstance();
            string filenameXML = modell.FilenameXML;
            string filenameXSD = modell.FilenameXSD;
            if (File.Exists(filenameXML) && File.Exists(filenameXSD))
            {
                if (colors == null)
                {
                    colors = new Brush[20];
                    colors[0] = Brushes.DarkOliveGreen;
                    colors[1] = Brushes.DarkTurquoise;
                    colors[2] = Brushes.DarkGoldenrod;
                    colors[3] = Brushes.BlueViolet;
                    colors[4] = Brushes.OldLace;
                    colors[5] = Brushes.Peru;
                    colors[6] = Brushes.RosyBrown;
                    colors[7] = Brushes.Tan;
                    colors[8] = Brushes.Yellow;
                    colors[9] = Brushes.LightSeaGreen;
                    colors[10] = Brushes.LightSkyBlue;
                    colors[11] = Brushes.Red;
                    colors[12] = Brushes.DarkBlue;
                    colors[13] = Brushes.Green;
                    colors[14] = Brushes.Linen;
                    colors[15] = Brushes.MediumTurquoise;
                    colors[16] = Brushes.Indigo;
                    colors[17] = Brushes.Turquoise;
                    colors[18] = Brushes.Wheat;
                    colors[19] = Brushes.Yellow;
                }
                if (filenameXML.ToLower().EndsWith("xml"))
                {
                    depth = 0;
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, external DTDs and entities that the file refers to are not
                    // fetched.
                    doc.XmlResolver = null;
                    doc.Load(filenameXML);
                    TreeViewItem parent = new TreeViewItem();
                    parent.Header = doc.DocumentElement.LocalName;
                    tree.Items.Add(parent);
                    parent.Foreground = Brushes.CornflowerBlue;
                    parent.Background = Brushes.LightYellow;
                    insertNodes(parent, doc.DocumentElement);
                    // Expanding after all items are added opens every level at once.
                    parent.ExpandSubtree();
                }
            }
        }

        public void update()
        {
            insertNodes();
        }
    }
}
