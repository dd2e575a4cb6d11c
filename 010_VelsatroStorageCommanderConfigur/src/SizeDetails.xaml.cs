namespace Velsatro.StorageCommander.ConfigurationManager
{
    using System;
    using System.Windows;

    /// <summary>
    /// Interaction logic for SizeDetails.xaml
    /// </summary>
    public partial class SizeDetails : Window
    {
        /// <summary>
        /// The caller assigns this before showing the dialog. It becomes the DataContext.
        /// </summary>
        public ConfigurationManager.ESTServices._Size size;

        public SizeDetails()
        {
            // initialize all components
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            // close the dialog with positive action 
            DialogResult = true;
            Close();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.DataContext = null;
        }

        /// <summary>
        /// Binding happens after the first render, so the fields fill once the window has appeared.
        /// </summary>
        private void Window_ContentRendered(object sender, EventArgs e)
        {
            // bind data
            DataContext = size;
        }

        /// <summary>
        /// Owner must be set before showing, because its icon is copied here.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // update Window icon
            Icon = Owner.Icon;
        }
    }
}
