/*
 * Code-behind for a small window that loads its XAML layout in the constructor and receives the OK
 * button's click.
 */
using System.Windows;

namespace Velsatro.StorageCommander.StorageCommanderV5.Misc
{
    /// <summary>
    /// Interaction logic for ChangeProductAmountWindow.xaml
    /// </summary>
    public partial class ChangeProductAmountWindow : Window
    {
        public ChangeProductAmountWindow()
        {
            InitializeComponent();
        }

        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
