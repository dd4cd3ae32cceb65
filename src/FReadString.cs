/*
 * A single-line input dialog whose title and prompt label come from the constructor. OK succeeds
 * only when the trimmed text passes Basis.CheckDateinamen. Otherwise a message is shown and the
 * dialog stays open.
 */
using System;
/*
 *  Klasse : FReadString
 *  Version: 1.00.000
 *  Datum  : 05.05.2019
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace XMLVerify
{
    /// <summary>
    /// Interaktionslogik für FReadString.xaml
    /// </summary>
    public partial class FReadString : Window
    {
        /// <summary>
        /// True only after a successful OK. Esc, the Escape key and closing the window all leave it
        /// false.
        /// </summary>
        private bool retcode;
        public bool Retcode
        {
            get { return retcode; }
        }

        public FReadString(Window parent, string caption, string itemcaption)
        {
            InitializeComponent();

            labelTitel.Content = caption;
            labelItem.Content = itemcaption;
            Owner = parent;
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            tInput.Focus();
        }

        private void bnOk_Click(object sender, RoutedEventArgs e)
        {
            // The text is validated here but not stored in a field; it stays in tInput.
            if (Basis.CheckDateinamen(tInput.Text.Trim()))
            {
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
            // The KeyEventArgs is passed on as the RoutedEventArgs that the button handlers
            // expect.
            if (Keyboard.IsKeyDown(Key.Return))
            {
                bnOk_Click(sender, e);
            }

            if (Keyboard.IsKeyDown(Key.Escape))
            {
                bnEsc_Click(sender, e);
            }
        }
    }
}
