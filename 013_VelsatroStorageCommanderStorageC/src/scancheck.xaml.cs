/*
 * Waits for scanned raw data to appear in the text box, then closes with a true result one second
 * after the first change, or false on cancel. The first change starts a timer, and later changes
 * do not restart it. The timer field is static and shared across instances. bTimer records whether
 * this instance started the timer, so only that instance stops and unhooks it on tick, cancel or
 * close.
 */
using System;
using System.Runtime;
using System.Media;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Threading;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
	public partial class ScanCheck : Window
	{
		private             bool                    bTimer;
        private static      DispatcherTimer         _timer;
		
        public ScanCheck()
		{
			this.InitializeComponent();
            bTimer = false;
            this.Closed += (s, args) =>
            {
                // IsEnabled is false once a tick or cancel has stopped the timer, so closing
                // through those paths does not unhook it twice.
                if (bTimer && _timer.IsEnabled)
                {
                    _timer.Stop();
                    _timer.Tick -= _timer_Tick;
                }
            };
		}

        private void _timer_Tick(object sender, EventArgs e)
        {
            _timer.Stop();
            _timer.Tick -= _timer_Tick;
            DialogResult = true;
            this.Close();
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            if (bTimer)
            {
                _timer.Stop();
                _timer.Tick -= _timer_Tick;
            }
            DialogResult = false;
            this.Close();
        }

        private void textboxRawData_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            if (!bTimer)
            {
                _timer = new DispatcherTimer();
                _timer.Interval = TimeSpan.FromSeconds(Convert.ToInt16(1));
                _timer.Tick += new EventHandler(_timer_Tick);
                _timer.Start();
                bTimer = true;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Icon = Owner.Icon;
        }
    }
}
