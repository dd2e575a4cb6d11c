/*
 * Collects the originator details an EFT export file needs and returns them to the caller through
 * public fields and DialogResult. On load, the file creation number box is filled with the stored
 * counter plus one, padded to four digits. On Generate, the typed number is parsed back into the
 * stored counter and every field is checked for text. Settings are saved only when all fields are
 * filled. The Close button returns false; an exception is logged and the window stays open.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public partial class GenerateEFTFileWindow
    {
        /// <summary>
        /// The caller reads this after the dialog returns; it is false when the preview box is
        /// unchecked or indeterminate.
        /// </summary>
        public bool PreviewMode;
        public string facName = string.Empty;
        public string fileCreationNumber = string.Empty;
        public string institutionTransitNumber = string.Empty;
        public string origAcctNumber = string.Empty;
        public string origIdNumber = string.Empty;

        public GenerateEFTFileWindow()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        private void btnGenFile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Stripping leading zeros turns "0042" into 42. A box holding only zeros becomes
                // empty, and non-numeric text also makes Convert.ToInt32 throw, which lands in the
                // catch. The counter changes in memory before validation, but it is only persisted
                // by Save below.
                Properties.Settings.Default.PscEftNumber =
                    Convert.ToInt32(tbExportFileNumber.Text.TrimStart('0'));
                origIdNumber = tbOrigId.Text;
                facName = tbFacName.Text;
                institutionTransitNumber = txTransNbr.Text;
                origAcctNumber = tbOrigActNbr.Text;
                // The raw text is kept, so fileCreationNumber holds the padded form such as "0042"
                // while the setting holds 42.
                fileCreationNumber = tbExportFileNumber.Text;

                PreviewMode = checkPreview.IsChecked.GetValueOrDefault();

                if (string.IsNullOrEmpty(origIdNumber) || string.IsNullOrEmpty(facName) || string.IsNullOrEmpty(institutionTransitNumber) ||
                    string.IsNullOrEmpty(origAcctNumber) || string.IsNullOrEmpty(fileCreationNumber))
                {
                    App.MessageBoxShow(this,"All fields are required to proceed with EFT file creation", 
                        "Missing Fields", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // Persists the counter assigned above, so the next load proposes the following
                // number.
                Properties.Settings.Default.Save();

                this.DialogResult = true;
                this.Close();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }


        /// <summary>
        /// Proposes the next file creation number as four digits with leading zeros, e.g. stored 41
        /// shows "0042". The setting itself is left alone here; the Generate button stores the
        /// number shown.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var eftNumber = Properties.Settings.Default.PscEftNumber;
            var eftNumberLength = eftNumber.ToString().Length;
            switch (eftNumberLength)
            {
                case 0:
                    tbExportFileNumber.Text = "0001";
                    break;
                case 1:
                    // Keeps the result at four digits when the increment adds a digit: 9 becomes
                    // "0010", not "00010".
                    if (Properties.Settings.Default.PscEftNumber == 9)
                    {
                        tbExportFileNumber.Text = "00" +
                                                  Convert.ToString(Properties.Settings.Default.PscEftNumber + 1);
                        break;
                    }
                    tbExportFileNumber.Text = "000" +
                                              Convert.ToString(Properties.Settings.Default.PscEftNumber + 1);
                    break;
                case 2:
                    if (Properties.Settings.Default.PscEftNumber == 99)
                    {
                        tbExportFileNumber.Text = "0" +
                                                  Convert.ToString(Properties.Settings.Default.PscEftNumber + 1);
                        break;
                    }
                    tbExportFileNumber.Text = "00" +
                                              Convert.ToString(Properties.Settings.Default.PscEftNumber + 1);
                    break;
                case 3:
                    if (Properties.Settings.Default.PscEftNumber == 999)
                    {
                        tbExportFileNumber.Text = Convert.ToString(Properties.Settings.Default.PscEftNumber + 1);
                        break;
                    }
                    tbExportFileNumber.Text = "0" +
                                              Convert.ToString(Properties.Settings.Default.PscEftNumber + 1);
                    break;
                case 4:
                    // Wraps to "0001" after 9999; otherwise the value is incremented as is, e.g.
                    // 1234 shows "1235".
                    if (Properties.Settings.Default.PscEftNumber == 9999)
                    {
                        tbExportFileNumber.Text = "0001";
                    }
                    else
                    {
                        var strThisNum = Convert.ToString(Properties.Settings.Default.PscEftNumber + 1);
                        tbExportFileNumber.Text = strThisNum;
                    }
                    break;
            }
        }
    }
}
