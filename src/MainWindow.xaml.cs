/*
 * Main window of an XML/XSD/DTD checker: it hosts an XML editor, a schema editor and a read-only
 * message pane, turns menu and toolbar commands into calls on the shared CModell singleton, and
 * reports validation results as text in the message pane. File names and editor texts live in
 * CModell; this window changes them, then calls notifyObservers, and update() runs back here as
 * the IView callback to refresh the title. Window_Loaded must run before any other handler,
 * because it creates the editors, registers the command bindings, restores settings from SingVar
 * and the registry, and starts a 250 ms timer. Validation goes either through an XSD path
 * (checkXML, then checkXSD, both on the editor texts) or a DTD path (checkXMLDTD on the saved XML
 * file), chosen by the extension of CModell.FilenameXSD. Font size, window bounds and the
 * recent-file list are written to SingVar, OldFiles and the registry as they change and again when
 * the window closes.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;
using System.Diagnostics;
using System.Windows.Resources;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml;

namespace XMLVerify {
	public partial class MainWindow:Window, IView {
		
		/// <summary>
		/// Left editor for the XML document; created in Window_Loaded with id 1, so it is null
		/// until the window has loaded.
		/// </summary>
		private MyTextBox editXML;
		/// <summary>
		/// Right editor for the schema, which may hold an XSD or a DTD depending on which file was
		/// opened into CModell.FilenameXSD.
		/// </summary>
		private MyTextBox editXSD;
		/// <summary>
		/// Bottom pane for validation output; the check methods append to its Text, so callers
		/// empty it first when a fresh report is wanted.
		/// </summary>
		private MyTextBox editError;
		private MyFileList2 filelistLeft;
		/// <summary>
		/// Last search string and case option from FSearch, kept between searches.
		/// </summary>
		private String search = "";
		private bool ignoreCase = false;
		/// <summary>
		/// Current font size in points; it starts at 14 to match mnFont14pg, which Window_Loaded
		/// checks first.
		/// </summary>
		private int fontsize = 14;
		private CModell modell;
		/// <summary>
		/// Counts validation runs in this session; ValidationExecuted pre-increments it, so the
		/// first report shows 1.
		/// </summary>
		private int validationnumber = 0;
		/// <summary>
		/// Reset to empty by checkXMLDTD2.
		/// </summary>
		private String errorDTD = "";

		public MainWindow () {
			this.InitializeComponent();
		}
		
		
		/// <summary>
		/// Builds the editors and the file list, registers as observer of CModell, restores saved
		/// settings and loads a file named on the command line. The steps run in order because
		/// later ones use earlier results: setColors and the font calls need the editors and
		/// filelistLeft to exist already.
		/// </summary>
		private void Window_Loaded(object sender, RoutedEventArgs e) {
			this.mnFont14pg.IsChecked = true;
			this.editXML = new MyTextBox(1, true,true);
			this.editXSD = new MyTextBox(2, true,false);
			this.editError = new MyTextBox(3, false,false);
			this.canvasLeft.HorizontalAlignment = HorizontalAlignment.Stretch;
			this.canvasLeft.VerticalAlignment = VerticalAlignment.Stretch;
			this.canvasRight.HorizontalAlignment = HorizontalAlignment.Stretch;
			this.canvasRight.VerticalAlignment = VerticalAlignment.Stretch;
			this.canvasBottom.HorizontalAlignment = HorizontalAlignment.Stretch;
			this.canvasBottom.VerticalAlignment = VerticalAlignment.Stretch;
			this.canvasLeft.Children.Add(this.editXML);
			this.canvasRight.Children.Add(this.editXSD);
			this.canvasBottom.Children.Add(this.editError);
			
			this.filelistLeft = new MyFileList2();
			this.filelistLeft.init(this);
			this.filelistLeft.setFontsize(this.fontsize);
			canvasTabSheet.Children.Add(filelistLeft);

			this.modell = CModell.getInstance();
			this.modell.addObserver(this);

			// Cleared before any file is loaded, so the start-up state does not count as an
			// unsaved change.
			this.editXML.Modified = false;
			this.editXSD.Modified = false;
			//Einstellungen vom letzten Programmstart holen
			SingVar singvar = SingVar.getInstance();
			// Saved bounds are used only if the window fits on the primary screen vertically or
			// horizontally; e.g. with a screen height of 1080, Top 900 and Height 300 give 1200,
			// so the height is not restored and the default stays.
			if (singvar.Setting) {
				int scrWidth = (int)SystemParameters.PrimaryScreenWidth;
				int scrHeight = (int)SystemParameters.PrimaryScreenHeight;
				if (singvar.Top <= scrHeight && singvar.Top + singvar.Height <= scrHeight) {
					this.Top = singvar.Top;
					this.Height = singvar.Height;
				}
				if (singvar.Left <= scrWidth && singvar.Left + singvar.Width <= scrWidth) {
					this.Left = singvar.Left;
					this.Width = singvar.Width;
				}
			}
			this.editXML.WordWrap = singvar.WordWrap;
			this.editXSD.WordWrap = singvar.WordWrap;
			this.editError.WordWrap = true;
			this.mnWordWrap.IsChecked = singvar.WordWrap;
			// Index 0 of GetCommandLineArgs is the program path, so the scan starts at 1; only the
			// first argument with an xml extension that exists as a file is opened, the rest are
			// ignored.
			String[] args = Environment.GetCommandLineArgs();
			for (int i = 1; i < args.Length; i++) {
				String fname = args[i];
				String filenamext = Basis.getFilenameExt(fname);
				if (filenamext.ToLower().Equals("xml")) {
					if (File.Exists(fname)) {
						this.modell.FilenameXML = fname;
						this.modell.notifyObservers();
						break;
					}
				}
			}

			// Each command is bound to its handler; every binding except New and Open also passes
			// CheckCanExecuted, which always allows the command.
			this.CommandBindings.Add(new CommandBinding(MyCommands.Newfile, this.NewExecuted));
			this.CommandBindings.Add(new CommandBinding(MyCommands.Openfile, this.OpenExecuted));
			this.CommandBindings.Add(new CommandBinding(MyCommands.Savefile, this.SaveExecuted, this.CheckCanExecuted));
			this.CommandBindings.Add(new CommandBinding(MyCommands.SaveAsfile, this.SaveAsExecuted, this.CheckCanExecuted));
			this.CommandBindings.Add(new CommandBinding(MyCommands.Undo, this.UndoExecuted, this.CheckCanExecuted));
			this.CommandBindings.Add(new CommandBinding(MyCommands.Redo, this.RedoExecuted, this.CheckCanExecuted));
			this.CommandBindings.Add(new CommandBinding(MyCommands.Copy, this.CopyExecuted, this.CheckCanExecuted));
			this.CommandBindings.Add(new CommandBinding(MyCommands.Paste, this.PasteExecuted, this.CheckCanExecuted));
			this.CommandBindings.Add(new CommandBinding(MyCommands.Cut, this.CutExecuted, this.CheckCanExecuted));
			this.CommandBindings.Add(new CommandBinding(MyCommands.Selectall, this.SelectallExecuted, this.CheckCanExecuted));
			this.CommandBindings.Add(new CommandBinding(MyCommands.Search, this.SearchExecuted, this.CheckCanExecuted));
			this.CommandBindings.Add(new CommandBinding(MyCommands.SearchAgain, this.SearchAgainExecuted, this.CheckCanExecuted));
			this.CommandBindings.Add(new CommandBinding(MyCommands.Editor2Notepad, this.Editor2NotepadExecuted, this.CheckCanExecuted));
			this.CommandBindings.Add(new CommandBinding(MyCommands.Validation, this.ValidationExecuted, this.CheckCanExecuted));
			this.CommandBindings.Add(new CommandBinding(MyCommands.ValidationXML, this.ValidationXMLExecuted, this.CheckCanExecuted));
			this.CommandBindings.Add(new CommandBinding(MyCommands.ValidationXSD, this.ValidationXSDExecuted, this.CheckCanExecuted));
			this.CommandBindings.Add(new CommandBinding(MyCommands.NewInstanz, this.NewInstanzExecuted, this.CheckCanExecuted));
			this.CommandBindings.Add(new CommandBinding(MyCommands.Close, this.CloseExecuted, this.CheckCanExecuted));
			this.CommandBindings.Add(new CommandBinding(MyCommands.FormatXML, this.FormatXMLExecuted, this.CheckCanExecuted));
			this.CommandBindings.Add(new CommandBinding(MyCommands.FormatXSD, this.FormatXSDExecuted, this.CheckCanExecuted));
			this.CommandBindings.Add(new CommandBinding(MyCommands.FormatXMLXSD, this.FormatXMLXSDExecuted, this.CheckCanExecuted));
			this.CommandBindings.Add(new CommandBinding(MyCommands.Wordwrap, this.WordwrapExecuted, this.CheckCanExecuted));
			this.CommandBindings.Add(new CommandBinding(MyCommands.StandardProfi, this.StandardProfiExecuted, this.CheckCanExecuted));
			this.CommandBindings.Add(new CommandBinding(MyCommands.Optionen, this.OptionenExecuted, this.CheckCanExecuted));
			this.CommandBindings.Add(new CommandBinding(MyCommands.ProgInfo, this.ProgInfoExecuted, this.CheckCanExecuted));
			// The timer refreshes line numbers and asks WPF to re-query command state every 250
			// ms; it is started only after the recent-file menu has been filled.
			System.Windows.Threading.DispatcherTimer dispatcherTimer = new System.Windows.Threading.DispatcherTimer();
			dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick);
			dispatcherTimer.Interval = TimeSpan.FromMilliseconds(250);
			this.readFilelist();
			dispatcherTimer.Start();
			this.fontsize = 14;
			// A stored size above zero is applied; otherwise the default 14 is used.
			// setFontsizeRegistry acts only on sizes that have a menu item, so a stored value such
			// as 9 changes nothing.
			int fs = Basis.ReadRegInt(SingVar.C_REG_ADR, "fontsize");
			if (fs > 0)
				this.setFontsizeRegistry(fs);
			else
				this.setFontsizeRegistry(this.fontsize);

			this.setColors();

		}
		
		
		
		/// <summary>
		/// Applies one size to all three editors, the file list, toolbar, main menu and every
		/// recent-file entry, then writes it to the registry at once, so each size change is
		/// persisted immediately.
		/// </summary>
		private void setFontsize(int size) {
			this.fontsize = size;
			this.editXML.setFontsize(size);
			this.editXSD.setFontsize(size);
			this.editError.setFontsize(size);
			if (this.filelistLeft != null)
				this.filelistLeft.setFontsize(size);
			this.toolbar1.FontSize = size;
			this.mainMenu.FontSize = size;
			this.mnRecentFiles.FontSize = size;
			foreach (var item in this.mnRecentFiles.Items) {
				((MenuItem)item).FontSize = size;
			}

			this.saveFont2Registry();
		}
		
		
		
		/// <summary>
		/// Ctrl plus mouse wheel changes the font by 2 points, between 8 and 50, and skips 22 and
		/// 26, which have no menu item. Example: 20 up gives 22, then 24; 24 up gives 26, then 28;
		/// 28 down gives 26, then 24. Setting Handled stops the editor from scrolling.
		/// </summary>
		private void Window_PreviewMouseWheel(object sender, MouseWheelEventArgs e) {
			if(Keyboard.Modifiers.HasFlag(ModifierKeys.Control)) {
				e.Handled=true;
				if(e.Delta>0) {
					this.fontsize+=2;
					if(this.fontsize==22 || this.fontsize==26) this.fontsize+=2;
					if(this.fontsize>50) this.fontsize=50;
				} else {
					this.fontsize-=2;
					if(this.fontsize==22 || this.fontsize==26) this.fontsize-=2;
					if(this.fontsize<8) this.fontsize=8;
				}
				this.setFontsizeRegistry(this.fontsize);
			}
		}
		
		
		/// <summary>
		/// Maps a size to its menu item: checks it, unchecks the others and applies the size. A
		/// value with no matching item, such as an odd number, leaves the menus and the font as
		/// they are.
		/// </summary>
		private void setFontsizeRegistry(int fs) {
			if(fs==8) {this.mnFont8pg.IsChecked=true;this.clearFontMenues(this.mnFont8pg);this.setFontsize(8);}
			if(fs==10) {this.mnFont10pg.IsChecked=true;this.clearFontMenues(this.mnFont10pg);this.setFontsize(10);}
			if(fs==12) {this.mnFont12pg.IsChecked=true;this.clearFontMenues(this.mnFont12pg);this.setFontsize(12);}
			if(fs==14) {this.mnFont14pg.IsChecked=true;this.clearFontMenues(this.mnFont14pg);this.setFontsize(14);}
			if(fs==16) {this.mnFont16pg.IsChecked=true;this.clearFontMenues(this.mnFont16pg);this.setFontsize(16);}
			if(fs==18) {this.mnFont18pg.IsChecked=true;this.clearFontMenues(this.mnFont18pg);this.setFontsize(18);}
			if(fs==20) {this.mnFont20pg.IsChecked=true;this.clearFontMenues(this.mnFont20pg);this.setFontsize(20);}
			if(fs==24) {this.mnFont24pg.IsChecked=true;this.clearFontMenues(this.mnFont24pg);this.setFontsize(24);}
			if(fs==28) {this.mnFont28pg.IsChecked=true;this.clearFontMenues(this.mnFont28pg);this.setFontsize(28);}
			if(fs==30) {this.mnFont30pg.IsChecked=true;this.clearFontMenues(this.mnFont30pg);this.setFontsize(30);}
			if(fs==32) {this.mnFont32pg.IsChecked=true;this.clearFontMenues(this.mnFont32pg);this.setFontsize(32);}
			if(fs==34) {this.mnFont34pg.IsChecked=true;this.clearFontMenues(this.mnFont34pg);this.setFontsize(34);}
			if(fs==36) {this.mnFont36pg.IsChecked=true;this.clearFontMenues(this.mnFont36pg);this.setFontsize(36);}
			if(fs==38) {this.mnFont38pg.IsChecked=true;this.clearFontMenues(this.mnFont38pg);this.setFontsize(38);}
			if(fs==40) {this.mnFont40pg.IsChecked=true;this.clearFontMenues(this.mnFont40pg);this.setFontsize(40);}
			if(fs==42) {this.mnFont42pg.IsChecked=true;this.clearFontMenues(this.mnFont42pg);this.setFontsize(42);}
			if(fs==44) {this.mnFont44pg.IsChecked=true;this.clearFontMenues(this.mnFont44pg);this.setFontsize(44);}
			if(fs==46) {this.mnFont46pg.IsChecked=true;this.clearFontMenues(this.mnFont46pg);this.setFontsize(46);}
			if(fs==48) {this.mnFont48pg.IsChecked=true;this.clearFontMenues(this.mnFont48pg);this.setFontsize(48);}
			if(fs==50) {this.mnFont50pg.IsChecked=true;this.clearFontMenues(this.mnFont50pg);this.setFontsize(50);}
		}

		
		
		
		/// <summary>
		/// Runs on the UI thread every 250 ms. It updates both editors' line numbers and forces
		/// CanExecute to be re-evaluated for all commands.
		/// </summary>
		private void dispatcherTimer_Tick(object sender, EventArgs e) {
			this.editXML.setLineNummer();
			this.editXSD.setLineNummer();
			CommandManager.InvalidateRequerySuggested();  // this is the hack
		}
		
		
		/// <summary>
		/// Shared CanExecute handler; it makes every command bound to it always available.
		/// </summary>
		private void CheckCanExecuted(object sender, CanExecuteRoutedEventArgs e) {
			e.CanExecute = true;
		}
		
		
		/// <summary>
		/// Creates a new XML file with a matching schema. It asks for a target path, lets CModell
		/// check the files already open, asks FReadRoot for a root and a first element name, fills
		/// both editors with templates and saves them. Cancelling either dialog or a failing check
		/// changes nothing.
		/// </summary>
		private void NewExecuted(object sender, ExecutedRoutedEventArgs e) {
			SaveFileDialog fd = new SaveFileDialog();
			fd.Filter = "XML Dateien (*.xml)|*.xml|Alle Dateien (*.*)|*.*";
			fd.Title = "Neue Datei speichern unter";
			fd.FilterIndex = 1;
			fd.DefaultExt = ".xml";
			fd.InitialDirectory = this.modell.ActualDirectory;
			fd.RestoreDirectory = true;
			bool? r = fd.ShowDialog();
			if (r == true) {
				// Vor neu Laden des Files alten Inhalt abspeichern
				if (!this.modell.checkFileXML() || !this.modell.checkFileXSD())
					return;
				
				this.modell.FilenameXML = fd.FileName;
				// The schema path is the XML path with its extension changed to xsd, so new.xml is
				// paired with new.xsd.
				this.modell.FilenameXSD = Basis.changeFilenameExt(this.modell.FilenameXML, "xsd");
				FReadRoot dlg = new FReadRoot(this);
				dlg.ShowDialog();
				if (dlg.Retcode) {
					this.editXML.ClearUndo();
					this.editXSD.ClearUndo();
					String root = dlg.root;
					String firstItem =dlg.firstItem;
					// Example with root "books" and first item "book": the XML becomes a books
					// element declaring the xsi namespace, holding one book element with the text
					// abc, and the XSD declares books as a complex type whose sequence has one
					// book element of type xsd:string.
					this.modell.EditXMLText = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + "\r\n" + "<" + root + "  xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">" +
						"\r\n" + "   <" + firstItem + ">abc</" + firstItem + ">" + "  " + "\r\n</" + root + ">";

					this.modell.EditXSDText = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n" +
						"<xsd:schema xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">" +
						"\r\n\r\n" +
						"<xsd:element name=\"" + root + "\">\r\n\r\n" +
						"<xsd:complexType>\r\n" +
						"  <xsd:sequence>\r\n" +
						"    <xsd:element name=\"" + firstItem + "\" type=\"xsd:string\"/>\r\n" +
						"  </xsd:sequence>\r\n" +
						"</xsd:complexType>\r\n</xsd:element>\r\n\r\n</xsd:schema>";
					// Both files are written before observers are told, so views that react see
					// the saved state.
					this.modell.saveAllFile(true, true);
					this.modell.notifyObservers();
					
				}
			}
		}

		
		/// <summary>
		/// Builds a recent-file menu entry whose header is the full file name;
		/// mnRecentFileList_Click later reads that header back as the path to open. With a null
		/// parent the item is created but not attached.
		/// </summary>
		public MenuItem createMenuItem(MenuItem parent, String filename) {
			MenuItem menu = new MenuItem();
			menu.Header = filename;
			menu.Click += new RoutedEventHandler(this.mnRecentFileList_Click);
			if (parent != null)
				parent.Items.Add(menu);
			menu.FontSize = this.fontsize;
			return menu;
		}
		

		/// <summary>
		/// Rebuilds the recent-file menu from SingVar.fileliste, keeping the list's order.
		/// </summary>
		private void readFilelist() {
			this.mnRecentFiles.Items.Clear();
			foreach (String fname in SingVar.fileliste) {
				this.createMenuItem(this.mnRecentFiles, fname);
			}
		}
		
		/// <summary>
		/// Adds a file to the recent list and menu unless the list already holds it; the comparison
		/// ignores case, so C:\A.xml and c:\a.xml count as one entry.
		/// </summary>
		private void insertIntoFilelist(String filename) {
			foreach (String storedFilename in SingVar.fileliste) {
				if (storedFilename.ToLower().Equals(filename.ToLower())) {
					return;
				}
			}
			this.createMenuItem(this.mnRecentFiles, filename);
			SingVar.fileliste.Add(filename);
		}

		/// <summary>
		/// Empties SingVar.fileliste only; the menu items already built are left in place.
		/// </summary>
		private void mnClearRegistryOldFiles_Click(object sender, RoutedEventArgs e) {
			SingVar.fileliste.Clear();
		}

		/// <summary>
		/// Opens a recent file only if it still exists and both CModell checks succeed; the file
		/// list on the left is then moved to that file's path.
		/// </summary>
		private void mnRecentFileList_Click(object sender, RoutedEventArgs e) {
			String fname = ((MenuItem)e.Source).Header.ToString();
			if (File.Exists(fname) && this.modell.checkFileXML() && this.modell.checkFileXSD()) {
				this.modell.FilenameXML = fname;
				this.modell.notifyObservers();
				this.filelistLeft.setPath();
			}
			e.Handled = true;
		}
		
		
		/// <summary>
		/// Opens an XML file chosen in a dialog, after both CModell checks succeed, and adds it to
		/// the recent-file list.
		/// </summary>
		private void OpenExecuted(object sender, ExecutedRoutedEventArgs e) {
			OpenFileDialog fd = new OpenFileDialog();
			fd.Filter = "XML-Dateien (*.xml)|*.xml|Alle Dateien (*.*)|*.*";
			fd.FilterIndex = 1;
			fd.DefaultExt = ".xml";
			fd.InitialDirectory = this.modell.ActualDirectory;
			fd.Multiselect = false;
			fd.RestoreDirectory = true;
			bool? r = fd.ShowDialog();
			if (r == true) {
				if (!this.modell.checkFileXML() || !this.modell.checkFileXSD())
					return;
				this.modell.FilenameXML = fd.FileName;
				this.modell.notifyObservers();
				this.insertIntoFilelist(fd.FileName);
			}
		}
		
		
		/// <summary>
		/// Loads an XSD into the schema editor; only the schema check runs, because the XML file
		/// stays open.
		/// </summary>
		private void BnOpenXSD_Click(object sender, RoutedEventArgs e) {
			OpenFileDialog fd = new OpenFileDialog();
			fd.Filter = "XSD-Dateien (*.xsd)|*.xsd|Alle Dateien (*.*)|*.*";
			fd.FilterIndex = 1;
			fd.DefaultExt = ".xsd";
			fd.InitialDirectory = this.modell.ActualDirectory;
			fd.Multiselect = false;
			fd.RestoreDirectory = true;
			bool? r = fd.ShowDialog();
			if (r == true) {
				if (!this.modell.checkFileXSD())
					return;
				this.modell.FilenameXSD = fd.FileName;
				this.editXSD.loadFile();
				
			}
		}
		
		/// <summary>
		/// Loads a DTD through the same model slot as an XSD, so FilenameXSD can hold either kind;
		/// ValidationExecuted and SaveAsExecuted tell them apart by extension.
		/// </summary>
		private void BnOpenDTD_Click(object sender, RoutedEventArgs e) {
			OpenFileDialog fd = new OpenFileDialog();
			fd.Filter = "DTD-Dateien (*.dtd)|*.dtd|Alle Dateien (*.*)|*.*";
			fd.FilterIndex = 1;
			fd.DefaultExt = ".dtd";
			fd.InitialDirectory = this.modell.ActualDirectory;
			fd.Multiselect = false;
			fd.RestoreDirectory = true;
			bool? r = fd.ShowDialog();
			if (r == true) {
				if (!this.modell.checkFileXSD())
					return;
				this.modell.FilenameXSD = fd.FileName;
				this.editXSD.loadFile();
			}
		}

		
		/// <summary>
		/// Does nothing until an XML file name is set; otherwise writes both files.
		/// </summary>
		private void SaveExecuted(object sender, ExecutedRoutedEventArgs e) {
			if (this.modell.FilenameXML.Equals(""))
				return;
			this.modell.saveAllFile(true, true);
		}
		
		/// <summary>
		/// Saves the XML under a new name and moves its companion schema to the same base name,
		/// keeping the schema's extension. When the old schema file exists, the text that
		/// Basis.getFilename returns for the old schema path is replaced in the XML text by the one
		/// for the new path. So saving a.xml as b.xml with a.xsd gives b.xsd, and references to
		/// a.xsd in the XML become b.xsd.
		/// </summary>
		private void SaveAsExecuted(object sender, ExecutedRoutedEventArgs e) {
			if (this.modell.FilenameXML.Equals(""))
				return;
			SaveFileDialog fd = new SaveFileDialog();
			fd.Title = "Speichern unter";
			fd.Filter = "XML Dateien (*.xml)|*.xml|Alle Dateien (*.*)|*.*";
			fd.FilterIndex = 1;
			fd.DefaultExt = ".xml";
			fd.InitialDirectory = this.modell.ActualDirectory;
			fd.RestoreDirectory = true;
			fd.FileName = this.modell.FilenameXML;
			bool? r = fd.ShowDialog();
			if (r == true) {
				// leftEditor saveAs
				String newfilename = fd.FileName;
				// The XML text is captured before the model's file name changes, so the edits are
				// carried over to the new file.
				String editXMLText = this.editXML.Text;
				String filenameXSD=this.modell.FilenameXSD;
				this.modell.FilenameXML=newfilename;
				if(System.IO.File.Exists(filenameXSD)) { 
					String newFilenameXSD="";
					String filenameext = Basis.getFilenameExt(filenameXSD).ToLower();
					if(filenameext.Equals("dtd")) {
						newFilenameXSD=Basis.changeFilenameExt(newfilename,"dtd");
						this.modell.FilenameXSD = newFilenameXSD;
						String filenameDTD=Basis.getFilename(newFilenameXSD);
						editXMLText=editXMLText.Replace(Basis.getFilename(filenameXSD),filenameDTD);
					} else if(filenameext.Equals("xsd")) {
						newFilenameXSD=Basis.changeFilenameExt(newfilename,"xsd");
						this.modell.FilenameXSD = newFilenameXSD;
						String filenameXSD0=Basis.getFilename(newFilenameXSD);
						editXMLText=editXMLText.Replace(Basis.getFilename(filenameXSD),filenameXSD0);
					} else {
						// For an extension other than dtd or xsd an error is shown and FilenameXSD
						// keeps its old value; the XML is still saved under the new name.
						Basis.ErrorMsg("Falsche Dateierweiterung in SavaAs: "+ filenameext,"Fehler");
					}
				}
				this.editXML.Text = editXMLText;
				this.modell.saveAllFile(true,true);
				this.modell.notifyObservers();
			}
		}
		
		/// <summary>
		/// Undo and redo go to whichever schema or XML editor reports itself active; the message
		/// pane is not included.
		/// </summary>
		private void UndoExecuted(object sender, ExecutedRoutedEventArgs e) {
			if (this.editXML.isActive())
				this.editXML.undoClick();
			if (this.editXSD.isActive())
				this.editXSD.undoClick();
		}
		private void RedoExecuted(object sender, ExecutedRoutedEventArgs e) {
			if (this.editXML.isActive())
				this.editXML.redoClick();
			if (this.editXSD.isActive())
				this.editXSD.redoClick();
		}
		/// <summary>
		/// Clipboard commands and Select All go to the active editor, including the message pane,
		/// so error text can be copied out.
		/// </summary>
		private void CopyExecuted(object sender, ExecutedRoutedEventArgs e) {
			if (this.editXML.isActive())
				this.editXML.Copy();
			if (this.editXSD.isActive())
				this.editXSD.Copy();
			if (this.editError.isActive())
				this.editError.Copy();
		}
		private void PasteExecuted(object sender, ExecutedRoutedEventArgs e) {
			if (this.editXML.isActive())
				this.editXML.Paste();
			if (this.editXSD.isActive())
				this.editXSD.Paste();
			if (this.editError.isActive())
				this.editError.Paste();
		}
		private void CutExecuted(object sender, ExecutedRoutedEventArgs e) {
			if (this.editXML.isActive())
				this.editXML.Cut();
			if (this.editXSD.isActive())
				this.editXSD.Cut();
			if (this.editError.isActive())
				this.editError.Cut();
		}
		private void SelectallExecuted(object sender, ExecutedRoutedEventArgs e) {
			if (this.editXML.isActive())
				this.editXML.SelectAll();
			if (this.editXSD.isActive())
				this.editXSD.SelectAll();
			if (this.editError.isActive())
				this.editError.SelectAll();
		}
		
		
		/// <summary>
		/// The active editor is recorded before FSearch opens, and the search runs only in that
		/// editor. If both report active, the XSD editor wins because it is checked last; if
		/// neither does, a message asks the user to click into an editor.
		/// </summary>
		private void SearchExecuted(object sender, ExecutedRoutedEventArgs e) {
			int actualEditor = 0;
			if (this.editXML.isActive())
				actualEditor = 1;
			if (this.editXSD.isActive())
				actualEditor = 2;
			FSearch fd = new FSearch(this);
			fd.ShowDialog();
			if (fd.Result) {
				this.search = fd.SearchString;
				this.ignoreCase = fd.IgnoreCase;
				this.editXML.Search = this.search;
				this.editXSD.IgnoreCase = this.ignoreCase;
				switch(actualEditor) {
					case 1:
						this.editXML.searchText(this.search, this.ignoreCase, fd.WholeWord, fd.SearchBackward);
						break;
					case 2:
						this.editXSD.searchText(this.search, this.ignoreCase, fd.WholeWord, fd.SearchBackward);
						break;
					default:
						MessageBox.Show("Es war kein Editor aktiviert\r\nBitte in einen Editor klicken", "Suchen", MessageBoxButton.OK, MessageBoxImage.Exclamation);
						break;
				}
			}
		}
		/// <summary>
		/// Repeats the last search in the active editor, using the search state each editor keeps.
		/// </summary>
		private void SearchAgainExecuted(object sender, ExecutedRoutedEventArgs e) {
			if (this.editXML.isActive())
				this.editXML.searchAgain();
			if (this.editXSD.isActive())
				this.editXSD.searchAgain();
		}


		/// <summary>
		/// Writes the model's XML text, four line breaks, then the schema text into one temp file
		/// and opens it in Notepad, so both can be viewed or printed together.
		/// </summary>
		private void Editor2NotepadExecuted(object sender, ExecutedRoutedEventArgs e) {
			String editXMLString = this.modell.EditXMLText;
			String editXSDString =this.modell.EditXSDText;
			String tempfile = Basis.getTempFile();
			File.WriteAllText(tempfile, editXMLString + "\r\n\r\n\r\n\r\n" + editXSDString);
			Process notepad = new Process();
			notepad.StartInfo.FileName = "Notepad.exe";
			notepad.StartInfo.Arguments = tempfile;
			notepad.Start();
		}
		
		/// <summary>
		/// Starts another process named XMLVerify.exe without arguments, so the new window opens
		/// without a file.
		/// </summary>
		private void NewInstanzExecuted(object sender, ExecutedRoutedEventArgs e) {
			Process prog=new Process();
			prog.StartInfo.FileName="XMLVerify.exe";
			prog.StartInfo.Arguments="";
			prog.Start();
		}
		
		private void CloseExecuted(object sender, ExecutedRoutedEventArgs e) {
			this.Close();
		}
		
		/// <summary>
		/// Pretty-prints the XML only if a file is set and checkXML returns true. checkXML returns
		/// true whenever both texts parse, even with validation errors, so only parse errors stop
		/// formatting. The message pane is then emptied, which also removes the report checkXML
		/// just wrote.
		/// </summary>
		private void FormatXMLExecuted(object sender, ExecutedRoutedEventArgs e) {
			if(!CModell.getInstance().FilenameXML.Equals("") && this.checkXML()) {
				this.editError.Text="";
				this.editXML.prettyPrintXML();
			}
		}
		
		/// <summary>
		/// Formats the schema only when its file has an xsd extension and checkXMLDTD returns
		/// false. That method loads the saved XML file with DTD validation and returns false when
		/// no exception occurs; any report it wrote is then cleared before formatting.
		/// </summary>
		private void FormatXSDExecuted(object sender, ExecutedRoutedEventArgs e) {
			CModell modell=CModell.getInstance();
			if(!modell.FilenameXSD.Equals("") && Basis.getFilenameExt(modell.FilenameXSD).ToLower().Equals("xsd") && !this.checkXMLDTD()) {
				this.editError.Text="";
				this.editXSD.prettyPrintXSD();
			}
		}
		
		/// <summary>
		/// Runs the XML formatting, then the XSD formatting; each keeps its own conditions, so one
		/// may run without the other.
		/// </summary>
		private void FormatXMLXSDExecuted(object sender, ExecutedRoutedEventArgs e) {
			this.FormatXMLExecuted(sender, e);
			this.FormatXSDExecuted(sender,e);
		}
		
		
		
		/// <summary>
		/// Toggles word wrap for both document editors and stores it in SingVar; the message pane
		/// always wraps.
		/// </summary>
		private void WordwrapExecuted(object sender, ExecutedRoutedEventArgs e) {
			SingVar singvar = SingVar.getInstance();
			this.mnWordWrap.IsChecked=!this.mnWordWrap.IsChecked;
			singvar.WordWrap=this.mnWordWrap.IsChecked;
			this.editXML.WordWrap = this.editXSD.WordWrap = singvar.WordWrap;
		}

		/// <summary>
		/// Switches the first grid column between 0 and 200 pixels. When the menu item was checked
		/// the column collapses and the button reads Standard; otherwise the column opens and the
		/// button reads Profi. The check mark flips afterwards, so it stays in step with the
		/// column.
		/// </summary>
		private void StandardProfiExecuted(object sender, ExecutedRoutedEventArgs e) {
			ColumnDefinitionCollection cdc = this.splitContainer1.ColumnDefinitions;
			GridLength width;
			if (this.mnProfi.IsChecked) {
				width = new GridLength(0);
				this.BnStandard.Content = "Standard";
			} else {
				width = new GridLength(200);
				this.BnStandard.Content = "Profi";
			}
			cdc[0].Width = width;
			this.mnProfi.IsChecked = !this.mnProfi.IsChecked;
		}
		
		
		/// <summary>
		/// After the options dialog is confirmed, word wrap is reapplied from SingVar and colours
		/// are refreshed; cancelling changes nothing here.
		/// </summary>
		private void OptionenExecuted(object sender, ExecutedRoutedEventArgs e) {
			FOptionen optionen=new FOptionen(this);
			optionen.ShowDialog();
			if (optionen.Result) {
				SingVar singvar = SingVar.getInstance();
				this.editXML.WordWrap = singvar.WordWrap;
				this.editXSD.WordWrap = singvar.WordWrap;
				this.mnWordWrap.IsChecked=singvar.WordWrap;
				this.setColors();
				
			}
		}
		
		/// <summary>
		/// Reapplies colours to all three editors and the file list; it needs filelistLeft to
		/// exist, so it must not run before Window_Loaded.
		/// </summary>
		public void setColors() {
			this.editXML.setColors();
			this.editXSD.setColors();
			this.editError.setColors();
			this.filelistLeft.setColors();
		}
		
		private void ProgInfoExecuted(object sender, ExecutedRoutedEventArgs e) {
			FProgInfo progInfo = new FProgInfo(this);
			progInfo.ShowDialog();
		}
		
		

		/// <summary>
		/// Validates the XML editor text against the schema editor text, replacing the previous
		/// report.
		/// </summary>
		private void ValidationXMLExecuted(object sender, ExecutedRoutedEventArgs e) {
			if (this.modell.FilenameXML.Length == 0)
				return;
			this.editError.Text = "";
			this.checkXML();
		}
		
		/// <summary>
		/// Checks the schema text only, replacing the previous report; like the other validation
		/// commands it does nothing until an XML file is set.
		/// </summary>
		private void ValidationXSDExecuted(object sender, ExecutedRoutedEventArgs e) {
			if (this.modell.FilenameXML.Length == 0)
				return;
					
			this.editError.Text = string.Empty;
			this.checkXSD();
		}
		
		/// <summary>
		/// Saves both files first, because the DTD path reads the XML from disk. It then starts a
		/// new report with the run number and picks the DTD path when the schema file ends in dtd;
		/// otherwise it appends the XML check and the XSD check.
		/// </summary>
		private void ValidationExecuted(object sender, ExecutedRoutedEventArgs e) {
			if (this.modell.FilenameXML.Length == 0)
				return;

			this.modell.saveAllFile(true, true);
			this.editError.Text = "Validationnumber: " + (++this.validationnumber)+"\r\n";
			if(Basis.getFilenameExt(this.modell.FilenameXSD).ToLower().Equals("dtd")) {
				this.checkXMLDTD();
				return;
			}
			
			this.checkXML();
			this.checkXSD();
		}
		
		
		/// <summary>
		/// Validates the XML editor text against the schema editor text, both taken from the
		/// editors, not from disk, with the schema added for the empty target namespace. Validation
		/// errors do not throw; the callback keeps only the message of the last one. The method
		/// returns true when both texts parse and the schema loads, false after an
		/// XmlSchemaException or XmlException, and appends its report to the message pane either
		/// way.
		/// </summary>
		private  Boolean checkXML() {
			String sError = string.Empty;
			try {
				XmlSchemaSet set = new XmlSchemaSet();
				set.Add("", XmlReader.Create(new StringReader(this.editXSD.Text)));
				XDocument doc = XDocument.Parse(this.editXML.Text);
				bool errors = false;
				doc.Validate(set, (o, err) => {
				                      sError = err.Message;
				                      errors = true;
				                                              }
				            );
				if (errors) {
					sError = sError + "\r\nFehler in der XML-Datei: ";
				} else {
					sError = sError + "\r\nXML-Datei ist valide: ";
				}
				this.editError.Text = this.editError.Text + sError;
				return true;
			} catch (XmlSchemaException exc) {
				sError = "Fehler in der XML- oder XSD-Datei";
				sError = sError + "\r\nLineNumber = " + exc.LineNumber.ToString();
				sError = sError + "\r\nLinePosition = " + exc.LinePosition.ToString();
				// It is not known which of the two texts raised the exception, so the line with
				// that number is shown from both.
				sError = sError + "\r\nZeile XML: " + Basis.getLine(exc.LineNumber, this.editXML.Text);
				sError = sError + "\r\nZeile XSD: " + Basis.getLine(exc.LineNumber, this.editXSD.Text);
				sError = sError+ "\r\nText: " + exc.Message ;
				this.editError.Text = this.editError.Text + sError;
				return false;
			} catch (XmlException exc) {
				sError = "Fehler in der XML- oder XSD-Datei";
				sError = sError + "\r\nLineNumber = " + exc.LineNumber.ToString();
				sError = sError + "\r\nZeile XML: " + Basis.getLine(exc.LineNumber, this.editXML.Text);
				sError = sError + "\r\nZeile XSD: " + Basis.getLine(exc.LineNumber, this.editXSD.Text);
				sError = sError + "\r\nLinePosition = " + exc.LinePosition.ToString();
				sError = sError+ "\r\nText: " + exc.Message ;
				this.editError.Text = this.editError.Text + sError;
				return false;
			}
		}


		/// <summary>
		/// Validation handler for checkXMLDTD2; it replaces the message pane's text with the latest
		/// DTD error instead of appending.
		/// </summary>
		private void ValidationCallBack(object sender,ValidationEventArgs e) {
			this.editError.Text = "\r\nFehler in der XML-DTD-Datei:\r\n" + e.Message;
        }
		

		/// <summary>
		/// Reads the saved XML file with DTD validation from start to end; errors go to
		/// ValidationCallBack, and exceptions stop the read. A clean read writes the valid message
		/// and returns false inside the using block, skipping the summary below; after an exception
		/// the details and an error summary are appended and true is returned.
		/// </summary>
		private  Boolean checkXMLDTD2() {
			String sMessage=string.Empty;
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.ValidationType = ValidationType.DTD;
			settings.DtdProcessing=DtdProcessing.Parse;

			settings.ValidationEventHandler += new ValidationEventHandler(this.ValidationCallBack);
			this.errorDTD="";
			bool terminated=false;

			using (XmlReader reader=XmlReader.Create(CModell.getInstance().FilenameXML,settings)) {
				try {
					//Untersuchung auf Fehler im DTD-File - Abbruch des Einlesen
					while(reader.Read()) {
					}

					this.editError.Text = "\r\nXML-Datei ist valide: ";
					return false;
				} catch (XmlException exc) {
					sMessage = "Fehler in der XML- oder DTD-Datei";
					sMessage = sMessage + "\r\nLineNumber = " + exc.LineNumber.ToString();
					sMessage = sMessage + "\r\nZeile XML: " + Basis.getLine(exc.LineNumber, this.editXML.Text);
					sMessage = sMessage + "\r\nZeile DTD: " + Basis.getLine(exc.LineNumber, this.editXSD.Text);
					sMessage = sMessage + "\r\nLinePosition = " + exc.LinePosition.ToString();
					sMessage = sMessage + "\r\nText: " + exc.Message;
					this.editError.Text = this.editError.Text + sMessage;
					terminated=true;
        		} catch (XmlSchemaException exc) {
					terminated=true;
					sMessage = "Fehler in der XML- oder DTD-Datei";
					sMessage = sMessage + "\r\nLineNumber = " + exc.LineNumber.ToString();
					sMessage = sMessage + "\r\nLinePosition = " + exc.LinePosition.ToString();
					sMessage = sMessage + "\r\nZeile XML: " + Basis.getLine(exc.LineNumber, this.editXML.Text);
					sMessage = sMessage + "\r\nZeile DTD: " + Basis.getLine(exc.LineNumber, this.editXSD.Text);
					sMessage = sMessage + "\r\nText: " + exc.Message;
					this.editError.Text = this.editError.Text + sMessage;
				}
				if(terminated) {
					sMessage = "\r\nFehler in der XML-DTD-Datei: ";
				} else {
					sMessage = "\r\nXML-Datei ist valide: ";
				}
				this.editError.Text = this.editError.Text + sMessage;
			
			}
			return terminated;
		}

		
		/// <summary>
		/// Loads the saved XML file through a DTD-validating reader; the XmlUrlResolver lets it
		/// fetch a DTD the document references. No ValidationEventHandler is set, so a DTD
		/// violation raises an exception that ends the load. Returns true if an XmlException or
		/// XmlSchemaException occurred, false otherwise, and appends details plus a summary line to
		/// the message pane.
		/// </summary>
		private Boolean checkXMLDTD() {
			String sMessage=string.Empty;
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.ValidationType = ValidationType.DTD;
			settings.DtdProcessing=DtdProcessing.Parse;
			settings.XmlResolver = new XmlUrlResolver();
			bool terminated=false;

			using (XmlReader reader=XmlReader.Create(CModell.getInstance().FilenameXML,settings)) {
				try {
					XElement.Load(reader);
				} catch (XmlException exc) {
					sMessage = "Fehler in der XML- oder DTD-Datei";
					sMessage = sMessage + "\r\nLineNumber = " + exc.LineNumber.ToString();
					sMessage = sMessage + "\r\nZeile XML: " + Basis.getLine(exc.LineNumber, this.editXML.Text);
					sMessage = sMessage + "\r\nZeile DTD: " + Basis.getLine(exc.LineNumber, this.editXSD.Text);
					sMessage = sMessage + "\r\nLinePosition = " + exc.LinePosition.ToString();
					sMessage = sMessage + "\r\nText: " + exc.Message;
					this.editError.Text = this.editError.Text + sMessage;
					terminated=true;
        		} catch (XmlSchemaException exc) {
					terminated=true;
					sMessage = "Fehler in der XML- oder DTD-Datei";
					sMessage = sMessage + "\r\nLineNumber = " + exc.LineNumber.ToString();
					sMessage = sMessage + "\r\nLinePosition = " + exc.LinePosition.ToString();
					sMessage = sMessage + "\r\nZeile XML: " + Basis.getLine(exc.LineNumber, this.editXML.Text);
					sMessage = sMessage + "\r\nZeile DTD: " + Basis.getLine(exc.LineNumber, this.editXSD.Text);
					sMessage = sMessage + "\r\nText: " + exc.Message;
					this.editError.Text = this.editError.Text + sMessage;
				}
				
				if(terminated) {
					sMessage = "\r\nFehler in der XML-DTD-Datei: ";
				} else {
					sMessage = "\r\nXML-Datei ist valide: ";
				}
				this.editError.Text = this.editError.Text + sMessage;
			}
			return terminated;
		}

		
		/// <summary>
		/// Parses the schema editor text, loads it into a schema set, compiles it, and then
		/// validates the schema document against the set built from itself. Parse and compile
		/// errors arrive as exceptions, validation errors through the callback, where only the last
		/// message is kept. Every outcome appends to the message pane.
		/// </summary>
		private void checkXSD() {
			var set = new XmlSchemaSet();
			String sError = string.Empty;
			try {
				XDocument doc = XDocument.Parse(this.editXSD.Text);
				set.Add(null, XmlReader.Create(new StringReader(this.editXSD.Text)));
				set.Compile();
				bool errors = false;
				doc.Validate(set, (o, err) => {
				                      sError = err.Message;
				                      errors = true;
				                                              }
				            );
				if (errors) {
					sError = sError + "\r\n\r\nFehler in der XSD-Datei: ";
				} else {
					sError = sError + "\r\n\r\nXSD-Datei ist valide: ";
				}
				this.editError.Text = this.editError.Text + sError;
				return;
			} catch (XmlSchemaException exc) {
				sError = "Fehler in der XSD-Datei";
				sError = sError + "\r\nLineNumber = " + exc.LineNumber.ToString();
				sError = sError + "\r\nLinePosition = " + exc.LinePosition.ToString();
				sError = sError + "\r\nZeile XSD: " + Basis.getLine(exc.LineNumber, this.editXSD.Text);
				sError = sError + "\r\nText: " + exc.Message;
				this.editError.Text = this.editError.Text + sError;
				return;
			} catch (XmlException exc) {
				sError = "Fehler in der XSD-Datei";
				sError = sError + "\r\nLineNumber = " + exc.LineNumber.ToString();
				sError = sError + "\r\nLinePosition = " + exc.LinePosition.ToString();
				sError = sError + "\r\nZeile XSD: " + Basis.getLine(exc.LineNumber, this.editXSD.Text);
				sError = sError + "\r\nText: " + exc.Message;
				this.editError.Text = this.editError.Text + sError;
			}
		}
		
		
		
		/// <summary>
		/// Stores the window bounds with Setting set to true, so Window_Loaded restores them next
		/// time, then records the open XML file and writes the old-file list to the registry.
		/// Bounds are cast to int and lose fractions.
		/// </summary>
		private void Window_Closed(object sender, EventArgs e) {
			SingVar singvar = SingVar.getInstance();
			OldFiles oldFiles = OldFiles.getInstance();
			singvar.Setting = true;
			singvar.Top = (int)this.Top;
			singvar.Left = (int)this.Left;
			singvar.Width = (int)this.Width;
			singvar.Height = (int)this.Height;
			CModell modell = CModell.getInstance();
			if (!modell.FilenameXML.Equals("")) {
				oldFiles.saveOldFile(modell.FilenameXML);
			}
			oldFiles.saveOldFiles2Registry();
		}
		
		/// <summary>
		/// With unsaved changes in either editor the user chooses Yes to save both, No to discard,
		/// or Cancel to keep the window open. The old-file list is written only if closing goes on,
		/// but the font size is saved in every case.
		/// </summary>
		private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			this.modell = CModell.getInstance();
			if(this.modell.XMLModified || this.modell.XSDModified) {
				MessageBoxResult bresult = Basis.readYesNoCancel("Sollen die Änderungen gespeichert werden?", "Programm beenden");
				switch (bresult) {
					case MessageBoxResult.Yes :
						this.modell.saveAllFile(true,true);
						break;
					case MessageBoxResult.No :
						break;
					case MessageBoxResult.Cancel :
						e.Cancel = true;
						break;
				}
			}
			if (!e.Cancel)
				OldFiles.getInstance().saveOldFiles2Registry();
			this.saveFont2Registry();
		}
		
		/// <summary>
		/// Writes the size of the checked font menu item to the registry; clearFontMenues keeps
		/// only one checked, so one value is written, and none if no item is checked.
		/// </summary>
		private void saveFont2Registry() {
			if (this.mnFont8pg.IsChecked) Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 8);
			if (this.mnFont10pg.IsChecked) Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 10);
			if (this.mnFont12pg.IsChecked) Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 12);
			if (this.mnFont14pg.IsChecked) Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 14);
			if (this.mnFont16pg.IsChecked) Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 16);
			if (this.mnFont18pg.IsChecked) Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 18);
			if (this.mnFont20pg.IsChecked) Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 20);
			if (this.mnFont24pg.IsChecked) Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 24);
			if (this.mnFont28pg.IsChecked) Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 28);
			if (this.mnFont30pg.IsChecked) Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 30);
			if (this.mnFont32pg.IsChecked) Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 32);
			if (this.mnFont34pg.IsChecked) Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 34);
			if (this.mnFont36pg.IsChecked) Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 36);
			if (this.mnFont38pg.IsChecked) Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 38);
			if (this.mnFont40pg.IsChecked) Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 40);
			if (this.mnFont42pg.IsChecked) Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 42);
			if (this.mnFont44pg.IsChecked) Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 44);
			if (this.mnFont46pg.IsChecked) Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 46);
			if (this.mnFont48pg.IsChecked) Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 48);
			if (this.mnFont50pg.IsChecked) Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 50);
		}


		
		/// <summary>
		/// Observer callback from CModell.notifyObservers; it shows the current XML file name in
		/// the title.
		/// </summary>
		public void update() {
			this.Title = "XML-Verifier: "+this.modell.FilenameXML;
		}
		
		
		/// <summary>
		/// Unchecks every font size item and then checks the sender, which must be a MenuItem or
		/// the cast throws.
		/// </summary>
		private void clearFontMenues(Object sender) {
			this.mnFont8pg.IsChecked = false;
			this.mnFont10pg.IsChecked = false;
			this.mnFont12pg.IsChecked = false;
			this.mnFont14pg.IsChecked = false;
			this.mnFont16pg.IsChecked = false;
			this.mnFont18pg.IsChecked = false;
			this.mnFont20pg.IsChecked = false;
			this.mnFont24pg.IsChecked = false;
			this.mnFont28pg.IsChecked = false;
			this.mnFont30pg.IsChecked = false;
			this.mnFont32pg.IsChecked = false;
			this.mnFont34pg.IsChecked = false;
			this.mnFont36pg.IsChecked = false;
			this.mnFont38pg.IsChecked = false;
			this.mnFont40pg.IsChecked = false;
			this.mnFont42pg.IsChecked = false;
			this.mnFont44pg.IsChecked = false;
			this.mnFont46pg.IsChecked = false;
			this.mnFont48pg.IsChecked = false;
			this.mnFont50pg.IsChecked = false;
			((MenuItem)sender).IsChecked = true;
		}
		
		/// <summary>
		/// Each font menu item keeps its point size in Tag; Convert.ToInt32 turns it into the size
		/// to apply.
		/// </summary>
		private void mnFont_Click(object sender, RoutedEventArgs e) {
			MenuItem mn = (MenuItem)sender;
			this.clearFontMenues(sender);
			this.setFontsize(Convert.ToInt32(mn.Tag));
		}

		/// <summary>
		/// Each help menu handler passes a fixed topic number to showHelp; Beispiele uses 12 and
		/// Attribute uses 13.
		/// </summary>
		private void mnDatatyp_Click(object sender, RoutedEventArgs e) {
			this.showHelp(1);
		}

		private void mnAnnotation_Click(object sender, RoutedEventArgs e) {
			this.showHelp(2);
		}

		private void mnConstraints_Anzahl_Click(object sender, RoutedEventArgs e) {
			this.showHelp(3);
		}

		private void mnConstraints_Wertebereich_Click(object sender, RoutedEventArgs e) {
			this.showHelp(4);
		}

		private void mnConstraints_StringLength_Click(object sender, RoutedEventArgs e) {
			this.showHelp(5);
		}

		private void mnConstraints_Enumeration_Click(object sender, RoutedEventArgs e) {
			this.showHelp(6);
		}

		private void mnConstraints_Pattern_Click(object sender, RoutedEventArgs e) {
			this.showHelp(7);
		}

		private void mnConstraints_whiteSpace_Click(object sender, RoutedEventArgs e) {
			this.showHelp(8);
		}

		private void mnConstraints_Decimal_Click(object sender, RoutedEventArgs e) {
			this.showHelp(9);
		}

		private void mn_SimpleType_Click(object sender, RoutedEventArgs e) {
			this.showHelp(10);
		}
		
		private void mn_ComplexType_Click(object sender, RoutedEventArgs e) {
			this.showHelp(11);
		}

		private void mnAttribute_Click(object sender, RoutedEventArgs e) {
			this.showHelp(13);
		}

		private void mn_Beispiele_Click(object sender, RoutedEventArgs e) {
			this.showHelp(12);
		}



		
		
		
		
		/// <summary>
		/// Opens the help window for one topic with Show, not ShowDialog, so it stays open beside
		/// the editor and several can be open at once.
		/// </summary>
		private void showHelp(int nr) {
			FShowHelp help = new FShowHelp(nr);
			help.Show();
		}
		  		
		
	} // eof class
} // eof ns
