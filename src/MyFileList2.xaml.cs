/*
 * Implements the XAML-backed file browser: a path label, a list of subfolders and `.xml` files,
 * and a drive and special-folder picker. It adds keyboard file operations, colour and font
 * settings, a collapsible browser row and automatic refresh. `init` must run first, because it
 * creates the `FileSystemWatcher` that `setFileWatcher`, `createFileList` and its error paths all
 * use. Every navigation rewrites `path` and calls `createFileList`, which re-points the watcher at
 * the listed folder. Watcher events then rebuild the list on the UI thread, so creating, deleting
 * or renaming entries shows up without an explicit refresh. Picking an XML file stores it on the
 * `CModell` singleton, notifies observers, and records it through `SingVar`.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.IO;
using System.Windows.Input;


namespace XMLVerify
{
    /// <summary>
    /// Interaction logic for MyFileList2.xaml
    /// </summary>
    public partial class MyFileList2 : UserControl
    {
        /// <summary>
        /// Folder currently listed, kept ending in a backslash so entries can be joined with plain
        /// concatenation.
        /// </summary>
        string path;
        SingVar singvar;
        FileSystemWatcher fsw;
        bool browserVisible = true;
        private Window parent;    

        /// <summary>
        /// Only loads the XAML. `init` must follow before any method that touches `fsw`.
        /// </summary>
        public MyFileList2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Applies the `SingVar` font and background RGB components to the list, the path label,
        /// the drive label and the picker. Each component is cast to `byte`, so any value above 255
        /// keeps only its low 8 bits.
        /// </summary>
        public void setColors()
        {
            SingVar singvar = SingVar.getInstance();
            listbox.Foreground = new SolidColorBrush(Color.FromRgb(
                (byte)singvar.FontcolorRed, (byte)singvar.FontcolorGreen, (byte)singvar.FontcolorBlue));
            listbox.Background = new SolidColorBrush(Color.FromRgb(
                (byte)singvar.BGcolorRed, (byte)singvar.BGcolorGreen, (byte)singvar.BGcolorBlue));
            lPath.Foreground = new SolidColorBrush(Color.FromRgb(
                (byte)singvar.FontcolorRed, (byte)singvar.FontcolorGreen, (byte)singvar.FontcolorBlue));
            lPath.Background = new SolidColorBrush(Color.FromRgb(
                (byte)singvar.BGcolorRed, (byte)singvar.BGcolorGreen, (byte)singvar.BGcolorBlue));
            laufwerk.Foreground = new SolidColorBrush(Color.FromRgb(
                (byte)singvar.FontcolorRed, (byte)singvar.FontcolorGreen, (byte)singvar.FontcolorBlue));
            laufwerk.Background = new SolidColorBrush(Color.FromRgb(
                (byte)singvar.BGcolorRed, (byte)singvar.BGcolorGreen, (byte)singvar.BGcolorBlue));
            comboBox1.Foreground = new SolidColorBrush(Color.FromRgb(
                (byte)singvar.FontcolorRed, (byte)singvar.FontcolorGreen, (byte)singvar.FontcolorBlue));
            comboBox1.Background = new SolidColorBrush(Color.FromRgb(
                (byte)singvar.BGcolorRed, (byte)singvar.BGcolorGreen, (byte)singvar.BGcolorBlue));
        }

        /// <summary>
        /// Re-reads the model's directory, points the watcher at it, and reloads both the list and
        /// the drive picker. `fsw` must already exist from `init`.
        /// </summary>
        public void setPath()
        {
            CModell modell = CModell.getInstance();
            path = modell.ActualDirectory;
            if (!path.EndsWith(@"\"))
            {
                path += @"\";
            }
            setFileWatcher(path);
            lPath.Content = "Path";

            createFileList();
            insertLogicalDrives();
        }

        /// <summary>
        /// One-time setup: stores the owner window used for the rename and new-folder dialogs, then
        /// reads the starting path from the model. It creates the watcher before the first
        /// `createFileList`, because that call, and its error handling, both use `fsw`.
        /// </summary>
        public void init(Window parent)
        {
            CModell modell = CModell.getInstance();
            path = modell.ActualDirectory;
            if (!path.EndsWith(@"\"))
            {
                path += @"\";
            }

           
            this.parent = parent;
          
            
            path = modell.ActualDirectory;
            if (!path.EndsWith(@"\"))
            {
                path += @"\";
            }
            
            // The watcher starts disabled and is only enabled by `setFileWatcher` once it has a
            // path. All four change kinds go to one handler that rebuilds the whole list.
            fsw = new FileSystemWatcher();
            fsw.EnableRaisingEvents = false;
            fsw.Changed += new FileSystemEventHandler(FSW_Changed);
            fsw.Created += new FileSystemEventHandler(FSW_Changed);
            fsw.Deleted += new FileSystemEventHandler(FSW_Changed);
            fsw.Renamed += new RenamedEventHandler(FSW_Changed);

            setFileWatcher(path);
            lPath.Content = "Path";
           
            createFileList();
            insertLogicalDrives();
        }

        /// <summary>
        /// Watcher events arrive off the UI thread. `Dispatcher.Invoke` runs the rebuild where the
        /// `ListBox` may be changed.
        /// </summary>
        private void FSW_Changed(object sender, FileSystemEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(new Action(() => { createFileList(); }));
        }

        /// <summary>
        /// Watches all names in `actualPath` and enables events. An empty string leaves the watcher
        /// unchanged.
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
        /// Follows the model's directory when it is changed elsewhere. `createFileList` already
        /// re-points the watcher on success.
        /// </summary>
        public void updatePath()
        {
            path = CModell.getInstance().ActualDirectory;
            if (!path.EndsWith(@"\"))
            {
                path += @"\";
            }
            createFileList();
            setFileWatcher(path);
        }



        /// <summary>
        /// Only re-reads the current `path`. It does not pick up a changed model directory;
        /// `updatePath` does that.
        /// </summary>
        public void update()
        {
            createFileList();
        }

       

        public void setFontsize(int size)
        {
            listbox.FontSize = size;
            comboBox1.FontSize = size;
            lPath.FontSize = size;
            laufwerk.FontSize = size;
        }

        /// <summary>
        /// Row 3 of the XAML grid holds the browser. A star height lets it take the remaining
        /// space, and a height of 0 hides it without removing the controls.
        /// </summary>
        public void setBrowserVisible(bool visible)
        {
           
            browserVisible = visible;
            if (visible)
            {
                grid.RowDefinitions[3].Height =new GridLength(1.0,GridUnitType.Star);
            }
            else
            {
                grid.RowDefinitions[3].Height = new GridLength(0.0);
            }
        }

        /// <summary>
        /// Double-click on `..` goes up, on a folder goes into it, and on a file loads it into the
        /// model. A double-click with no selection is ignored.
        /// </summary>
        private void listbox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            FileObject selectedFileObject = (FileObject)listbox.SelectedItem;
            if (selectedFileObject == null)
                return;
            if (selectedFileObject.isParent)
            {

                // `path` ends in a separator, so `GetParent` returns the current folder itself.
                // Its `Parent` is the real parent, for example `C:\a\b\` becomes `C:\a`.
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
                path += selectedFileObject.name + @"\";
                createFileList();
            }
            else
            {
                CModell modell = CModell.getInstance();
                // If either model check fails, the model keeps its old file and no observers run.
                if (!modell.checkFileXML() || !modell.checkFileXSD())
                    return;
                modell.FilenameXML = path + selectedFileObject.name;
                modell.notifyObservers();
                // Runs after the model is updated, so the list receives the new `FilenameXML`.
                SingVar.insertIntoFilelist(modell.FilenameXML);
            }
        }

        /// <summary>
        /// Checks the live keyboard state with `Keyboard.IsKeyDown` rather than `e.Key`, testing in
        /// the order Delete, F2, Insert. Only the first match runs. Marking the event handled stops
        /// the `ListBox` from also processing the key.
        /// </summary>
        private void listbox_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keyboard.IsKeyDown(Key.Delete))
            {
                deletFile();
                e.Handled = true;
            }
            else if (Keyboard.IsKeyDown(Key.F2))
            {
                renameFileF2();
                e.Handled = true;
            }
            else if (Keyboard.IsKeyDown(Key.Insert))
            {
                newFolder();
                e.Handled = true;
            }
            

        }


        /// <summary>
        /// Asks for a folder name in a dialog owned by `parent` and creates it under `path`. The
        /// watcher's `Created` event then refreshes the list.
        /// </summary>
        private void newFolder()
        {
            if (!path.Equals(""))
            {
                if (!path.EndsWith(@"\"))
                {
                    path += @"\";
                }
                FReadString fr = new FReadString(parent, "Neuer Ordner", "Ordnername");
                fr.ShowDialog();
                // `Retcode` true means the dialog was confirmed. Surrounding spaces in the typed
                // name are trimmed before the folder is created.
                if (fr.Retcode)
                    Directory.CreateDirectory(path + fr.tInput.Text.Trim());
            }
        }

        /// <summary>
        /// Deletes the selected entry after a Yes answer. A file is removed together with any
        /// same-named `css` file beside it. A folder is removed only if it is empty.
        /// </summary>
        private void deletFile()
        {
            if (listbox.SelectedIndex >= 0)
            {
                FileObject fo = (FileObject)listbox.SelectedItem;
                if (Basis.readYesNoCancel("Do you really want to delete this file(s)?\r\n" + fo.name, "Delete") == MessageBoxResult.Yes)
                {
                    string filename = path + fo.name;
                    if (File.Exists(filename))
                    {
                        File.Delete(filename);
                        // `filename` now holds the `css` name. For a deleted file, the directory
                        // check below therefore tests that name, not the XML file's name.
                        filename = Basis.changeFilenameExt(path + fo.name, "css");
                        if (File.Exists(filename))
                        {
                            File.Delete(filename);
                        }
                    }
                    // For a folder, `File.Exists` was false, so `filename` still names the folder.
                    if (Directory.Exists(filename))
                    {
                        try
                        {
                            // The non-recursive overload throws `IOException` on a non-empty
                            // folder, which is reported as an error instead of deleting its
                            // contents.
                            Directory.Delete(filename);
                        }
                        catch (IOException e)
                        {
                            Basis.ErrorMsg(e.Message, "Fehler");
                        }
                    }


                }
            }
        }

        /// <summary>
        /// Renames or moves the selected entry through a dialog. Watcher events then update the
        /// list.
        /// </summary>
        public void renameFileF2()
        {
            if (listbox.SelectedIndex >= 0)
            {
                FileObject fo = (FileObject)listbox.SelectedItem;
                string oldFile = path + fo.name;


                string oldName;
                // `splitFilename` writes the directory part back into the `path` field itself,
                // before the dialog opens.
                Basis.splitFilename(oldFile, out path, out oldName);
                FRenameWindow win = new FRenameWindow(parent, oldName, fo.isDir);
                win.ShowDialog();
                if (win.Retcode)
                {
                    string s = win.tBis.Text.Trim();
                    string newFile;
                    // Input containing a backslash is taken as a complete target path, which lets
                    // the entry move elsewhere. A plain name stays in the current folder, for
                    // example `b.xml` becomes `path + "b.xml"`.
                    if (s.IndexOf("\\") >= 0)
                    {
                        newFile = s;
                    }
                    else
                    {
                        newFile = path + s;
                    }
                    try
                    {
                        if (fo.isDir)
                            Directory.Move(oldFile, newFile);
                        else
                            File.Move(oldFile, newFile);
                    }
                    catch (IOException e)
                    {
                        Basis.ErrorMsg(e.Message, "Fehler");
                    }
                }
            }
        }

        /// <summary>
        /// Lists an optional `..` entry, then subfolders, then `*.xml` files. The `..` entry
        /// appears only when `path` is longer than 3 characters, so roots such as `C:\` have none.
        /// </summary>
        private void createFileList()
        {
            listbox.Items.Clear();
            if (path.Length > 3)
                listbox.Items.Add(new FileObject("..", false, true));
            lPath.Content = "Akt. Dir: " + Basis.getLastPath(path);
            lPath.ToolTip = path;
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
                // The watcher is re-pointed only after both listings succeed, so it always follows
                // the folder that is actually shown.
                setFileWatcher(path);
            }
            catch (IOException e)
            {
                // After a failed listing, watcher events are turned off so the watcher does not
                // keep reporting on the previous folder.
                fsw.EnableRaisingEvents = false;
                Basis.ErrorMsg(e.Message, "Fehler");
            }
            catch (UnauthorizedAccessException e)
            {
                fsw.EnableRaisingEvents = false;
                Basis.ErrorMsg(e.Message, "Fehler");
            }
            // Gives alternating rows separate `AlternationIndex` values (0 and 1), which item
            // styles can use for striped rows.
            listbox.AlternationCount = 2;
        }

        /// <summary>
        /// Fills the picker with drive names and then three fixed labels. The labels must stay
        /// identical to the strings tested in `comboBox1_SelectionChanged`.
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
        /// Maps the three fixed labels to the Desktop, Documents and profile-based Downloads
        /// folders. Any other entry is used as a drive root such as `C:\`. Special folders come
        /// back without a trailing backslash, so one is added before listing.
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
            if (!path.EndsWith(@"\"))
            {
                path += @"\";
            }
            createFileList();
        }

        delegate void showFilesInListViewCallback(string actualPath);
    }
}
