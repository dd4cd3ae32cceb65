/*
 * Lets the user mix a colour from three sliders and hands the choice back through properties the
 * caller reads after the window closes. setColor presets the sliders, a slider change repaints the
 * preview, and Retcode tells whether OK ended the dialog.
 */
using System.Windows;
using System.Windows.Media;

namespace XMLVerify
{
    /// <summary>
    /// Interaktionslogik für WColorDialog.xaml
    /// Farbauswahl mit Schiebereglern für Rot, Grün und Blau
    /// </summary>
    public partial class WColorDialog : Window
    {
        /// <summary>
        /// Stays false unless OK is clicked, so closing by the cancel button or the title bar
        /// counts as cancelled.
        /// </summary>
        private bool retcode;
        public bool Retcode
        {
            get { return retcode; }
        }

        public int Red
        {
            get { return (int)sRed.Value; }
        }

        public int Green
        {
            get { return (int)sGreen.Value; }
        }

        public int Blue
        {
            get { return (int)sBlue.Value; }
        }

        public WColorDialog()
        {
            InitializeComponent();
        }

        public void setColor(int red, int green, int blue)
        {
            sRed.Value = red;
            sGreen.Value = green;
            sBlue.Value = blue;
        }

        /// <summary>
        /// zeigt die gemischte Farbe
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The byte casts give the intended colour only while the slider values stay within 0
            // to 255; the int properties truncate any fraction first.
            tColor.Background = new SolidColorBrush(Color.FromRgb((byte)Red, (byte)Green, (byte)Blue));
        }

        private void bnOk_Click(object sender, RoutedEventArgs e)
        {
            retcode = true;
            Close();
        }

        private void bnEsc_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
