/*
 * Asks for a new name for a file or directory whose current name comes in through the constructor;
 * the dir flag only chooses the title. The new-name box starts with the old name. OK closes with
 * Retcode true only when the trimmed new name passes Basis.CheckDateinamen and differs from the
 * old one.
 */
using System;
/*
 *  Klasse : FRenameWindow
 *  Version: 1.00.000
 *  Datum  : 05.05.2019
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace XMLVerify
{
    /// <summary>
    /// Interaktionslogik für FRenameWindow.xaml
    /// </summary>
    public partial class FRenameWindow : Window
    {
        private string von;
        private bool retcode;
        public bool Retcode
        {
            get { return retcode; }
        }

        public FRenameWindow(Window parent, string von, bool dir)
        {
            InitializeComponent();

            this.von = von;
            if (dir)
            {
                labelTitel.Content = "Umbenennen eines Direktories";
            }
            else
            {
                labelTitel.Content = "Umbenennen einer Datei";
            }
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            Owner = parent;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            tVon.Text = von;
            // Prefilling the new-name box lets the user edit the old name instead of retyping it.
            tBis.Text = von;
            tBis.Focus();
        }

        private void bnOk_Click(object sender, RoutedEventArgs e)
        {
            string tTo = tBis.Text.Trim();
            if (Basis.CheckDateinamen(tTo))
            {
                // String.Equals compares ordinally and case-sensitively against tVon's trimmed
                // text. With "a.xml", the input "A.xml" counts as different, while "a.xml " is
                // rejected once trimmed.
                if (tTo.Equals(tVon.Text.Trim()))
                {
                    Basis.ErrorMsg("Der neue Name muss sich von Original unterscheiden", "Hinweis");
                    return;
                }
                retcode = true;
                Close();
            }
            else
            {
                Basis.ErrorMsg("Der neue Name ist nicht gültig", "Hinweis");
            }
        }

        private void bnEsc_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keyboard.IsKeyDown(Key.Return))
            {
                bnOk_Click(sender, e);
                // Marks the key as handled so it is not routed further. The return skips the
                // Escape check.
                e.Handled = true;
                return;
            }

            if (Keyboard.IsKeyDown(Key.Escape))
            {
                bnEsc_Click(sender, e);
                e.Handled = true;
            }
        }
    }
}
