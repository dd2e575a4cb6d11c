/*
 * A dialog that carries a signature image as a byte array in a dependency property, centres the
 * mouse pointer on itself once loaded, and closes with a true dialog result when OK is clicked.
 */
using System.Windows;
using System.Windows.Controls;
using System.Drawing.Imaging;
using System.Windows.Interop;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for ConfirmSignatureWindow.xaml
    /// </summary>
    public partial class ConfirmSignatureWindow : Window
    {
        public ConfirmSignatureWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registered as a dependency property so that XAML bindings in the window can read the
        /// signature bytes the caller assigns.
        /// </summary>
        public static DependencyProperty SignatureDataProperty = DependencyProperty.Register("SignatureData", typeof(byte[]), typeof(ConfirmSignatureWindow));
        public byte[] SignatureData { get { return ((byte[])GetValue(SignatureDataProperty)); } set { SetValue(SignatureDataProperty, value); } }

        [System.Runtime.InteropServices.DllImport("User32.dll")]
        private static extern bool SetCursorPos(int X, int Y);

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            // This makes the caller's ShowDialog return true.
            DialogResult = true;
            Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // PointToScreen turns the centre, relative to the window, into screen coordinates in
            // device pixels, which are the units SetCursorPos uses.
            Point center = this.PointToScreen(new Point(this.Width / 2, this.Height / 2));
            App.DoEvents();
            // The casts drop the fractional part, so a centre at 640.5 becomes pixel 640.
            SetCursorPos((int)center.X, (int)center.Y);
        }
    }
}
