/*
 * Shows a WPF file browser for the model's current directory: a path label on top, a drive and
 * special-folder picker below, and a list of subfolders and `.xml` files. The constructor takes
 * its starting directory from the `CModell` singleton, builds the controls and fills the list,
 * then attaches the double-click and picker handlers. Navigation rewrites the `path` field and
 * rebuilds the whole list. Double-clicking an XML file stores its full path on the model and
 * notifies the model's observers.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Windows.Media;
using System.IO;


namespace XMLVerify
{
    public class MyFileList : DockPanel, IView
    {
        /// <summary>
        /// Builds the panel from the model's `ActualDirectory`. It must run before any handler,
        /// because every handler relies on `path`, `listbox`, `comboBox1` and `lPath` being set
        /// here.
        /// </summary>
        public MyFileList()
        {
            
            singvar = SingVar.getInstance();
            CModell modell = CModell.getInstance();
            path = modell.ActualDirectory;
            // `path` always ends in a backslash, because child paths are built by plain
            // concatenation such as `path + name`. Without the separator, `C:\data` plus `x.xml`
            // would become `C:\datax.xml`.
            if (!path.EndsWith(@"\"))
            {
                path += @"\";
            }
            // Registering means `notifyObservers` on the model calls `update` here as well. That
            // includes the notification this control itself raises after a file is picked.
            modell.addObserver(this);
            this.LastChildFill = true;
            this.HorizontalAlignment = HorizontalAlignment.Stretch;
            this.VerticalAlignment = VerticalAlignment.Stretch;

            lPath = new Label();
            lPath.Content = "Path";
            WrapPanel panel1 = new WrapPanel();
            panel1.HorizontalAlignment = HorizontalAlignment.Left;
            panel1.Children.Add(lPath);
            DockPanel.SetDock(panel1, Dock.Top);
            this.Children.Add(panel1);

           

            WrapPanel panel = new WrapPanel();
            comboBox1 = new ComboBox();
            insertLogicalDrives();
            Label lLaufwerk = new Label();
            lLaufwerk.Content = "Laufwerke:";
            panel.Children.Add(lLaufwerk);
            panel.Children.Add(comboBox1);
            // Both the picker row and the list dock to the bottom. The list is added later, so it
            // sits above the picker. Because it is the last child and `LastChildFill` is true, it
            // takes all the space left between the two rows.
            DockPanel.SetDock(panel, Dock.Bottom);
            this.Children.Add(panel);

            listbox = new ListBox();
            
            DockPanel.SetDock(listbox, Dock.Bottom);
            this.Children.Add(listbox);

            // The list is filled before the handlers are attached, so loading the first view
            // cannot trigger navigation.
            createFileList();
            listbox.MouseDoubleClick += new MouseButtonEventHandler(listbox_MouseDoubleClick);
            comboBox1.SelectionChanged += new SelectionChangedEventHandler(comboBox1_SelectionChanged);
        }

        public void setFontsize(int size)
        {
            listbox.FontSize = size;
            comboBox1.FontSize = size;
            lPath.FontSize = size;
        }

        delegate void showFilesInListViewCallback(string actualPath);

        /// <summary>
        /// `FileSystemWatcher` raises its events on a worker thread. `Dispatcher.Invoke` moves the
        /// rebuild onto the UI thread, where the `ListBox` items may be changed.
        /// </summary>
        private void FSW_Changed(object sender, FileSystemEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(new Action(() => { createFileList(); }));
        }

        /// <summary>
        /// Points the watcher at `actualPath`, watches every file name, and turns events on. An
        /// empty path leaves the watcher as it is.
        /// </summary>
        private void setFileWatcher(string actualPath)
        {
            if (actualPath.Length > 0)
            {
                fsw.Path = actualPath;
                fsw.Filter = "*.*";
                fsw.EnableRaisingEvents = true;
            }
        }


        /// <summary>
        /// Rebuilds the list in a fixed order: an optional `..` entry, then subfolders, then
        /// `*.xml` files. A root such as `C:\` is exactly 3 characters long, so it gets no `..`
        /// entry, while `C:\a\` (5 characters) does.
        /// </summary>
        private void createFileList()
        {
            listbox.Items.Clear();
            if (path.Length > 3)
                listbox.Items.Add(new FileObject("..", false, true));
            lPath.Content = "Akt. Dir: " + Basis.getLastPath(path);
            lPath.ToolTip = path;
            // If enumeration fails, the entries added before the failure stay in the list and the
            // message is shown. The label already shows the new path at that point.
            try
            {
                string[] dirs = Directory.GetDirectories(path);
                foreach (string dir in dirs)
                {
                    listbox.Items.Add(new FileObject(Basis.getFilename(dir), true, false));
                }

                string[] files = Directory.GetFiles(path, "*.xml");
                foreach (string file in files)
                {
                    listbox.Items.Add(new FileObject(Basis.getFilename(file), false, false));
                }
            }
            catch (IOException e)
            {
                Basis.ErrorMsg(e.Message, "Fehler");
            }
            catch (UnauthorizedAccessException e)
            {
                Basis.ErrorMsg(e.Message, "Fehler");
            }
        }

        /// <summary>
        /// Decides the action from the selected entry's flags: go to the parent, go into a folder,
        /// or hand a file to the model. A double-click with no selection does nothing.
        /// </summary>
        private void listbox_MouseDoubleClick(object sender, RoutedEventArgs e)
        {
            FileObject selectedFileObject = (FileObject)listbox.SelectedItem;
            if (selectedFileObject == null)
                return;
            if (selectedFileObject.isParent)
            {
                
                // `path` ends in a separator, so `Directory.GetParent("C:\a\b\")` returns `C:\a\b`
                // itself. Its `Parent` is then `C:\a`, which is why `.Parent` is applied once
                // more.
                DirectoryInfo info = Directory.GetParent(path);
                path = info.Parent.FullName;
                if (!path.EndsWith(@"\"))
                {
                    path += @"\";
                }
                createFileList();
            }
            else if (selectedFileObject.isDir)
            {
                // Names come from the listing of the current folder, so appending name and
                // separator stays inside the same tree.
                path += selectedFileObject.name + @"\";
                createFileList();
            }
            else
            {
                // If either model check returns false, the selection is abandoned before
                // `FilenameXML` changes, and no observer is notified.
                CModell modell = CModell.getInstance();
                if (!modell.checkFileXML() || !modell.checkFileXSD())
                    return;
                modell.FilenameXML = path + selectedFileObject.name;
                modell.notifyObservers();
            }
        }

        /// <summary>
        /// The three fixed labels added by `insertLogicalDrives` map to known user folders. Any
        /// other entry is taken as a drive root. Downloads is built as the user profile folder plus
        /// `Downloads`, for example `C:\Users\x\Downloads`.
        /// </summary>
        private void comboBox1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string selectedValue = (string)comboBox1.SelectedItem;
            if (selectedValue.Equals("Desktop"))
                path = System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            else if (selectedValue.Equals("Meine Dokumente"))
                path = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            else if (selectedValue.Equals("Downloads"))
            {
                path = System.Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                path = System.IO.Path.Combine(path, "Downloads");

            }
            else
                path = selectedValue;
            // Drive roots such as `D:\` already end in a backslash. Special folders come back
            // without one, so it is added here.
            if (!path.EndsWith(@"\"))
            {
                path += @"\";
            }
            createFileList();
        }

        /// <summary>
        /// Fills the picker with the drive names followed by three fixed labels. These strings must
        /// match the comparisons in `comboBox1_SelectionChanged` exactly.
        /// </summary>
        private void insertLogicalDrives()
        {
            try
            {
                comboBox1.Items.Clear();
                // Get names of all of the drives on 
                // the machine.
                string[] drives = Directory.GetLogicalDrives();
                foreach (string drive in drives)
                {
                    comboBox1.Items.Add(drive);
                }
                comboBox1.Items.Add("Desktop");
                comboBox1.Items.Add("Meine Dokumente");
                comboBox1.Items.Add("Downloads");
            }
            catch (System.IO.IOException e)
            {
                Console.WriteLine("An I/O error occurs.");
            }
            // The caller does not have the required permission.
            catch (System.Security.SecurityException e)
            {
                Console.WriteLine("The caller does not have the required permission.");
            }
        }

        /// <summary>
        /// The observer callback does nothing, so model notifications leave this list unchanged.
        /// </summary>
        public void update()
        {
        }
        
        
              
        private ListBox listbox;
        private ComboBox comboBox1;
        private String path;
        Label lPath;
        private SingVar singvar;
        private FileSystemWatcher fsw;
    }
}
