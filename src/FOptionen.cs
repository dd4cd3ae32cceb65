/*
 * Lets the user edit word-wrap, tab formatting and the font and background colours kept in the
 * SingVar instance. Window_Loaded copies the stored values into the checkboxes and six colour
 * fields. The two select buttons change those fields through a WColorDialog and refresh the
 * preview with setColors. Only bnOk_Click writes back to SingVar, so closing any other way leaves
 * the stored settings unchanged.
 */
using System;
/*
 *  Klasse : FOptionen
 *  Version: 1.00.000
 *  Datum  : 05.05.2019
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace XMLVerify
{
    /// <summary>
    /// Interaktionslogik für FOptionen.xaml
    /// </summary>
    public partial class FOptionen : Window
    {
        /// <summary>
        /// Set to true only in bnOk_Click, so it stays false when the window is closed with Esc or
        /// the title-bar close button.
        /// </summary>
        private bool result;
        public bool Result
        {
            get { return result; }
        }

        /// <summary>
        /// Working copies of the colour components in the range 0 to 255. The black-on-white
        /// defaults are overwritten in Window_Loaded.
        /// </summary>
        private int fontcolorRed = 0;
        private int fontcolorGreen = 0;
        private int fontcolorBlue = 0;
        private int bgcolorRed = 255;
        private int bgcolorGreen = 255;
        private int bgcolorBlue = 255;

        /// <summary>
        /// constructor for FOptionen
        /// </summary>
        /// <param name="parent">the calling Window</param>
        public FOptionen(Window parent)
        {
            InitializeComponent();

            Owner = parent;
            WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
        }
        /// <summary>
        /// Anzeige des Form FOptionen
        /// lade die momentanen Variablenwerte, bereite das setColor auf
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            SingVar singVar = SingVar.getInstance();

            chkWordWrap.IsChecked = singVar.WordWrap;
            chkFormatTab.IsChecked = singVar.FormatTab;
            fontcolorRed = singVar.FontcolorRed;
            fontcolorGreen = singVar.FontcolorGreen;
            fontcolorBlue = singVar.FontcolorBlue;
            bgcolorRed = singVar.BGcolorRed;
            bgcolorGreen = singVar.BGcolorGreen;
            bgcolorBlue = singVar.BGcolorBlue;

            // Needed so the swatches and sample box show the loaded colours instead of the field
            // defaults.
            setColors();
        }

        /// <summary>
        /// Fills both swatches and the sample box tTestBox (font colour on background colour),
        /// always fully opaque with alpha 255. Each byte cast keeps only the low eight bits, so a
        /// component of 256 would show as 0.
        /// </summary>
        private void setColors()
        {
            tForeground.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, (byte)fontcolorRed, (byte)fontcolorGreen, (byte)fontcolorBlue));
            tBackground.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, (byte)bgcolorRed, (byte)bgcolorGreen, (byte)bgcolorBlue));
            tTestBox.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, (byte)fontcolorRed, (byte)fontcolorGreen, (byte)fontcolorBlue));
            tTestBox.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, (byte)bgcolorRed, (byte)bgcolorGreen, (byte)bgcolorBlue));
        }
        /// <summary>
        /// Schriftfarbe auswählen
        /// öffnet einen Farbauswahl-Dialog.
        /// mit Rückgabe der ausgewählten Farbe.
        /// dann setColor deren Farben in die Labels
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bnselectForeground_Click(object sender, RoutedEventArgs e)
        {
            WColorDialog colorDia = new WColorDialog();

            // Preselects the current font colour so the dialog opens on it.
            colorDia.setColor(fontcolorRed, fontcolorGreen, fontcolorBlue);
            colorDia.ShowDialog();
            // When Retcode is false, the old colour and the preview stay as they were.
            if (colorDia.Retcode)
            {
                fontcolorRed = colorDia.Red;
                fontcolorGreen = colorDia.Green;
                fontcolorBlue = colorDia.Blue;
                // einsetzen
                setColors();
            }
        }

        /// <summary>
        /// Follows the same flow as the font-colour button, but works on the three background
        /// components.
        /// </summary>
        private void bnselectBackground_Click(object sender, RoutedEventArgs e)
        {
            WColorDialog colorDia = new WColorDialog();

            colorDia.setColor(bgcolorRed, bgcolorGreen, bgcolorBlue);
            colorDia.ShowDialog();
            if (colorDia.Retcode)
            {
                bgcolorRed = colorDia.Red;
                bgcolorGreen = colorDia.Green;
                bgcolorBlue = colorDia.Blue;
                // einsetzen
                setColors();
            }
        }

        private void bnOk_Click(object sender, RoutedEventArgs e)
        {
            SingVar singVar = SingVar.getInstance();

            // IsChecked is a nullable bool, and comparing it with true turns both unchecked and
            // indeterminate (null) into false.
            singVar.WordWrap = chkWordWrap.IsChecked == true;
            singVar.FormatTab = chkFormatTab.IsChecked == true;
            singVar.FontcolorRed = fontcolorRed;
            singVar.FontcolorGreen = fontcolorGreen;
            singVar.FontcolorBlue = fontcolorBlue;
            singVar.BGcolorRed = bgcolorRed;
            singVar.BGcolorGreen = bgcolorGreen;
            singVar.BGcolorBlue = bgcolorBlue;
            // result is set before Close, so it is already true when the caller's ShowDialog
            // returns.
            result = true;
            this.Close();
        }

        /// <summary>
        /// Closes without writing to SingVar, so any colours picked in this session are discarded.
        /// </summary>
        private void bnEsc_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
