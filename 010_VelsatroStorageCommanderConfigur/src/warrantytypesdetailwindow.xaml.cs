/*
 * Edits a single warranty type name and returns a true DialogResult only when that name is
 * non-empty. Callers set bNew to true when adding an entry; otherwise the Cancel button is hidden
 * and shrunk to zero width on load.
 */
using System.Windows;


namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Interaction logic for WarrantyTypesDetailWindow.xaml
    /// </summary>
    public partial class WarrantyTypesDetailWindow : Window
    {
        /// <summary>
        /// Reset to false in the constructor, so it must be set after construction and before the
        /// window loads to have any effect.
        /// </summary>
        public bool bNew;
        public static DependencyProperty WarrantyTypeProperty = DependencyProperty.Register("WarrantyType", typeof(string), typeof(WarrantyTypesDetailWindow));
        public string WarrantyType
        {
            get { return (string)GetValue(WarrantyTypeProperty); }
            set { SetValue(WarrantyTypeProperty, value); }
        }

        public WarrantyTypesDetailWindow()
        {
            InitializeComponent();
            bNew = false;
        }


        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            // Catches both null and empty text. Focus returns to the text box and the dialog stays
            // open.
            if (string.IsNullOrEmpty(this.WarrantyType))
            {
                MessageBox.Show("The Warranty Type is required.");
                textboxType.Focus();
                return;
            }

            this.DialogResult = true;
            this.Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Requires Owner to be set before showing; with no owner this line throws.
            this.Icon = this.Owner.Icon;

            if (!bNew)
            {
                buttonCancel.Visibility = System.Windows.Visibility.Hidden;
                buttonCancel.Width = 0;
            }
        }
    }
}
