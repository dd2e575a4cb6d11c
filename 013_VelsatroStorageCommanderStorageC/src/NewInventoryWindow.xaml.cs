/*
 * Confirmation dialog whose code only closes with DialogResult true on OK; nothing is read or
 * returned from this code.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.StorageCommanderV5 {
    /// <summary>
    /// Interaction logic for NewInventoryWindow.xaml
    /// </summary>
    public partial class NewInventoryWindow : Window {
        public NewInventoryWindow() {
            InitializeComponent();
        }

         private void buttonOK_Click(object sender, RoutedEventArgs e) {
            this.DialogResult = true;
            this.Close();
        }
    }
}
