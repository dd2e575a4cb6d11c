/*
 * Lists the .exml files in a folder under the machine-wide application data directory and returns
 * the full path of the one the user picks. On load and on each refresh, LoadFileList rebuilds the
 * Files dependency property, leaving out SC_REG.EXML, and then refreshes the list's default view.
 * OK closes with DialogResult true only when an item is selected, and sets SelectedRegFilename
 * first. Window_Loaded copies Owner.Icon, so the window must be shown with an Owner set.
 */
using System.IO;
using System.Windows;
using System.Windows.Data;
using System.Collections.Generic;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    public partial class ChooseRegFileWindow : Window
    {
        /// <summary>
        /// Holds the filtered array that LoadFileList assigns on each load or refresh.
        /// </summary>
        public static DependencyProperty FilesProperty = DependencyProperty.Register("Files", typeof(FileInfo[]), typeof(ChooseRegFileWindow));

        public FileInfo[] Files
        {
            get { return (FileInfo[])GetValue(FilesProperty); }
            set { SetValue(FilesProperty, value); }
        }

        public ChooseRegFileWindow()
        {
            InitializeComponent();
        }

        public string SelectedRegFilename { get; set; }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            if (listFiles.SelectedItem != null)
            {
                SelectedRegFilename = ((FileInfo)listFiles.SelectedItem).FullName;
                DialogResult = true;
                Close();
            }
            else
            {
                MessageBox.Show("Please select a registration file.");
            }
        }

        private void buttonRefresh_Click(object sender, RoutedEventArgs e)
        {
            LoadFileList();
        }

        private void LoadFileList()
        {
            string dataRoot = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
            // If the special folder path comes back empty, the drive root is used so the combined
            // path is still valid.
            if (dataRoot.Length == 0)
            {
                dataRoot = @"c:\";
            }
            // Adds a backslash before the folder name is appended, e.g. "C:\ProgramData" plus the
            // setting value becomes "C:\ProgramData\" followed by that value.
            if (dataRoot[dataRoot.Length - 1] != '\\')
            {
                dataRoot = dataRoot + @"\";
            }
            dataRoot = dataRoot + Properties.Settings.Default.TempFileFolder;
            DirectoryInfo dirInfo = new DirectoryInfo(dataRoot);
            // DirectoryInfo.GetFiles throws DirectoryNotFoundException if the folder does not
            // exist, and nothing in this method catches it.
            Files = dirInfo.GetFiles("*.exml");

            if (Files != null && Files.Length > 0)
            {
                List<FileInfo> files = new List<FileInfo>();
                foreach (FileInfo myFile in Files)
                {
                    // Uppercasing makes the exclusion case-insensitive, so "sc_reg.exml" is also
                    // left out.
                    if (myFile.Name.ToUpper() != "SC_REG.EXML")
                        files.Add(myFile);
                }

                Files = files.ToArray();
            }     

            // Asks the list's default view to re-read its source so the display matches the new
            // Files array.
            ListCollectionView myView = CollectionViewSource.GetDefaultView(this.listFiles.ItemsSource) as ListCollectionView;
            if (myView != null)
            {
                myView.Refresh();
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.Icon = this.Owner.Icon;
            LoadFileList();
        }
    }
}
