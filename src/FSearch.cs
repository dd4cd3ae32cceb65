using System;
/*
 *  Klasse : FSearch
 *  Version: 1.00.000
 *  Datum  : 05.05.2019
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace XMLVerify
{
    /// <summary>
    /// Interaktionslogik für FSearch.xaml
    /// </summary>
    public partial class FSearch : Window
    {
        /// <summary>
        /// Stays false unless the dialog is left with OK; Escape or closing the window any other
        /// way leaves it false.
        /// </summary>
        private bool result;
        public bool Result
        {
            get { return result; }
        }

        public FSearch(Window parent)
        {
            InitializeComponent();

            Owner = parent;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
        }

        /// <summary>
        /// Static, so the search history is shared by every FSearch instance and lasts as long as
        /// the process.
        /// </summary>
        static private List<string> liste = new List<string>();

        /// <summary>
        /// Init Suche
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            foreach (string t in liste)
            {
                cbSearchText.Items.Add(t);
            }
            cbSearchText.Focus();
        }

        private string search = "";
        /// <summary>
        /// SearchString auf der Box
        /// </summary>
        public string SearchString
        {
            get { return search; }
        }
        /// <summary>
        /// IgnoreCase auf der Box
        /// </summary>
        public bool IgnoreCase
        {
            // True only when the box is explicitly unchecked; an indeterminate box counts as
            // case-sensitive.
            get { return (chkNotIgnoreCase.IsChecked == false); }
        }
        /// <summary>
        /// WholeWord auf der Box
        /// </summary>
        public bool WholeWord
        {
            get { return (chkWholeWord.IsChecked == true); }
        }
        /// <summary>
        /// SearchBackward auf der Box
        /// </summary>
        public bool SearchBackward
        {
            get { return (chkSearchDirection.IsChecked == true); }
        }
        /// <summary>
        /// verlasse mit OK
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bnOk_Click(object sender, RoutedEventArgs e)
        {
            // Read before the history is rebuilt below.
            search = cbSearchText.Text;
            liste.Clear();
            foreach (string t in cbSearchText.Items)
            {
                liste.Add(t);
            }
            // Text that does not select an existing item is appended last, even when it is empty;
            // it shows up in the list only the next time the dialog opens.
            if (cbSearchText.SelectedIndex < 0)
            {
                liste.Add(search);
            }
            result = true;
            this.Close();
        }

        private void bnEsc_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
