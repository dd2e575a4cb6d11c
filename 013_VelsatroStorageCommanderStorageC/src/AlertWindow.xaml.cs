/*
 * Shows an alert whose text is held in the AlertText dependency property. On load it creates an
 * ApplicationInsightWindow tracker, copies the owner's icon and plays the system exclamation
 * sound. On closing it posts a page view through that tracker and hands activation back to the
 * owner.
 */
using System;
using System.Windows;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for AlertWindow.xaml
    /// </summary>
    public partial class AlertWindow : Window
    {
        /// <summary>
        /// Assigned only in Window_Loaded and used in Window_Closing, so the window must have
        /// loaded before it closes.
        /// </summary>
        ApplicationInsightWindow aiw;
        public string AlertText
        {
            get { return (string)GetValue(AlertTextroperty); }
            set { SetValue(AlertTextroperty, value); }
        }
        /// <summary>
        /// Registered under the name AlertText, which is the name XAML bindings use; the wrapper
        /// property above only forwards to GetValue and SetValue.
        /// </summary>
        public static DependencyProperty AlertTextroperty = DependencyProperty.Register("AlertText", typeof(string), typeof(AlertWindow));

        public AlertWindow()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Window_Closing(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.aiw.PostPageView();

            if (this.Owner != null)
            {
                this.Owner.Activate();
            }
        }

        private void Window_Loaded(System.Object sender, System.Windows.RoutedEventArgs e)
        {
            this.aiw = new ApplicationInsightWindow("AlertWindow");
            if (this.Owner != null)
                this.Icon = this.Owner.Icon;

            try
            {
                // A failure to play the sound is logged through App.LogError instead of stopping
                // the load.
                System.Media.SystemSounds.Exclamation.Play();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
    }
}
