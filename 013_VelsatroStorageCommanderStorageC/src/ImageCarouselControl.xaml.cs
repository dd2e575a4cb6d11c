/*
 * Code-behind for a user control that exposes an ActiveIndex and a _BinaryObject array as bindable
 * dependency properties. It opens a modal ImageWindow when an image inside the control is
 * double-clicked.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public partial class ImageCarouselControl : UserControl
    {
        /// <summary>
        /// Registered without metadata, so its default is 0 and it has no change callback.
        /// </summary>
        public static DependencyProperty ActiveIndexProperty = DependencyProperty.Register("ActiveIndex", typeof(int), typeof(ImageCarouselControl));

        /// <summary>
        /// Registered without metadata, so it stays null until a caller or binding sets it.
        /// </summary>
        public static DependencyProperty ContractImagesProperty = DependencyProperty.Register("ContractImages", typeof(_BinaryObject[]), typeof(ImageCarouselControl));

        public int ActiveIndex
        {
            get { return (int)GetValue(ActiveIndexProperty); }
            set { SetValue(ActiveIndexProperty, value); }
        }

        public _BinaryObject[] ContractImages
        {
            get { return (_BinaryObject[])GetValue(ContractImagesProperty); }
            set { SetValue(ContractImagesProperty, value); }
        }

        public ImageCarouselControl()
        {
            this.InitializeComponent();
        }

        private void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // A ClickCount above 1 means a double or faster click, so a single click does nothing.
            if (e.ClickCount > 1)
            {
                var imageWindow = new ImageWindow();
                imageWindow.Owner = App.GetTopParent(this);
                // Both casts assume the click landed on an Image whose DataContext is a
                // _BinaryObject; any other source throws InvalidCastException here.
                imageWindow.BinaryObject = (_BinaryObject)(((Image)e.OriginalSource).DataContext);
                imageWindow.ImageContent = ((_BinaryObject)(((Image)e.OriginalSource).DataContext)).Content;
                // ShowDialog blocks until the image window closes.
                imageWindow.ShowDialog();
            }
        }
    }
}
