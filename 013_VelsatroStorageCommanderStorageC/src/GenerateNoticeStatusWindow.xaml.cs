/*
 * Status dialog for notice generation. Cancel sets the public IsCancelled flag for the caller to
 * poll, shows a cancelling message and pumps pending UI work; once cancelled, the window refuses
 * to close.
 */
using System.Windows;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public partial class GenerateNoticeStatusWindow
    {
        public bool IsCancelled;

        public GenerateNoticeStatusWindow()
        {
            InitializeComponent();
            IsCancelled = false;
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            IsCancelled = true;
            this.textCancelling.Visibility = this.Visibility;
            App.DoEvents();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (IsCancelled) e.Cancel = true;
        }
    }
}
