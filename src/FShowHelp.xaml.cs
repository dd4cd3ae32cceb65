/*
 * Shows a window of fixed help texts about XML Schema, one topic at a time, and lets the user pick
 * a font size that is kept in the registry. The constructor only stores the requested topic
 * number. The Loaded handler first restores the saved font size and then calls showHelp, which
 * builds the topic's text by string concatenation and puts it into the editor control. Menu
 * handlers call showHelp with fixed numbers 1 to 13, or change the font size. A size change in the
 * shown code first has clearFontMenues check only the chosen item, then setFontsize applies the
 * size and saveFont2Registry writes the checked item's size back under the name "fontsize".
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace XMLVerify
{
    /// <summary>
    /// Interaction logic for FShowHelp.xaml
    /// </summary>
    public partial class FShowHelp : Window
    {
       
        /// <summary>
        /// Current font size in points. It starts at 12, is set to 12 again on load and is updated
        /// by setFontsize together with the editor and menu sizes.
        /// </summary>
        int fontsize = 12;
        /// <summary>
        /// Help topic to show once the window has loaded. The constructor overwrites this default
        /// of 1 with its argument, and Window_Loaded passes it to showHelp.
        /// </summary>
        int nr = 1;
        
        /// <summary>
        /// Creates the window for one help topic. Only values 1 to 13 match a case in showHelp. Any
        /// other value leaves the editor with whatever text the XAML gave it, because showHelp has
        /// no default branch.
        /// </summary>
        public FShowHelp(int nr)
        {
            // Builds the named controls from the XAML, so it has to run before editor, mainMenu or
            // any mnFont item is touched.
            InitializeComponent();
            // this.nr names the field, because the parameter of the same name hides it here. No
            // text is shown yet: showHelp runs later in Window_Loaded, when the controls are laid
            // out.
            this.nr = nr;
        }

        /// <summary>
        /// Runs once the window is loaded. It restores the stored font size first and only then
        /// fills the editor with the topic chosen in the constructor.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Starts from 12 points with the 12-point item checked, so a missing or unusable
            // stored value still leaves a checked size item. editor.FontSize itself is not set on
            // this path; it keeps its XAML value unless a stored size matches in
            // setFontsizeRegistry.
            fontsize = 12;
            mnFont12pg.IsChecked = true;
            // Reads the integer stored under the name "fontsize" at the registry location
            // SingVar.C_REG_ADR. This is the same place that saveFont2Registry writes to, so the
            // last chosen size comes back on the next opening.
            int fs = Basis.ReadRegInt(SingVar.C_REG_ADR, "fontsize");
            // Only positive values are passed on. Zero or a negative result leaves the 12-point
            // default in place.
            if (fs > 0)
            {
               // Applies the stored size. Example: a stored 16 checks mnFont16pg, unchecks the
               // other nineteen, sets editor and menu to 16 points and writes 16 back to the same
               // registry value.
               setFontsizeRegistry(fs);
            }
            // Passes the field nr, which was set in the constructor.
            showHelp(nr);
        }

        /// <summary>
        /// Maps a stored size to its menu item. Only twenty sizes have an item: 8 to 20 in steps of
        /// 2, then 24, then 28 to 50 in steps of 2. Any other positive value, such as 22 or 26,
        /// matches no branch, so nothing changes and the 12-point state from Window_Loaded stays.
        /// The tests are separate ifs rather than else-if, but the values are distinct, so at most
        /// one branch runs.
        /// </summary>
        void setFontsizeRegistry(int fs)
        {
            // Each branch takes the same three steps: check the item, let clearFontMenues uncheck
            // all twenty and check it again, then apply and save the size.
            if (fs == 8)
            {
                mnFont8pg.IsChecked = true;
                clearFontMenues(mnFont8pg);
                // setFontsize must come after clearFontMenues, because the saved value is read
                // from the checked items. Example: if it ran first for 8, both 8 and the 12
                // checked in Window_Loaded would be checked. saveFont2Registry would write 8 and
                // then 12, and 12 would remain stored.
                setFontsize(8);
            }

            if (fs == 10)
            {
                mnFont10pg.IsChecked = true;
                clearFontMenues(mnFont10pg);
                setFontsize(10);
            }

            if (fs == 12)
            {
                mnFont12pg.IsChecked = true;
                clearFontMenues(mnFont12pg);
                setFontsize(12);
            }

            if (fs == 14)
            {
                mnFont14pg.IsChecked = true;
                clearFontMenues(mnFont14pg);
                setFontsize(14);
            }

            if (fs == 16)
            {
                mnFont16pg.IsChecked = true;
                clearFontMenues(mnFont16pg);
                setFontsize(16);
            }

            if (fs == 18)
            {
                mnFont18pg.IsChecked = true;
                clearFontMenues(mnFont18pg);
                setFontsize(18);
            }

            // After 20 the next item is 24; no branch exists for 22.
            if (fs ==20)
            {
                mnFont20pg.IsChecked = true;
                clearFontMenues(mnFont20pg);
                setFontsize(20);
            }

            if (fs == 24)
            {
                mnFont24pg.IsChecked = true;
                clearFontMenues(mnFont24pg);
                setFontsize(24);
            }

            // There is no 26-point item; after 24 the next branch is 28.
            if (fs == 28)
            {
                mnFont28pg.IsChecked = true;
                clearFontMenues(mnFont28pg);
                setFontsize(28);
            }

            if (fs == 30)
            {
                mnFont30pg.IsChecked = true;
                clearFontMenues(mnFont30pg);
                setFontsize(30);
            }

            if (fs == 32)
            {
                mnFont32pg.IsChecked = true;
                clearFontMenues(mnFont32pg);
                setFontsize(32);
            }

            if (fs == 34)
            {
                mnFont34pg.IsChecked = true;
                clearFontMenues(mnFont34pg);
                setFontsize(34);
            }

            if (fs == 36)
            {
                mnFont36pg.IsChecked = true;
                clearFontMenues(mnFont36pg);
                setFontsize(36);
            }

            if (fs == 38)
            {
                mnFont38pg.IsChecked = true;
                clearFontMenues(mnFont38pg);
                setFontsize(38);
            }

            if (fs == 40)
            {
                mnFont40pg.IsChecked = true;
                clearFontMenues(mnFont40pg);
                setFontsize(40);
            }

            if (fs == 42)
            {
                mnFont42pg.IsChecked = true;
                clearFontMenues(mnFont42pg);
                setFontsize(42);
            }

            if (fs == 44)
            {
                mnFont44pg.IsChecked = true;
                clearFontMenues(mnFont44pg);
                setFontsize(44);
            }

            if (fs == 46)
            {
                mnFont46pg.IsChecked = true;
                clearFontMenues(mnFont46pg);
                setFontsize(46);
            }

            if (fs == 48)
            {
                mnFont48pg.IsChecked = true;
                clearFontMenues(mnFont48pg);
                setFontsize(48);
            }

            if (fs == 50)
            {
                mnFont50pg.IsChecked = true;
                clearFontMenues(mnFont50pg);
                setFontsize(50);
            }
        }

        /// <summary>
        /// Shared Click handler for the size items. The size comes from each item's Tag, so no
        /// per-size code is needed here. A new size still needs an item with a numeric Tag, a line
        /// in clearFontMenues and a branch in setFontsizeRegistry and saveFont2Registry. Without
        /// them, that item would stay checked when another size is picked, and its size would not
        /// be saved.
        /// </summary>
        private void mnFont_Click(object sender, RoutedEventArgs e)
        {
            // The cast throws InvalidCastException if this handler is wired to anything but a
            // MenuItem.
            MenuItem mn = (MenuItem)sender;
            // Must come before setFontsize: saveFont2Registry writes the size of whichever items
            // are checked, so the clicked item has to be the only checked one first.
            clearFontMenues(sender);
            // Convert.ToInt32 turns a Tag such as the string "24" into 24, and a Tag that is not
            // numeric throws FormatException. Example: Tag "24" gives editor and menu 24 points,
            // and saveFont2Registry finds mnFont24pg checked and writes 24.
            setFontsize(Convert.ToInt32(mn.Tag));
        }

        /// <summary>
        /// Applies one size to both the text area and the menu bar, so the menu text scales with
        /// the help text, then stores it. The int widens implicitly to the double FontSize
        /// property.
        /// </summary>
        void setFontsize(int size)
        {
            // Keeps the field in step with the size shown.
            fontsize = size;
            editor.FontSize = size;
            mainMenu.FontSize = size;
            // The stored value does not come from size but from the checked menu item. Callers
            // must therefore update the check marks first, as both shown callers do through
            // clearFontMenues.
            saveFont2Registry();
        }

        /// <summary>
        /// Makes the size items behave like a radio group: all twenty are unchecked, then the item
        /// passed in is checked. The parameter is typed object, so a Click handler's sender can be
        /// passed straight through.
        /// </summary>
        void clearFontMenues(object sender)
        {
            mnFont8pg.IsChecked = false;
            mnFont10pg.IsChecked = false;
            mnFont12pg.IsChecked = false;
            mnFont14pg.IsChecked = false;
            mnFont16pg.IsChecked = false;
            mnFont18pg.IsChecked = false;
            mnFont20pg.IsChecked = false;
            mnFont24pg.IsChecked = false;
            mnFont28pg.IsChecked = false;
            mnFont30pg.IsChecked = false;
            mnFont32pg.IsChecked = false;
            mnFont34pg.IsChecked = false;
            mnFont36pg.IsChecked = false;
            mnFont38pg.IsChecked = false;
            mnFont40pg.IsChecked = false;
            mnFont42pg.IsChecked = false;
            mnFont44pg.IsChecked = false;
            mnFont46pg.IsChecked = false;
            mnFont48pg.IsChecked = false;
            mnFont50pg.IsChecked = false;
            // The cast comes after the unchecking, so a sender that is not a MenuItem throws
            // InvalidCastException with no size item left checked.
            MenuItem mn = (MenuItem)sender;
            // Checking last means the passed item ends checked, even though it was just cleared as
            // one of the twenty.
            mn.IsChecked = true;
        }


        /// <summary>
        /// Replaces the editor's whole text with the help for one topic. Each case starts s with =
        /// and appends lines with +=, using \r\n as the line break, then writes editor.Text once,
        /// so nothing from earlier text remains. A number outside 1 to 13 matches no case and there
        /// is no default, so editor.Text keeps its previous content.
        /// </summary>
        void showHelp(int nr)
        {
            // Rebuilt on every call. For an unmatched topic it is simply dropped.
            string s = "";

            // The parameter nr hides the field nr inside this method, so menu handlers can show
            // another topic without changing the field.
            switch (nr)
            {
                // Topic 1 lists the XML Schema built-in types with their value ranges, followed by
                // a first student example as an XML file and its schema. Columns are separated
                // with one to three \t characters, so their alignment depends on the editor's tab
                // width and font.
                case 1:    /*   Datatypes    */
                    // The texts mix German and English and are shown exactly as written. They are
                    // plain strings; nothing here parses or validates them as XML.
                    s = "Primitve Datatypes (atomare Datatypes à la Java, C, C#)\r\n";
                    s += "xsd:string\r\n";
                    s += "xsd:hexBinary\t\tbel. hexadezimale Strings,  0E03\r\n";
                    s += "xsd:base64Binary\t\t\r\n";
                    s += "\r\n";
                    s += "  // ganzahlig\r\n";
                    // The ranges use dots as thousands separators and are text only; no value is
                    // checked against them.
                    s += "xsd:byte\t\t\t(-128 -> +127)\r\n";
                    s += "xsd:short\t\t\t(-32.768 -> +32.767)\r\n";
                    s += "xsd:int\t\t\t(-2.147.483.648 -> +2.147.483.647)\r\n";
                    s += "xsd:unsignedByte\t\t(0 -> 255)\r\n";
                    s += "xsd:unsignedShort\t\t(0 -> 65.535))\r\n";
                    s += "xsd:unsignedInt\t\t(0 bis 4.294.967.295)\r\n";
                    s += "xsd:unsignedLong\t\t(0 bis 1.8446.744.073.709.551.615)\r\n";
                    s += "\r\n";
                    // The unbounded integer type and its four sign-limited subtypes follow the
                    // fixed-size ones, each with a one-line note on whether zero is included.
                    s += "xsd:integer\t\t(wide range, base of decimal)\r\n";
                    s += "xsd:negativeInteger \t\tOnly negative numbers, without zero\r\n";
                    s += "xsd:nonNegativeInteger \t\tOnly positive numbers, with zero\r\n";
                    s += "xsd:nonPositiveInteger \t\tOnly negative numbers, with zero\r\n";
                    s += "xsd:positiveInteger \t\tOnly positive numbers, without zero\r\n";
                    s += "\r\n";
                    s += " // with fraction\r\n";
                    s += "xsd:float\t\t\t-INF, +INF, NAN\r\n";
                    s += "xsd:double\t\t-INF, +INF, NAN\r\n";
                    s += "xsd:decimal\t\toptional: definition of the range\r\n";
                    s += "\r\n";
                    s += "xsd:Boolean\t\ttrue, false, 1, 0\r\n";
                    s += "\r\n";
                    // These date and time lines are padded with spaces instead of tabs, so they
                    // line up with each other in a fixed-width font.
                    s += "xsd:date          <date>2015-11-25</date>\r\n";
                    s += "xsd:time          <time>09:45:49</time>  \r\n";
                    s += "xsd:dateTime      <datettime>2002-05-30T09:00:00</datettime> \r\n";
                    s += "xsd:duration\t\tDuration of the time\r\n";
                    s += "\t\t\tP nY nM nT nH nM nS\r\n";
                    s += "\t\t\tnY Anzahl der Jahre, nM=Count of the months\r\n";
                    s += "xsd:GDay\t\tDays of the gregorian calendar\r\n";
                    s += "xsd:GMonth\t\t11 = November\r\n";
                    s += "xsd:GMonthDay\t\t03-11\t11. März\r\n";
                    s += "xsd:GYear\t\tYear  of the gregorian calendar\r\n";
                    s += "xsd:GYearMonth\t\t2012-11, November 2012\r\n";
                    s += "\r\n";
                    // In XML Schema, an xsd:ID value must be unique within a document and start
                    // like a name, which is what the two notes below describe.
                    s += "xsd:ID\t\t\tID à la Personal Number, its starts with a letter!\r\n";
                    // Each \" inside the literal produces one quote character of the XML attribute
                    // shown in the sample.
                    s += "                 Bsp: <xsd:attribute name=\"mnr\" type=\"xsd:ID\" />\r\n";
                    s += "                 Prüft, ob ein Eintrag doppelt ist\r\n";
                    s += "\r\n";
                    s += "1.  Sample: Student (xsd_bsp1)\r\n";
                    s += "--------------------------------------------------\r\n";
                    s += "XML-Datei:\r\n";
                    s += "\r\n";
                    // The sample XML and XSD are embedded as literal text, each line ending in
                    // \r\n so that the editor shows them line by line.
                    s += "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n";
                    s += "<vorlesung >\r\n";
                    s += "  <student>\r\n";
                    s += "    Meier\r\n";
                    s += "  </student>\r\n";
                    s += "</vorlesung>\r\n";
                    s += "XSD-Datei:\r\n";
                    s += "\r\n";
                    s += "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n";
                    s += "<xsd:schema xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n";
                    s += "<xsd:element name=\"vorlesung\">\r\n";
                    s += "  <xsd:complexType>\r\n";
                    s += "   <xsd:sequence>\r\n";
                    s += "     <xsd:element ref=\"student\" />\r\n";
                    s += "   </xsd:sequence>\r\n";
                    s += "  </xsd:complexType>\r\n";
                    s += "</xsd:element>\r\n";
                    s += "\r\n";
                    s += " <xsd:element name=\"student\" type=\"xsd:string\"/>\r\n";
                    s += "\r\n";
                    s += "</xsd:schema>\r\n";
                    // Every case ends the same way: the finished string goes to editor.Text and
                    // the switch is left.
                    editor.Text = s;
                    break;
                // Topic 2 shows how xsd:annotation with xsd:documentation is written, compared
                // with ordinary comments in <!-- --> form.
                case 2:   /*    Annotations    */
                    s = "Bemerkungen (annotation)\r\n";
                    s += "------------------------\r\n";
                    s += "\r\n";
                    s += "annotation can yout put in every place of the file.:\r\n";
                    s += "\r\n";
                    s += "<xsd:annotation>\r\n";
                    s += "<xsd:documentation>XML macht Spaß</xsd:documentation>\r\n";
                    s += "</xsd:annotation>\r\n";
                    s += "\r\n";
                    s += "\r\n";
                    s += "Es gibt auch Kommentare à la HTML, die aber nicht gesucht werden können:\r\n";
                    s += "\r\n";
                    s += "<!--    Kommentar   -->\r\n";
                    editor.Text = s;
                    break;

                // Topic 3 covers the occurrence limits minOccurs and maxOccurs, with one optional
                // element and one that may repeat without limit.
                case 3:   /*    Constraints Count    */
                    s = "Constraints for the elements:\r\n";
                    s += "\r\n";
                    s += "Count (minimal und maximal)\r\n";
                    s += "minOccurs bestimmt die untere Grenze (einschließlich).\r\n";
                    // The value "unbounded" is quoted inside the text, so its quotes are escaped
                    // as \".
                    s += "maxOccurs bestimmt die obere Grenze (einschließlich). maxOccurs kann auch \"unbounded\" als Wert haben.\r\n";
                    s += "Sample:\r\n";
                    s += "----------\r\n";
                    s += "<xsd:element name=\"anzStudenten\"  type=\"xsd:integer\" minOccurs=\"0\"/>\r\n";
                    s += "<xsd:element name=\"kommentar\"  type=\"xsd:string\"  minOccurs=\"0\" maxOccurs=\"unbounded\"/>\r\n";
                    editor.Text = s;
                    break;

                // Topic 4 lists the four range facets with their comparison signs, and a month
                // type limited to 1 through 12.
                case 4:   /*    Constraints Range    */
                    s = "Um die einzelnen Knoten einschränken zu können, stehen folgende Techniken zur Verfügung:\r\n";
                    s += "\r\n";
                    s += "Wertebereich:\r\n";
                    s += "  minExclusive  >\r\n";
                    s += "  minInclusive  >=\r\n";
                    s += "  maxExclusive  <\r\n";
                    s += "  maxInclusive  <=\r\n";
                    s += "\r\n";
                    // The note states that, for integer types, an exclusive lower bound of 0
                    // equals an inclusive bound of 1. Topic 10 shows the same month type written
                    // both ways.
                    s += "  minExclusive  0\t\t\tist identisch  mit minInclusive  1 bei Integer-Typen!\r\n";
                    s += "  Nicht bei Nachkommastellen\r\n";
                    s += "\r\n";
                    s += "Sample Range:\r\n";
                    s += "--------------\r\n";
                    s += "<xsd:simpleType name=\"monatIntType\">\r\n";
                    s += "  <xsd:restriction base=\"xsd:integer\">\r\n";
                    s += "    <xsd:minInclusive value=\"1\"/>\r\n";
                    s += "     <xsd:maxInclusive value=\"12\"/>\r\n";
                    s += "   </xsd:restriction>\r\n";
                    s += "</xsd:simpleType>\r\n";
                    editor.Text = s;
                    break;

                // Topic 5 covers length, minLength and maxLength, with a string type limited to 3
                // to 30 characters.
                case 5:   /*    String Length    */
                    s = "Um die einzelnen Knoten einschränken zu können, stehen folgende Techniken zur Verfügung:\r\n";
                    s += "\r\n";
                    s += "Längenbeschränkungen bei Strings:\r\n";
                    s += "  length\r\n";
                    s += "  minLength\r\n";
                    s += "  maxLength\r\n";
                    s += "\r\n";

                    s += "Beispiel Längenbeschränkung:\r\n";
                    s += "-----------------------\r\n";
                    s += "<xsd:simpleType name=\"myType\">\r\n";
                    s += "  <xsd:restriction base=\"xsd:string\">\r\n";
                    s += "    <xsd:minLength value=\"3\"/>\r\n";
                    s += "    <xsd:maxLength value=\"30\"/>\r\n";
                    s += "  </xsd:restriction>\r\n";
                    s += "</xsd:simpleType>\r\n";
                    editor.Text = s;
                    break;

                // Topic 6 covers restriction by a list of allowed values, with a string type that
                // accepts exactly three values.
                case 6:   /*    Enumeration    */
                    s = "Um die einzelnen Knoten einschränken zu können, stehen folgende Techniken zur Verfügung:\r\n";
                    s += "\r\n";
                    s += "Enumeration\r\n";
                    s += " Beschränkung durch Angabe alternativer Werte.\r\n";
                    s += " Sample: enumeration value=\"ATI\"\r\n";
                    s += "\r\n";
                    s += "Aufzählung:\r\n";
                    s += "-------------\r\n";
                    s += "<xsd:element name=\"auto\" type=\"autoType\"/>\r\n";
                    s += "\r\n";
                    s += "<xsd:simpleType name=\"autoType\">\r\n";
                    s += "  <xsd:restriction base=\"xsd:string\">\r\n";
                    s += "    <xsd:enumeration value=\"Audi\"/>\r\n";
                    s += "    <xsd:enumeration value=\"Volkswagen\"/>\r\n";
                    s += "    <xsd:enumeration value=\"BMW\"/>\r\n";
                    s += "  </xsd:restriction>\r\n";
                    s += "</xsd:simpleType>\r\n";
                    editor.Text = s;
                    break;

                // Topic 7 covers the pattern facet. The regular expressions sit inside C# strings,
                // so only their quotes need escaping; brackets, braces and the pipe in
                // "male|female|unisex" appear in the editor as written.
                case 7:   /*    Pattern    */
                    s = "Um die einzelnen Knoten einschränken zu können, stehen folgende Techniken zur Verfügung:\r\n";
                    s += "\r\n";
                    s += "pattern\r\n";
                    s += "  Beschränkung durch Angabe eines regulären Ausdrucks.\r\n";
                    // The sample pattern accepts an optional "D " followed by exactly five digits,
                    // as the next appended line states in the text.
                    s += "  Deutsche Postleitzahlen: pattern value=\"(D ){0,1}[0-9]{5}\"\r\n";
                    s += "  \"D\" ist optional gefolgt von fünf Ziffern\r\n";
                    s += "\r\n";
                    s += "Samples:\r\n";
                    s += "<xsd:simpleType name=\"BuchstabeType\"  >\r\n";
                    s += "  <xsd:restriction base=\"xsd:string\">\r\n";
                    s += "    <xsd:pattern value=\"[a-z]\"/>\r\n";
                    s += "  </xsd:restriction>\r\n";
                    s += "</xsd:simpleType>\r\n";
                    s += "\r\n";
                    s += "\r\n";
                    s += "<xsd:simpleType name=\"InitialenType\" >\r\n";
                    s += "  <xsd:restriction base=\"xsd:string\">\r\n";
                    s += "    <xsd:pattern value=\"[A-Z][A-Z][A-Z]\"/>\r\n";
                    s += "  </xsd:restriction>\r\n";
                    s += "</xsd:simpleType>\r\n";
                    s += "\r\n";
                    s += "\r\n";
                    s += "<xsd:simpleType name=\"InitialenType\" >\r\n";
                    s += "  <xsd:restriction base=\"xsd:string\">\r\n";
                    s += "    <xsd:pattern value=\"[a-zA-Z][a-zA-Z][a-zA-Z]\"/>\r\n";
                    s += "  </xsd:restriction>\r\n";
                    s += "</xsd:simpleType>\r\n";
                    s += "\r\n";
                    s += "\r\n";
                    s += "<xsd:simpleType name=\"ZeichenType\" >\r\n";
                    s += "  <xsd:restriction base=\"xsd:string\">\r\n";
                    s += "    <xsd:pattern value=\"[xyz]\"/>\r\n";
                    s += "  </xsd:restriction>\r\n";
                    s += "</xsd:simpleType>\r\n";
                    s += "\r\n";
                    s += "\r\n";
                    // In XML Schema, several pattern facets in one restriction are alternatives,
                    // so this sample type accepts a value that matches any one of the three
                    // patterns.
                    s += "<xsd:simpleType name=\"ArtikelnummerType\" >\r\n";
                    s += "  <xsd:restriction base=\"xsd:integer\">\r\n";
                    s += "    <xsd:pattern value=\"[0-9][0-9][0-9][0-9][0-9]\"/>\r\n";
                    s += "    <xsd:pattern value=\"[0-9]{5}\"/>\r\n";
                    s += "    <xsd:pattern value=\"[0-9]{1,5}\"/>\r\n";
                    s += "  </xsd:restriction>\r\n";
                    s += "</xsd:simpleType>\r\n";
                    s += "\r\n";
                    s += "\r\n";
                    s += "<xsd:simpleType name=\"wortType\">\r\n";
                    s += "  <xsd:restriction base=\"xsd:string\">\r\n";
                    s += "    <xsd:pattern value=\"[a-z]{0,}\"/>\r\n";
                    s += "  </xsd:restriction>\r\n";
                    s += "</xsd:simpleType>\r\n";
                    s += "\r\n";
                    s += "\r\n";
                    s += "<xsd:simpleType name=\"letterType\">\r\n";
                    s += "  <xsd:restriction base=\"xsd:string\">\r\n";
                    s += "    <xsd:pattern value=\"[A-Z][a-z]{1,}\"/>\r\n";
                    s += "  </xsd:restriction>\r\n";
                    s += "</xsd:simpleType>\r\n";
                    s += "\r\n";
                    s += "\r\n";
                    s += "<xsd:simpleType name=\"geschlechtType\">\r\n";
                    s += "  <xsd:restriction base=\"xsd:string\">\r\n";
                    s += "    <xsd:pattern value=\"male|female|unisex\"/>\r\n";
                    s += "  </xsd:restriction>\r\n";
                    s += "</xsd:simpleType>\r\n";
                    s += "\r\n";
                    s += "\r\n";
                    s += "<xsd:simpleType name=\"passwortType\">\r\n";
                    s += "  <xsd:restriction base=\"xsd:string\">\r\n";
                    // The quantifier {8} in this sample requires exactly eight characters from
                    // letters, digits and underscore.
                    s += "    <xsd:pattern value=\"[a-zA-Z0-9_]{8}\"/>\r\n";
                    s += "  </xsd:restriction>\r\n";
                    s += "</xsd:simpleType>\r\n";
                    editor.Text = s;
                    break;

                // Topic 8 covers the whiteSpace facet values preserve, replace and collapse, with
                // xml:space samples and an element restricted with whiteSpace preserve.
                case 8:   /*    Constraints whiteSpace    */
                    s = "Um die einzelnen Knoten einschränken zu können, stehen folgende Techniken zur Verfügung:\r\n";
                    s += "\r\n";
                    s += "whiteSpace – Behandlung von Leerzeichen und Tabs\r\n";
                    s += "\r\n";

                    s += "Mögliche Varianten: \r\n";
                    s += "    \"preserve\" ist der Standardwert und löscht KEINE \"white space\".\r\n";
                    s += "    \"replace\" ersetzt alle \"white space characters\" mit Leerzeichen.\r\n";
                    s += "    \"collapse löscht die \"white spaces\" am Anfang und am Ende (à la trim).\r\n";
                    s += "\r\n";
                    s += "Samples:\r\n";
                    s += "<student xml:space=\"preserve\">\r\n";
                    s += "    <student> Hans   Hugo   Müller  Lüdenscheidt</student>\r\n";
                    s += "</student>\r\n";
                    s += "\r\n";
                    s += "<signature xml:space=\"default\">-Alix</signature>\r\n";
                    s += "<xsd:element name=\"addresse\">\r\n";
                    s += "  <xsd:simpleType>\r\n";
                    s += "    <xsd:restriction base=\"xsd:string\">\r\n";
                    s += "      <xsd:whiteSpace value=\"preserve\"/>\r\n";
                    s += "    </xsd:restriction>\r\n";
                    s += "  </xsd:simpleType>\r\n";
                    s += "</xsd:element> \r\n";
                    editor.Text = s;
                    break;

                // Topic 9 covers totalDigits and fractionDigits, with a decimal type of at most 20
                // digits, of which at most 11 may follow the decimal point.
                case 9:   /*    Constraints Decimal   */
                    s = "Um die einzelnen Knoten einschränken zu können, stehen folgende Techniken zur Verfügung:\r\n";
                    s += "\r\n";
                    s += "Einschränkung der Dezimalstellen (Gesamtzahl und Nachkommastellen)\r\n";
                    s += "  totalDigits\r\n";
                    s += "  fractionDigits\r\n";
                    s += "\r\n";
                    s += "Dezimal-Stellen:\r\n";
                    s += "-----------------\r\n";
                    s += "totalDigits: Gesamtanzahl der Zahl\r\n";
                    s += "fractionDigits: Nachklommastellen der Zahl\r\n";
                    s += "<xsd:simpleType name=\"decimalTyp\">\r\n";
                    s += "  <xsd:restriction base=\"xsd:decimal\">\r\n";
                    s += "    <xsd:totalDigits value=\"20\"/>\r\n";
                    s += "    <xsd:fractionDigits value=\"11\"/>\r\n";
                    s += "  </xsd:restriction>\r\n";
                    s += "</xsd:simpleType>\r\n";
                    editor.Text = s;
                    break;

                // Topic 10 is a summary of simpleType. It repeats, in one place, the samples for
                // value range, enumeration, string length, pattern and decimal digits from topics
                // 4 to 7 and 9.
                case 10:   /*    SimpleType    */
                    s = "SimpleType:\r\n";
                    // This append has no \r\n; the next line supplies the break, so the dashes
                    // still end their own line.
                    s += "----------";
                    s += "\r\n";
                    s += "\r\n";
                    s += "This typ has no subelements. \r\n";
                    s += "Here one can define the properties of the element\r\n";
                    s += "\r\n";
                    s += "Range of the value:\r\n";
                    s += "-------------\r\n";
                    s += "<xsd:simpleType name=\"monatIntType\">\r\n";
                    s += "  <xsd:restriction base=\"xsd:integer\">\r\n";
                    s += "    <xsd:minInclusive value=\"1\"/>\r\n";
                    s += "    <xsd:maxInclusive value=\"12\"/>\r\n";
                    s += "</xsd:restriction>\r\n";
                    s += "  </xsd:simpleType>\r\n";
                    s += "\r\n";
                    // The same month type as above, written with exclusive bounds 0 and 13, which
                    // accept the same integers 1 to 12.
                    s += "<xsd:simpleType name=\"monatIntType\">\r\n";
                    s += "  <xsd:restriction base=\"xsd:integer\">\r\n";
                    s += "    <xsd:minExclusive value=\"0\"/>\r\n";
                    s += "    <xsd:maxExclusive value=\"13\"/>\r\n";
                    s += "</xsd:restriction>\r\n";
                    s += "  </xsd:simpleType>\r\n";
                    s += "\r\n";
                    s += "Enumeration:\r\n";
                    s += "-----------\r\n";
                    s += "  <xsd:simpleType name=\"autoType\">\r\n";
                    s += "    <xsd:restriction base=\"xsd:string\">\r\n";
                    s += "      <xsd:enumeration value=\"Audi\"/>\r\n";
                    s += "      <xsd:enumeration value=\"Volkswagen\"/>\r\n";
                    s += "      <xsd:enumeration value=\"BMW\"/>\r\n";
                    s += "    </xsd:restriction>\r\n";
                    s += "  </xsd:simpleType>\r\n";
                    s += "\r\n";
                    s += "\r\n";
                    // The length sample here allows 3 to 29 characters, unlike the 3 to 30 of
                    // topic 5; both are plain text and independent of each other.
                    s += "Constrainst for the length of a string:\r\n";
                    s += "-------------------\r\n";
                    s += "<xsd:simpleType name=\"myType\">\r\n";
                    s += "  <xsd:restriction base=\"xsd:string\">\r\n";
                    s += "    <xsd:minLength value=\"3\"/>\r\n";
                    s += "    <xsd:maxLength value=\"29\"/>\r\n";
                    s += "  </xsd:restriction>\r\n";
                    s += "</xsd:simpleType>\r\n";
                    s += "\r\n";
                    s += "  <xsd:simpleType name=\"InitialenType\">\r\n";
                    s += "    <xsd:restriction base=\"xsd:string\">\r\n";
                    s += "      <xsd:pattern value=\"[a-zA-Z][a-zA-Z][a-zA-Z]\"/>\r\n";
                    s += "    </xsd:restriction>\r\n";
                    s += "  </xsd:simpleType>\r\n";
                    s += "\r\n";
                    s += "\r\n";
                    s += "<xsd:simpleType name=\"decimalType\">\r\n";
                    s += "  <xsd:restriction base=\"xsd:decimal\">\r\n";
                    s += "    <xsd:totalDigits value=\"20\"/>\r\n";
                    s += "    <xsd:fractionDigits value=\"11\"/>\r\n";
                    s += "  </xsd:restriction>\r\n";
                    s += "</xsd:simpleType>\r\n";
                    s += "\r\n";
                    s += "  <xsd:simpleType name=\"geschlechtType\">\r\n";
                    s += "    <xsd:restriction base=\"xsd:string\">\r\n";
                    s += "      <xsd:pattern value=\"male|female|unisex\"/>\r\n";
                    s += "    </xsd:restriction>\r\n";
                    s += "  </xsd:simpleType>\r\n";
                    s += "\r\n";
                    editor.Text = s;
                    break;

                // Topic 11 describes complexType as an element with a sequence of child elements.
                // The vorlesungType and studentType samples appear twice, the second time with
                // matrnr bound to the integer type matrnrType, which must be at least 1.
                case 11:   /*    ComplexType    */
                    s = "ComplexType\r\n";
                    // As in topic 10, the dashes get their line break from the next append.
                    s += "-----------";
                    s += "\r\n";
                    s += "\r\n";
                    s += "A complextype is a class. It has one or more simple elements or one or mote subelements (complextypes).\r\n";
                    s += "\r\n";
                    s += "<xsd:complexType  name=\"root\">\r\n";
                    s += "  <xsd:sequence>\r\n";
                    s += "   <xsd:element name=\"name\" type=\"xsd:string\" />\r\n";
                    s += "  </xsd:sequence>\r\n";
                    s += "</xsd:complexType>\r\n";
                    s += "\r\n";
                    s += "\r\n";
                    s += "\r\n";
                    s += "Samples:\r\n";
                    s += "\r\n";
                    s += "  <xsd:complexType name=\"vorlesungType\">\r\n";
                    s += "   <xsd:sequence>\r\n";
                    s += "   <xsd:element name=\"student\" type=\"studentType\" />\r\n";
                    s += "   </xsd:sequence>\r\n";
                    s += "  </xsd:complexType>\r\n";
                    s += "\r\n";
                    s += "\r\n";
                    s += "Die Grundstruktur ist immer:\r\n";
                    s += "•\tcomplexType\r\n";
                    s += "•\tsequenz\r\n";
                    s += "\r\n";
                    s += "Es ist immer besser, wenn man die Subelemente in einem zusätzlichen Abschnitt definiert:\r\n";
                    s += "\r\n";
                    s += "<xsd:complexType name=\"studentType\">\r\n";
                    s += "  <xsd:sequence>\r\n";
                    s += "   <xsd:element name=\"vorname\" type=\"xsd:string\" />\r\n";
                    s += "   <xsd:element name=\"nachname\" type=\"xsd:string\" />\r\n";
                    s += "   <xsd:element name=\"matrnr\" type=\"xsd:string\" />\r\n";
                    s += "  </xsd:sequence>\r\n";
                    s += "</xsd:complexType>\r\n";
                    s += "\r\n";
                    s += "\r\n";
                    s += "Der Student besteht, laut Modell, aus Vorname, Nachname und Matrikelnummer.\r\n";
                    s += "2. Beispiel: Ein ComplexType hat ein oder mehrere Unterelemente.\r\n";
                    s += "\r\n";
                    s += "Beispiel:\r\n";
                    s += "\r\n";
                    s += "  <xsd:complexType name=\"vorlesungType\">\r\n";
                    s += "   <xsd:sequence>\r\n";
                    s += "   <xsd:element name=\"student\" type=\"studentType\" />\r\n";
                    s += "   </xsd:sequence>\r\n";
                    s += "  </xsd:complexType>\r\n";
                    s += "\r\n";
                    s += "\r\n";
                    s += "Die Grundstruktur ist immer:\r\n";
                    s += "•\tcomplexType\r\n";
                    s += "•\tsequenz\r\n";
                    s += "\r\n";
                    s += "Es ist immer besser, wenn man die Subelemente in einem zusätzlichen Abschnitt definiert:\r\n";
                    s += "\r\n";
                    s += "<xsd:complexType name=\"studentType\">\r\n";
                    s += "  <xsd:sequence>\r\n";
                    s += "   <xsd:element name=\"vorname\" type=\"xsd:string\" />\r\n";
                    s += "   <xsd:element name=\"nachname\" type=\"xsd:string\" />\r\n";
                    s += "   <xsd:element name=\"matrnr\" type=\"matrnrType\" />\r\n";
                    s += "  </xsd:sequence>\r\n";
                    s += "</xsd:complexType>\r\n";
                    s += "\r\n";
                    // This sample writes attribute values in single quotes, so the C# string needs
                    // no escaping for them.
                    s += "<xsd:simpleType name='matrnrType'>\r\n";
                    s += "  <xsd:restriction base='xsd:integer'>\r\n";
                    s += "   <xsd:minInclusive value='1'/>\r\n";
                    s += "  </xsd:restriction>\r\n";
                    s += "</xsd:simpleType>\r\n";
                    s += "\r\n";
                    s += "\r\n";
                    s += "Der Student besteht, laut Modell, aus Vorname, Nachname und Matrikelnummer.\r\n";
                    s += "Die Matrikelnummer wird in \"matrnrType\" definiert.\r\n";
                    editor.Text = s;
                    break;

                // Topic 12 holds three complete pairs of an XML instance and its schema: a lecture
                // with an optional student and a lecturer, a list of address records with an
                // enumerated field, and a person whose Name type is extended with an ID attribute.
                // The pieces are appended in order, so the examples appear in the order written.
                case 12:   /*    Beispiele    */
                    s = "1.  Beispiel: Speichern eines Studenten (xsd_bsp1)\r\n";
                    s += "--------------------------------------------------\r\n";
                    s += "\r\n";
                    s += "XML-Datei:\r\n";
                    s += "\r\n";
                    s += "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n";
                    s += "\r\n";
                    // The instance declares the xsi namespace but names no schema location, so the
                    // text shows the two files only side by side.
                    s += "<vorlesung xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">\r\n";
                    s += "\r\n";
                    s += "    <student>\r\n";
                    s += "      Meier\r\n";
                    s += "    </student>\r\n";
                    s += "   \r\n";
                    s += "  <dozent>\r\n";
                    s += "      Schulze\r\n";
                    s += "    </dozent>\r\n";
                    s += "   \r\n";
                    s += "  </vorlesung>\r\n";
                    s += "\r\n";
                    s += "\r\n";
                    s += "XSD-Datei:\r\n";
                    s += "\r\n";
                    s += "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n";
                    s += "\r\n";
                    s += "<xsd:schema xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n";
                    s += "   \r\n";
                    s += "  <xsd:element name=\"vorlesung\">\r\n";
                    s += "\r\n";
                    s += "    <xsd:complexType>\r\n";
                    s += "      <xsd:sequence>\r\n";
                    s += "\r\n";
                    // In this schema, student may be left out because of minOccurs 0, while
                    // dozent, which has no minOccurs, must appear exactly once by the XML Schema
                    // default.
                    s += "        <xsd:element name=\"student\" type=\"studentType\" minOccurs=\"0\" />\r\n";
                    s += "        <xsd:element name=\"dozent\" type=\"dozentType\" />\r\n";
                    s += "\r\n";
                    s += "      </xsd:sequence>\r\n";
                    s += "    </xsd:complexType>\r\n";
                    s += "  </xsd:element>\r\n";
                    s += "  \r\n";
                    s += "<xsd:simpleType name=\"studentType\">\r\n";
                    s += "  <xsd:restriction base=\"xsd:string\">\r\n";
                    s += "    <xsd:minLength value=\"3\"/>\r\n";
                    s += "    <xsd:maxLength value=\"30\"/>\r\n";
                    s += "  </xsd:restriction>\r\n";
                    s += "</xsd:simpleType>\r\n";
                    s += "  \r\n";
                    s += "<xsd:simpleType name=\"dozentType\">\r\n";
                    s += "  <xsd:restriction base=\"xsd:string\">\r\n";
                    s += "    <xsd:minLength value=\"3\"/>\r\n";
                    s += "    <xsd:maxLength value=\"40\"/>\r\n";
                    s += "  </xsd:restriction>\r\n";
                    s += "</xsd:simpleType>\r\n";
                    s += "\r\n";
                    s += "</xsd:schema>\r\n";
                    s += "\r\n";
                    s += "\r\n";
                    s += "\r\n";
                    s += "2.  Beispiel: Datensatz (xsd_bsp5)\r\n";
                    s += "----------------------------------\r\n";
                    s += "\r\n";
                    s += "XML-Datei:\r\n";
                    s += "\r\n";
                    s += "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n";
                    s += "\r\n";
                    s += "<adressen  xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">\r\n";
                    s += "        <datensatz>\r\n";
                    s += "                <vorname>Hans</vorname>\r\n";
                    s += "                <nachname>Mustermann</nachname>\r\n";
                    s += "                <matrnr>12345</matrnr>\r\n";
                    s += "                <fb>AI</fb>\r\n";
                    s += "        </datensatz>\r\n";
                    s += "        <datensatz>\r\n";
                    s += "                <vorname>Franz</vorname>\r\n";
                    s += "                <nachname>Meier</nachname>\r\n";
                    s += "                <matrnr>12741</matrnr>\r\n";
                    s += "                <fb>W</fb>\r\n";
                    s += "        </datensatz>\r\n";
                    s += "        <datensatz>\r\n";
                    s += "                <vorname>Hans Hugo</vorname>\r\n";
                    s += "                <nachname>Schulze</nachname>\r\n";
                    s += "                <matrnr>17741</matrnr>\r\n";
                    s += "                <fb>VW</fb>\r\n";
                    s += "        </datensatz>\r\n";
                    s += "       \r\n";
                    s += "</adressen>\r\n";
                    s += "\r\n";
                    s += "\r\n";
                    s += "\r\n";
                    s += "XSD:Datei\r\n";
                    s += "\r\n";
                    s += "<xsd:schema xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n";
                    s += "<xsd:element name=\"adressen\" type=\"adressenType\"/>\r\n";
                    s += "\r\n";
                    s += "<xsd:complexType name=\"adressenType\">\r\n";
                    s += "     <xsd:sequence>\r\n";
                    // minOccurs 1 with maxOccurs unbounded means at least one datensatz and any
                    // number more; the sample XML above has three.
                    s += "       <xsd:element name=\"datensatz\" type=\"datensatzType\" minOccurs=\"1\"  maxOccurs=\"unbounded\" />\r\n";
                    s += "     </xsd:sequence>\r\n";
                    s += "</xsd:complexType>\r\n";
                    s += "\r\n";
                    s += "<xsd:complexType name=\"datensatzType\">\r\n";
                    s += "     <xsd:sequence>\r\n";
                    s += "              <xsd:element name=\"vorname\" type=\"xsd:string\" />\r\n";
                    s += "              <xsd:element name=\"nachname\" type=\"xsd:string\" />\r\n";
                    s += "              <xsd:element name=\"matrnr\" type=\"matrnrType\" />\r\n";
                    s += "              <xsd:element name=\"fb\" type=\"fbType\" />\r\n";
                    s += "     </xsd:sequence>\r\n";
                    s += "</xsd:complexType>\r\n";
                    s += "\r\n";
                    s += "<xsd:simpleType name='matrnrType'>\r\n";
                    s += "  <xsd:restriction base='xsd:integer'>\r\n";
                    s += "    <xsd:minInclusive value='1'/>\r\n";
                    s += "  </xsd:restriction>\r\n";
                    s += "</xsd:simpleType>\r\n";
                    s += "\r\n";
                    s += "<xsd:simpleType name=\"fbType\">\r\n";
                    s += "  <xsd:restriction base=\"xsd:string\">\r\n";
                    // The fb element accepts only the three listed codes, which are the codes used
                    // by the three records in the sample XML.
                    s += "    <xsd:enumeration value=\"AI\"/>\r\n";
                    s += "    <xsd:enumeration value=\"VW\"/>\r\n";
                    s += "    <xsd:enumeration value=\"W\"/>\r\n";
                    s += "  </xsd:restriction>\r\n";
                    s += "</xsd:simpleType> \r\n";
                    s += "\r\n";
                    s += "</xsd:schema>\r\n";
                    s += "\r\n";
                    s += "\r\n";
                    s += "\r\n";
                    s += "3.  Beispiel: Speichern eines Studenten (xsd_bsp1)\r\n";
                    s += "--------------------------------------------------\r\n";
                    s += "\r\n";
                    s += "\r\n";
                    s += "XML-Datei:\r\n";
                    s += "\r\n";
                    s += "<?xml version=\"1.0\" encoding=\"utf-8\" ?>\r\n";
                    s += "<Person  \r\n";
                    s += "   xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">\r\n";
                    s += "\t<Name ID=\"123456\">\r\n";
                    s += "\t\t<Forename>John</Forename>\r\n";
                    s += "\t\t<Surname>Doe</Surname>\r\n";
                    s += "\t</Name>\r\n";
                    s += "</Person>\r\n";
                    s += "\r\n";
                    s += "\r\n";
                    s += "XSD-Datei:\r\n";
                    s += "\r\n";
                    s += "<?xml version=\"1.0\" encoding=\"utf-8\" ?>\r\n";
                    // elementFormDefault="qualified" makes local elements belong to the schema's
                    // target namespace; this schema declares none, so the sample instance uses
                    // unprefixed names.
                    s += "<xsd:schema elementFormDefault=\"qualified\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n";
                    s += "  <xsd:complexType name=\"NameType\">\r\n";
                    s += "    <xsd:sequence>\r\n";
                    s += "      <xsd:element name=\"Forename\" type=\"xsd:string\" />\r\n";
                    s += "      <xsd:element name=\"Surname\" type=\"xsd:string\" />\r\n";
                    s += "    </xsd:sequence>\r\n";
                    s += "  </xsd:complexType>\r\n";
                    s += "  <xsd:element name=\"Person\">\r\n";
                    s += "    <xsd:complexType>\r\n";
                    s += "      <xsd:sequence>\r\n";
                    s += "        <xsd:element name=\"Name\">\r\n";
                    s += "          <xsd:complexType>\r\n";
                    // complexContent with extension keeps the Forename and Surname sequence of
                    // NameType and adds the ID attribute to it.
                    s += "            <xsd:complexContent mixed=\"false\">\r\n";
                    s += "              <xsd:extension base=\"NameType\">\r\n";
                    s += "                <xsd:attribute name=\"ID\" type=\"xsd:string\" />\r\n";
                    s += "              </xsd:extension>\r\n";
                    s += "            </xsd:complexContent>\r\n";
                    s += "          </xsd:complexType>\r\n";
                    s += "        </xsd:element>\r\n";
                    s += "      </xsd:sequence>\r\n";
                    s += "    </xsd:complexType>\r\n";
                    s += "  </xsd:element>\r\n";
                    s += "</xsd:schema>\r\n";
                    editor.Text = s;
                    break;

                // Topic 13 covers attributes on elements with simple content. Both samples extend
                // a base type with an attribute nr of type unsignedInt; the first uses xsd:string
                // as its base and the second xsd:ID.
                case 13:   /*    Attribute    */
                    s = "Einfache Attribute\r\n";
                    s += "--------------------------------------------------\r\n";
                    s += "XML: \r\n";
                    s += "<firstname nr=\"1\" > Anton </firstname>\r\n";
                    s += "<lastname nr=\"2\" > Klara </lastname >\r\n";
                    s += "\r\n";
                    s += "XSD: \r\n";
                    s += "<xsd:complexType name=\"firstnameType\">\r\n";
                    s += "  <xsd:simpleContent >\r\n";
                    s += "    <xsd:extension base = \"xsd:string\" >\r\n";
                    s += "      <xsd:attribute name=\"nr\" type=\"xsd:unsignedInt\" />\r\n";
                    s += "    </xsd:extension>\r\n";
                    s += "  </xsd:simpleContent>\r\n";
                    s += "</xsd:complexType>\r\n";
                    s += "\r\n";
                    s += "\r\n";
                    // This second sample's XML gives each element an id attribute that counts
                    // across all elements, matching the uniqueness rule for xsd:ID described in
                    // topic 1.
                    s += "Laufende ID über alle Elemente:\r\n";
                    s += "--------------------------------------------------\r\n";
                    s += "XML: \r\n";
                    s += "<Person>\r\n";
                    s += "  <firstname id=\"id1\" > Mike </firstname>\r\n";
                    s += "  <lastname id=\"id2\" > Smith </lastname>\r\n";
                    s += "</Person>\r\n";
                    s += "<Person>\r\n";
                    s += "  <firstname id=\"id3\" > Bill </firstname>\r\n";
                    s += "  <lastname id=\"id4\" > Miller </lastname>\r\n";
                    s += "</Person>\r\n";
                    s += "<vorname id=\"2\" > Klara </vorname >\r\n";
                    s += "\r\n";
                    s += "XSD: \r\n";
                    s += "<xsd:complexType name=\"firstnameType\">\r\n";
                    s += "  <xsd:simpleContent>\r\n";
                    s += "    <xsd:extension base=\"xsd:ID\" >\r\n";
                    s += "      <xsd:attribute name=\"nr\" type=\"xsd:unsignedInt\" />\r\n";
                    s += "    </xsd:extension>\r\n";
                    s += "  </xsd:simpleContent>\r\n";
                    s += "</xsd:complexType>\r\n";
                    s += "\r\n";
                    s += "\r\n";
                    editor.Text = s;
                    break;

            }

            
        }
        
        /// <summary>
        /// Each of the menu handlers below shows one fixed topic. Their numbers must match the case
        /// labels in showHelp: 1 data types, 2 annotations, 3 occurrence counts, 4 value ranges, 5
        /// string length, 6 enumeration, 7 pattern, 8 whiteSpace, 9 decimal digits, 10 simpleType,
        /// 11 complexType, 12 examples, 13 attributes.
        /// </summary>
        private void mnDatatyp_Click(object sender, RoutedEventArgs e)
        {
            // Calling showHelp does not change the field nr, so the constructor's topic stays
            // stored while another topic is shown.
            showHelp(1);

        }

        private void mnAnnotation_Click(object sender, RoutedEventArgs e)
        {
            showHelp(2);
        }

        /// <summary>
        /// The constraint handlers share the same sequence of numbers, 3 to 9, as the constraint
        /// cases in showHelp.
        /// </summary>
        private void mnConstraints_Anzahl_Click(object sender, RoutedEventArgs e)
        {
            showHelp(3);
        }

        private void mnConstraints_Wertebereich_Click(object sender, RoutedEventArgs e)
        {
            showHelp(4);
        }

        private void mnConstraints_StringLength_Click(object sender, RoutedEventArgs e)
        {
            showHelp(5);
        }

        private void mnConstraints_Enumeration_Click(object sender, RoutedEventArgs e)
        {
            showHelp(6);
        }

        private void mnConstraints_Pattern_Click(object sender, RoutedEventArgs e)
        {
            showHelp(7);
        }

        private void mnConstraints_whiteSpace_Click(object sender, RoutedEventArgs e)
        {
            showHelp(8);
        }

        private void mnConstraints_Decimal_Click(object sender, RoutedEventArgs e)
        {
            showHelp(9);
        }

        /// <summary>
        /// The type overviews are topics 10 and 11; they repeat samples from the constraint topics
        /// rather than referring to them.
        /// </summary>
        private void mn_SimpleType_Click(object sender, RoutedEventArgs e)
        {
            showHelp(10);
        }

        private void mn_ComplexType_Click(object sender, RoutedEventArgs e)
        {
            showHelp(11);
        }

        /// <summary>
        /// Topic 12 is the longest text; the whole of it replaces the editor content in one
        /// assignment.
        /// </summary>
        private void mn_Beispiele_Click(object sender, RoutedEventArgs e)
        {
            showHelp(12);
        }

        private void mnAttribute_Click(object sender, RoutedEventArgs e)
        {
            showHelp(13);
        }

        /// <summary>
        /// Closes the window. No save step is needed, because every size change has already written
        /// its value to the registry.
        /// </summary>
        private void mnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Writes the size of the checked size item under "fontsize". Each test is a separate if,
        /// so if several items were checked, each would be written in turn and the largest, tested
        /// last, would remain; if none is checked, nothing is written. The shown callers run
        /// clearFontMenues first, so only the chosen item is checked.
        /// </summary>
        void saveFont2Registry()
        {
            // The tests run from 8 upward, in the same order as the items in clearFontMenues.
            if (mnFont8pg.IsChecked)
            {
                Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 8);
            }

            if (mnFont10pg.IsChecked)
            {
                Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 10);
            }

            if (mnFont12pg.IsChecked)
            {
                Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 12);
            }

            if (mnFont14pg.IsChecked)
            {
                Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 14);
            }

            if (mnFont16pg.IsChecked)
            {
                Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 16);
            }

            if (mnFont18pg.IsChecked)
            {
                Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 18);
            }

            if (mnFont20pg.IsChecked)
            {
                Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 20);
            }

            if (mnFont24pg.IsChecked)
            {
                Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 24);
            }

            if (mnFont28pg.IsChecked)
            {
                Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 28);
            }

            if (mnFont30pg.IsChecked)
            {
                Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 30);
            }

            if (mnFont32pg.IsChecked)
            {
                Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 32);
            }

            if (mnFont34pg.IsChecked)
            {
                Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 34);
            }

            if (mnFont36pg.IsChecked)
            {
                Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 36);
            }

            if (mnFont38pg.IsChecked)
            {
                Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 38);
            }

            if (mnFont40pg.IsChecked)
            {
                Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 40);
            }

            if (mnFont42pg.IsChecked)
            {
                Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 42);
            }

            if (mnFont44pg.IsChecked)
            {
                Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 44);
            }

            if (mnFont46pg.IsChecked)
            {
                Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 46);
            }

            if (mnFont48pg.IsChecked)
            {
                Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 48);
            }

            // This is the last test, so a checked 50-point item is written after any other checked
            // item and its value would be the one kept.
            if (mnFont50pg.IsChecked)
            {
                Basis.WriteRegInt(SingVar.C_REG_ADR, "fontsize", 50);
            }
        }
    }
}
