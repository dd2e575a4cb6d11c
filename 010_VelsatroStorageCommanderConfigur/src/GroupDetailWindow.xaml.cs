/*
 * Shows a _Group in a dialog through a dependency property the window's markup can bind to. OK
 * sets DialogResult to true so the caller's ShowDialog returns true. Loading copies the owner's
 * icon.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Interaction logic for GroupDetailWindow.xaml
    /// </summary>
    public partial class GroupDetailWindow : Window
    {
        /// <summary>
        /// Registered with no default metadata, so Group stays null until something assigns it.
        /// </summary>
        public static DependencyProperty GroupProperty = DependencyProperty.Register("Group", typeof(_Group), typeof(GroupDetailWindow));
        public _Group Group
        {
            get { return (_Group)GetValue(GroupProperty); }
            set { SetValue(GroupProperty, value); }
        }

        public GroupDetailWindow()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Owner is read with no null check, so it must be set before the window is shown.
            this.Icon = this.Owner.Icon;
        }
    }
}
