using System;
/*
 *  Klasse : FProgInfo
 *  Version: 1.00.000
 *  Datum  : 05.05.2019
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Diagnostics;

namespace XMLVerify
{
    /// <summary>
    /// Interaktionslogik für FProgInfo.xaml
    /// </summary>
    public partial class FProgInfo : Window
    {
        /// <summary>
        /// Dialog Programm-Info
        /// </summary>
        /// <param name="parent"></param>
        public FProgInfo(Window parent)
        {
            InitializeComponent();

            // Owner keeps the dialog above the parent. CenterOwner is not set here, so the default
            // start position applies.
            Owner = parent;
        }

        /// <summary>
        /// Parameter setzen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // This text is fixed in code rather than read from the assembly, so it has to be
            // edited with each release.
            LVersion.Content = "Version 2,1 Build 230, 20.10.2022";
        }

        /// <summary>
        /// schließen Dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bnOk_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Label mit link auf Homepage
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Launch the specified file or application
            Process myProc = new Process();
            // Opening a URL through Process needs UseShellExecute true. That is the default on
            // .NET Framework but not on .NET Core and later.
            myProc.StartInfo.FileName = "http://www.downloads.example/scripte/download/xml";
            myProc.StartInfo.Arguments = "";
            myProc.Start();
        }
        /// <summary>
        /// Label mit Mail-Link
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_MouseDown_1(object sender, MouseButtonEventArgs e)
        {
            // Launch the specified file or application
            Process myProc = new Process();
            // The mailto target is handed to the registered mail handler, which needs the same
            // shell execution.
            myProc.StartInfo.FileName = "mailto:autor@mail.example";
            myProc.StartInfo.Arguments = "";
            myProc.Start();
        }
    }
}
