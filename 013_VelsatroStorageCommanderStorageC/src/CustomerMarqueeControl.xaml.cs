/// CustomerMarqueeControl.xaml.cs - control to play images at the customer window

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using Brushes = System.Windows.Media.Brushes;
using ComboBox = System.Windows.Controls.ComboBox;
using Control = System.Windows.Controls.Control;
using MessageBox = System.Windows.MessageBox;
using PhoneNumberTypeSelection = Velsatro.StorageCommander.StorageCommanderV5.Controls.PhoneNumberTypeSelection;
using TextBox = System.Windows.Controls.TextBox;
using UserControl = System.Windows.Controls.UserControl;
using System.Windows.Threading;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for CustomerMarqueeControl.xaml
    /// </summary>
    public partial class CustomerMarqueeControl : UserControl
    {
        /// <summary>
        /// Index of the next image to show; it goes back to 0 after the last entry of Files.
        /// </summary>
        int ctr = 0;
        /// <summary>
        /// Holds the jpg, then png, then bmp, then gif matches from the configured folder, each
        /// group in the order GetFiles returns it.
        /// </summary>
        FileInfo[] Files;
        /// <summary>
        /// Created in Loaded and set to null again in Unloaded.
        /// </summary>
        DispatcherTimer timer = null;

        public CustomerMarqueeControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Does nothing when the timer was never created or has already been dropped.
        /// </summary>
        public void StopTimer()
        {
            if (this.timer != null)
            {
                if (this.timer.IsEnabled) this.timer.Stop();
            }
        }
        /// <summary>
        /// A missing or non-existent path shows a message and returns false. An empty folder is
        /// rejected only when CustomerWindowImages is on; otherwise it returns true with an empty
        /// list, and the slideshow then shows nothing.
        /// </summary>
        private bool GetImageList()
        {
            string path = Properties.Settings.Default.CustomerWindowImagePath;
            if (string.IsNullOrEmpty(path))
            {
                App.MessageBoxShow("The path has not been set for your images to display on the Customer Screen.");
                return false;
            }

            if (!Directory.Exists(path))
            {
                App.MessageBoxShow("The path does not exist or is invalid for your images to display on the Customer Screen.");
                return false;
            }

            DirectoryInfo dirInfo = new DirectoryInfo(path);
            // GetFiles returns empty arrays rather than null, so Files is never null after this
            // line.
            this.Files = dirInfo.GetFiles("*.jpg").Concat(dirInfo.GetFiles("*.png")).Concat(dirInfo.GetFiles("*.bmp")).Concat(dirInfo.GetFiles("*.gif")).ToArray();

            if (Properties.Settings.Default.CustomerWindowImages)
            {
                if (this.Files == null || this.Files.Length == 0)
                {
                    App.MessageBoxShow("The path selected for the Customer Window does not contain any images files to display.");
                    return false;
                }
            }
            return true;
        }

        private void PlaySlideShow()
        {
            try
            {
                if (this.Files != null && this.Files.Length > 0)
                {
                    // Shows Files[ctr] and then moves ctr on; with three files the order is 0, 1,
                    // 2, then back to 0.
                    this.myImage.Source = new BitmapImage(new Uri(this.Files[ctr].FullName));
                    this.myImage.Stretch = Stretch.Uniform;
                    ctr += 1;
                    if (ctr >= Files.Length) ctr = 0;
                }
            }
            catch (IOException iex)
            {
                // An IO error reloads the folder and restarts from the first image, so files added
                // or removed since load are picked up.
                App.LogError(iex);
                this.GetImageList();
                ctr = 0;
            }
            catch (Exception ex)
            {
                // Any other error, such as a file that cannot be decoded, skips that file and
                // wraps ctr the same way the normal path does.
                App.LogError(ex);
                ctr += 1;
                if (this.Files == null || ctr >= this.Files.Length) ctr = 0;
            }

        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            this.PlaySlideShow();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Walks up the logical tree to the first Window and paints it black behind the images.
            DependencyObject parent = this.Parent;
            while (parent != null && !(parent is Window))
            {
                parent = LogicalTreeHelper.GetParent(parent);
            }
            if (parent is Window window)
                window.Background = Brushes.Black;

            this.timer = new DispatcherTimer();
            // The interval is a whole number of seconds from settings; a value below 1 falls back
            // to 3, so 0 gives 3 and 5 gives 5.
            this.timer.Interval = new TimeSpan(0, 0, Properties.Settings.Default.CustomerWindowDisplaySeconds < 1 ? 3 : Properties.Settings.Default.CustomerWindowDisplaySeconds);
            this.timer.Tick += new EventHandler(Timer_Tick);

            //verify the list of files
            if (DesignerProperties.GetIsInDesignMode(this) == false)
            {
                if (this.GetImageList() == true)
                {
                    // The first image is shown right away instead of after one full interval.
                    this.timer.Start();
                    this.PlaySlideShow();
                }
            }
        }

        /// <summary>
        /// Unhooks Tick and drops the timer, so a later Loaded builds a fresh one.
        /// </summary>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            this.StopTimer();
            this.timer.Tick -= new EventHandler(Timer_Tick);
            this.timer = null;
        }
    }
}
