using System.Windows;

namespace Velsatro.Map.Wpf
{
    /// <summary>
    /// Asks where to import units from: a V4 database (OLE DB connection string), a V5 database
    /// (SQL Server connection string) or a V5 map file (its path).
    /// </summary>
    public partial class ImportSelectionDialog : Window
    {
        public ImportSelectionDialog()
        {
            InitializeComponent();
        }

        public ImportSource ImportingFrom
        {
            get
            {
                if (v5DatabaseRdBtn.IsChecked.GetValueOrDefault())
                    return ImportSource.V5_Database;
                if (v5MapFileRdBtn.IsChecked.GetValueOrDefault())
                    return ImportSource.V5_MapFile;
                return ImportSource.V4_Database;
            }
        }

        public string ImportingPath
        {
            get { return pathTxtBx.Text; }
        }

        private void acceptBtn_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
