/*
 * Asks for the name of an XML root element and its first element, and returns them in the public
 * fields root and firstItem. bnOk_Click trims both names and checks them with Basis.CheckEntity.
 * If a check fails, it reports that name and keeps the dialog open. Retcode becomes true only when
 * both names pass.
 */
using System;
/*
 *  Klasse : FReadRoot
 *  Version: 1.00.000
 *  Datum  : 05.05.2019
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace XMLVerify
{
    /// <summary>
    /// Interaktionslogik für FReadRoot.xaml
    /// </summary>
    public partial class FReadRoot : Window
    {
        /// <summary>
        /// Filled with the trimmed input at every OK attempt, even a failed one, so the values only
        /// count when Retcode is true.
        /// </summary>
        public string root = "";
        public string firstItem = "";

        private bool retcode;
        public bool Retcode
        {
            get { return retcode; }
        }

        public FReadRoot(Window parent)
        {
            InitializeComponent();

            Owner = parent;
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            tRoot.Focus();
        }

        private void bnOk_Click(object sender, RoutedEventArgs e)
        {
            root = tRoot.Text.Trim();
            firstItem = tItem.Text.Trim();
            // The root is checked first, so when both names are invalid only the root message
            // appears.
            if (!Basis.CheckEntity(root))
            {
                Basis.ErrorMsg("Bitte ein gültiges Root-Element eingeben.\r\nEr muss mit einem Buchstaben anfangen\r\nund dann Buchstaben, Zahlen und der Unterstrich erlaubt.", "Hinweis");
                return;
            }
            if (!Basis.CheckEntity(firstItem))
            {
                Basis.ErrorMsg("Bitte ein gültiges 1. Element eingeben.\r\nEr muss mit einem Buchstaben anfangen\r\nund dann Buchstaben, Zahlen und der Unterstrich erlaubt.", "Hinweis");
                return;
            }
            retcode = true;
            Close();
        }

        private void bnEsc_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Keyboard.IsKeyDown reads the current key state rather than e.Key. The Escape check
            // still runs after the Return branch.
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
