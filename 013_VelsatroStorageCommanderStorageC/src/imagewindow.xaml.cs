/*
 * Shows a binary object's image in a window and can print it. The print button sends the
 * imageDisplay element to App.PrintControl, using the object's description as the title, or an
 * empty string when no object is set. On load the window copies its owner's icon, so Owner must be
 * assigned before it is shown.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System.Windows;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for ImageWindow.xaml
    /// </summary>
    public partial class ImageWindow : Window
    {
        public ImageWindow()
        {
            InitializeComponent();
        }

        //---------------------------------------------------------
        public static DependencyProperty BinaryObjectProperty = DependencyProperty.Register("BinaryObject", typeof(_BinaryObject), typeof(ImageWindow));
        public _BinaryObject BinaryObject
        {
            get { return (_BinaryObject)GetValue(BinaryObjectProperty); }
            set { SetValue(BinaryObjectProperty, value); }
        }

        //---------------------------------------------------------
        public static DependencyProperty ImageContentProperty = DependencyProperty.Register("ImageContent", typeof(byte[]), typeof(ImageWindow));
        public byte[] ImageContent
        {
            get { return (byte[])GetValue(ImageContentProperty); }
            set { SetValue(ImageContentProperty, value); }
        }

        //------------------------------------------------------------------
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            App.PrintControl(this.imageDisplay, this.BinaryObject == null ? "" : this.BinaryObject.Description);
        }

        //---------------------------------------------------
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Icon = Owner.Icon;
        }
    }
}
