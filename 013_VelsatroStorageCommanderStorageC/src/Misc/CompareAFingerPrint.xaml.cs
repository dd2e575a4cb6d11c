/*
 * Code-behind for a window that takes its owner's icon when it loads and closes when its button is
 * clicked.
 */
using System.Windows;

namespace Velsatro.StorageCommander.StorageCommanderV5.Misc
{
    /// <summary>
    /// Interaction logic for CompareAFingerprint.xaml
    /// </summary>
    public partial class CompareAFingerprint : Window
    {
        public CompareAFingerprint()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Owner must be set before the window loads, or this line throws.
            Icon = Owner.Icon;
        }
    }
}
