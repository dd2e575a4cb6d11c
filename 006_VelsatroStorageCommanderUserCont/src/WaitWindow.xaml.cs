using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.UserControls
{
    /// <summary>
    /// Interaction logic for WaitWindow.xaml
    /// </summary>
    public partial class WaitWindow : Window
    {
        /// <summary>
        /// Shown below the spinner; "Loading Data..." unless the caller sets another message.
        /// </summary>
        public string TextMessage
        {
            get { return (string)GetValue(TextMessageProperty); }
            set { SetValue(TextMessageProperty, value); }
        }
        public WaitWindow()
        {
            InitializeComponent();
        }

        // Using a DependencyProperty as the backing store for TextMessage.  This enables animation, styling, binding, etc...
        public static DependencyProperty TextMessageProperty =
            DependencyProperty.Register("TextMessage", typeof(string), typeof(Window), new PropertyMetadata("Loading Data..."));
    }
}
