using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public partial class ScanCardTokenWorks
    {
        /// <summary>
        /// Static, so the timer is shared by all instances of this window.
        /// </summary>
        private static DispatcherTimer _timer;
        private bool bTimer;

        public ScanCardTokenWorks()
        {
            InitializeComponent();
            bTimer = false;
            Closed += (s, e) =>
            {
                // Closed without the tick or cancel: stop the pending timer and restore the cursor.
                if (bTimer && _timer.IsEnabled)
                {
                    _timer.Stop();
                    _timer.Tick -= _timer_Tick;
                    App.WaitCursorChange(true);
                }
            };
        }

        #region DispatchTimer Functions
        /// <summary>
        /// Fires once, five seconds after the first keystroke, on the assumption that the swipe has
        /// finished; the text box then holds the raw input.
        /// </summary>
        void _timer_Tick(object sender, EventArgs e)
        {
            _timer.Stop();   // stop the base event
            _timer.Tick -= _timer_Tick;      // and stop the event handler from dispatching again
            App.WaitCursorChange(true);

            this.DialogResult = true;
            Close();
        }

        #endregion

        #region Button Functions
        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            // The timer exists only after the first text change, so it is touched only when bTimer
            // is set.
            if (bTimer)
            {
                App.WaitCursorChange(true);
                _timer.Stop();   // stop the base event
                _timer.Tick -= _timer_Tick;      // and stop the event handler from dispatching again
            }

            this.DialogResult = false;
            Close();
        }
        #endregion

        #region TextBox Functions
        private void textboxRawData_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Only the first change starts the timer; later characters of the same swipe do not
            // restart it.
            if (!this.bTimer)
            {
                App.WaitCursorChange();
                _timer = new DispatcherTimer() { Interval = TimeSpan.FromSeconds(Convert.ToInt16(5)) };
                _timer.Tick += _timer_Tick;
                _timer.Start();
                this.bTimer = true;
                textboxRawData.Focus();
            }
        }

        #endregion

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.Icon = this.Owner.Icon;
            // do this regardless of scan status, so the user can type credit card manually.
            textboxRawData.Focus();
        }
    }
}
