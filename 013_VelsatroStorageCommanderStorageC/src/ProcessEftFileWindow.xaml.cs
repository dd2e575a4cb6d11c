/*
 * Collects a .txt file path and whether it is an NSF or a rejects file, handing both out through
 * public fields. OK requires a file type first and then a file. It sets exactly one flag and
 * DialogResult true, which closes the window. Cancel clears the path and closes without a
 * DialogResult, so ShowDialog returns false.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for ProcessEftFileWindow.xaml
    /// </summary>
    public partial class ProcessEftFileWindow : Window
    {
        /// <summary>
        /// Empty means no file chosen; OK compares against string.Empty to enforce a selection.
        /// </summary>
        public string fileLocation = string.Empty;
        public bool bNsfFile = false;
        public bool bRejectFile = false;

        public ProcessEftFileWindow()
        {
            InitializeComponent();
        }

        private void buttonFile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Microsoft.Win32.OpenFileDialog fileDialog = new Microsoft.Win32.OpenFileDialog();

                fileDialog.Filter = "Text Files (*.txt) | *.txt";

                // Cancelling the file dialog keeps any path chosen before.
                if (fileDialog.ShowDialog() == true)
                {
                    textboxFileName.Text = fileDialog.FileName;
                    this.fileLocation = fileDialog.FileName;
                }
            }
            catch (Exception ex)
            { App.LogError(ex); }
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {

            // The type is checked before the file, so with neither chosen the user sees the
            // file-type message first.
            if (this.radioNSF.IsChecked == true || this.radioRejects.IsChecked == true)
            {
                if (this.fileLocation != string.Empty)
                {
                    // NSF is tested first, so only one of the two flags is ever set here.
                    if (this.radioNSF.IsChecked == true)
                    {
                        this.bNsfFile = true;
                    }
                    else if (this.radioRejects.IsChecked == true)
                    {
                        this.bRejectFile = true;
                    }

                    this.DialogResult = true;

                    this.Close();
                }
                else
                {
                    App.MessageBoxShow("You must select a file to process in order to continue");
                }
            }
            else
            {
                App.MessageBoxShow("You must select the file type to be processed");
            }
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            // Clearing the path on cancel leaves the flags false and fileLocation empty.
            this.textboxFileName.Text = string.Empty;
            this.fileLocation = string.Empty;

            this.Close();
        }


    }
}
