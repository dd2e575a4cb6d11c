/*
 * Lets the user choose which monitor shows the customer screen and what it shows, and loads and
 * saves those choices in the application's settings. On load the window builds a monitor list from
 * every attached screen. ReadSettings then fills the controls and clears IsDirty, and each later
 * user edit sets IsDirty again. On OK, a dirty window asks whether to save, SaveSettings checks
 * the input before writing, and the customer window is restarted. A test button opens a maximized
 * window on the chosen monitor so the user can tell the displays apart.
 */
namespace Velsatro.StorageCommander.StorageCommanderV5
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.IO;
    using QuaneniaSoftware.Windows;
    using QuaneniaSoftware.Windows.Controls.Editors;

    public partial class SigPadSettingsWindow : Window
    {
        // fields

        private bool IsDirty;

        // properties

        public static DependencyProperty ScreensProperty = DependencyProperty.Register("Screens", typeof(MyMonitor[]), typeof(SigPadSettingsWindow), new PropertyMetadata());
        /// <summary>
        /// Registered as a dependency property so it can be data-bound. Window_Loaded fills it with
        /// one entry per attached screen, and ReadSettings and SaveSettings match entries by their
        /// working-area Left and Top.
        /// </summary>
        public MyMonitor[] Screens
        {
            get { return (MyMonitor[])GetValue(ScreensProperty); }
            set { SetValue(ScreensProperty, value); }
        }

        public static DependencyProperty TabletsProperty = DependencyProperty.Register("Tablets", typeof(string[]), typeof(SigPadSettingsWindow), new PropertyMetadata());
        /// <summary>
        /// Window_Loaded assigns this only while Screens is still null or empty, which holds on the
        /// first load.
        /// </summary>
        public string[] Tablets
        {
            get { return (string[])GetValue(TabletsProperty); }
            set { SetValue(TabletsProperty, value); }
        }

        // construction and destruction

        public SigPadSettingsWindow()
        {
            this.InitializeComponent();

            // initialize data members

            this.IsDirty = false;
        }

        // methods

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            // A Yes that fails validation, or a Cancel, returns early and keeps this window open.
            // A No falls through without saving.
            if (this.IsDirty)
            {
                MessageBoxResult result = App.MessageBoxShow("Save Settings?", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Yes);

                if (result == MessageBoxResult.Yes)
                {
                    if (!this.SaveSettings())
                        return;
                }
                else if (result == MessageBoxResult.Cancel)
                    return;
            }

            // SaveSettings does not clear IsDirty, so after either Yes or No this is still true.
            // The customer window is then restarted with the image marquee, even if nothing was
            // saved.
            if (this.IsDirty)
            {
                App.StopCustomerWindow();
                App.StartCustomerWindow(CustomerWindow.ScreenContent.ImageMarquee);
            }
            Application.Current.MainWindow.Focus();
            this.Close();
        }

        private void buttonText_Click(object sender, RoutedEventArgs e)
        {
            // Closes any window named windowScreenTest left from an earlier test before a new one
            // opens.
            foreach (Window window in Application.Current.Windows)
                if (window.Name == "windowScreenTest")
                    window.Close();

            // A test run needs a chosen monitor, so the user is asked for one if none is selected.
            if (comboScreenNames.SelectedItem == null)
            {
                App.MessageBoxShow("Please select the monitor used for the customer screen.");
                return;
            }
            ScreenTestWindow screenTestWindow = new ScreenTestWindow();
            screenTestWindow.DisplayText = ((MyMonitor)comboScreenNames.SelectedItem).ScreenName;
            // Top and Left are set before Show so the window opens on the chosen monitor's working
            // area; maximizing it afterwards fills that monitor.
            screenTestWindow.Top = ((MyMonitor)comboScreenNames.SelectedItem).screen.WorkingArea.Top;
            screenTestWindow.Left = ((MyMonitor)comboScreenNames.SelectedItem).screen.WorkingArea.Left;
            screenTestWindow.Show();
            screenTestWindow.WindowStyle = System.Windows.WindowStyle.SingleBorderWindow;
            screenTestWindow.WindowState = System.Windows.WindowState.Maximized;
        }

        private void buttonTextPath_Click(object sender, RoutedEventArgs e)
        {
            // The dialog starts at the current path. Only OK replaces the text, which raises
            // TextChanged and marks the settings dirty.
            System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog() { SelectedPath = this.textboxImagePath.Text };
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                this.textboxImagePath.Text = dialog.SelectedPath;
        }

        /// <summary>
        /// Click fires only on user interaction, not when ReadSettings sets IsChecked, so only real
        /// user changes mark the window dirty.
        /// </summary>
        private void checkBox_Click(object sender, RoutedEventArgs e)
        {
            this.IsDirty = true;
        }

        private void displaySeconds_ValueChanged(object sender, PropertyChangedRoutedEventArgs<int?> e)
        {
            this.IsDirty = true;
        }

        private void ReadSettings()
        {
            // A monitor is selected only when both its working-area Left and Top equal the stored
            // values. The first match wins, and with no match the combo box stays unselected.
            // Screens must already be filled, since a foreach over null throws.
            foreach (MyMonitor monitor in this.Screens)
            {
                if (monitor.screen.WorkingArea.Left == Properties.Settings.Default.CustomerWindowLeft)
                    if (monitor.screen.WorkingArea.Top == Properties.Settings.Default.CustomerWindowTop)
                    {
                        this.comboScreenNames.SelectedItem = monitor;
                        break;
                    }
            }
            this.checkSlideShow.IsChecked = Properties.Settings.Default.CustomerWindowImages;
            this.checkTransactions.IsChecked = Properties.Settings.Default.CustomerWindowTransactions;
            this.checkContract.IsChecked = Properties.Settings.Default.CustomerWindowContract;
            this.checkInsurance.IsChecked = Properties.Settings.Default.CustomerWindowInsurance;
            this.checkCreditcards.IsChecked = Properties.Settings.Default.CustomerWindowCreditcards;
            // Assigning Text and Value here can raise the change handlers, which set IsDirty.
            this.textboxImagePath.Text = Properties.Settings.Default.CustomerWindowImagePath;
            this.displaySeconds.Value = Properties.Settings.Default.CustomerWindowDisplaySeconds;

            // loading the stored values is not a user change
            this.IsDirty = false;
        }

        private bool SaveSettings()
        {
            // Checks run in this order: the image folder (only when the slide show is checked),
            // then the monitor, then the seconds. Any failure shows a message and returns false
            // before any setting is written.
            if (checkSlideShow.IsChecked == true)
            {
                if (string.IsNullOrEmpty(this.textboxImagePath.Text))
                {
                    App.MessageBoxShow("Please select the location containing the images your want to display on the customer screen.");
                    return false;
                }
                DirectoryInfo directoryInfo = new DirectoryInfo(this.textboxImagePath.Text);
                try
                {
                    // Each extension is searched with its own pattern and the results are joined.
                    // For example, a folder with two .png files gives two matches and passes,
                    // while a folder with only other file types gives zero and fails.
                    FileInfo[] fileInfos = directoryInfo.GetFiles("*.jpg").Concat(directoryInfo.GetFiles("*.png")).Concat(directoryInfo.GetFiles("*.bmp")).Concat(directoryInfo.GetFiles("*.gif")).ToArray();
                    if (fileInfos.Length == 0)
                    {
                        App.MessageBoxShow("The folder selected for images does not contain any images to display. Images must be JPEG, PNG, BMP or GIF format.");
                        return false;
                    }
                }
                catch (DirectoryNotFoundException)
                {
                    // A missing folder is created, but the method still returns false because the
                    // new folder holds no images. The user must add images and press OK again.
                    Directory.CreateDirectory(this.textboxImagePath.Text);
                    App.MessageBoxShow(string.Format("No images files found in the current location. ({0}).", this.textboxImagePath.Text));
                    return false;
                }
            }

            if (comboScreenNames.SelectedItem == null)
            {
                App.MessageBoxShow("Please select the monitor used for the customer screen.");
                return false;
            }
            if (!displaySeconds.Value.HasValue)
            {
                App.MessageBoxShow("Please enter the number of seconds to display each item on the customer screen.");
                return false;
            }

            // Every successful save turns the customer window on, whatever its earlier state, and
            // Save persists all values written here.
            Properties.Settings.Default.CustomerWindowEnabled = true;
            Properties.Settings.Default.CustomerWindowImages = (bool)this.checkSlideShow.IsChecked;
            Properties.Settings.Default.CustomerWindowTop = ((MyMonitor)comboScreenNames.SelectedItem).screen.WorkingArea.Top;
            Properties.Settings.Default.CustomerWindowLeft = ((MyMonitor)comboScreenNames.SelectedItem).screen.WorkingArea.Left;
            Properties.Settings.Default.CustomerWindowImagePath = textboxImagePath.Text;
            Properties.Settings.Default.CustomerWindowTransactions = (bool)checkTransactions.IsChecked;
            Properties.Settings.Default.CustomerWindowContract = (bool)checkContract.IsChecked;
            // An empty edit box is rejected above, so the nullable Value holds a number here.
            Properties.Settings.Default.CustomerWindowDisplaySeconds = (int)displaySeconds.Value;
            Properties.Settings.Default.CustomerWindowInsurance = (bool)checkInsurance.IsChecked;
            Properties.Settings.Default.CustomerWindowCreditcards = (bool)checkCreditcards.IsChecked;
            Properties.Settings.Default.Save();

            return true;
        }

        private void textboxImagePath_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.IsDirty = true;
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Any screen test window is closed together with this window, whichever way this
            // window is closed.
            foreach (Window window in Application.Current.Windows)
                if (window.Name == "windowScreenTest")
                    window.Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Screens is null before the first load, so the tablet list is filled here.
            if (Screens == null || Screens.Length == 0)
            {
                // also assign tablets
                List<string> tablets = new List<string>();
                tablets.Add("None");
                tablets.Add("Wacom");
                tablets.Add("Topaz");
                Tablets = tablets.ToArray();
            }

            // Monitors are numbered from 1 in the order Screen.AllScreens returns them; two
            // screens, for example, give "Display 1" and "Display 2".
            System.Windows.Forms.Screen[] screens = System.Windows.Forms.Screen.AllScreens.ToArray();
            int index = 1;
            List<MyMonitor> myMonitors = new List<MyMonitor>();
            foreach (System.Windows.Forms.Screen screen in screens)
            {
                MyMonitor myMonitor = new MyMonitor(string.Format("Display {0}", index++), screen);
                myMonitors.Add(myMonitor);
            }
            Screens = myMonitors.ToArray();

            // ReadSettings runs last because it searches the new Screens array and must clear the
            // IsDirty flag that its own control assignments set.
            this.ReadSettings();
        }
    }
}
