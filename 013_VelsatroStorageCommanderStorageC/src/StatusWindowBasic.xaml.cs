/*
 * Shows a status message with a button. Clicking the button sets IsCancelled, which other code can
 * read, and changes the status text.
 */
namespace Velsatro.StorageCommander.StorageCommanderV5
{
    using System.Windows;
    using System.Windows.Controls;

    public partial class StatusWindowBasic : Window
    {
        // fields

        private bool _isCanceled;

        // properties

        public bool IsCancelled
        {
            get { return _isCanceled; }
            set { _isCanceled = value; }
        }

        // construction and destruction

        public StatusWindowBasic()
        {
            this.InitializeComponent();
        }

        // methods

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // This only records the request; the caller decides when to stop.
            this.IsCancelled = true;
            this.textStatus1.Text = "Cancelling, Please Wait...";
            App.DoEvents();
        }
    }
}
