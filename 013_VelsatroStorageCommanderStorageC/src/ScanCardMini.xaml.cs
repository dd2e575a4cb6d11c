/*
 * Dialog that waits for raw data to be typed or scanned into a text box, then closes itself with
 * DialogResult true five seconds after the first character arrives; Cancel closes it with false.
 * The first text change starts a DispatcherTimer and sets bTimer, which stops later changes from
 * starting another. Each path that stops the timer also detaches Tick and calls
 * App.WaitCursorChange(true), matching the argument-less call made when the timer started.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for ScanCardMini.xaml
    /// </summary>
    public partial class ScanCardMini : Window
    {
        private static DispatcherTimer _timer;
        private bool bTimer;

        public ScanCardMini()
        {
            InitializeComponent();
            bTimer = false;
            // If the window closes while the timer is still running, for example from the title
            // bar, the timer is stopped and detached here. After Tick or Cancel it is already
            // stopped, so this does not repeat.
            this.Closed += (s, args) =>
            {
                if (bTimer && _timer.IsEnabled)
                {
                    App.WaitCursorChange(true);
                    _timer.Stop();
                    _timer.Tick -= new EventHandler(_timer_Tick);
                }
            };
        }

        private void _timer_Tick(object sender, EventArgs e)
        {
            _timer.Stop();
            _timer.Tick -= new EventHandler(_timer_Tick);
            App.WaitCursorChange(true);

            this.DialogResult = true;
            this.Close();
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            if (bTimer)
            {
                App.WaitCursorChange(true);
                _timer.Stop();
                _timer.Tick -= new EventHandler(_timer_Tick);
            }

            this.DialogResult = false;
            this.Close();
        }

        private void textboxRawData_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!bTimer)
            {
                App.WaitCursorChange();
                _timer = new DispatcherTimer();
                // The delay runs from the first character, not the last: later changes do not
                // restart the timer.
                _timer.Interval = TimeSpan.FromSeconds(Convert.ToInt16(5));
                _timer.Tick += new EventHandler(_timer_Tick);
                _timer.Start();

                bTimer = true;
                textboxRawData.Focus();                
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Copies the owning window's icon, so an Owner is expected to be set before the dialog
            // is shown.
            this.Icon = this.Owner.Icon;
        }
    }
}
