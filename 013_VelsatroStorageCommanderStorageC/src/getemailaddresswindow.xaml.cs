/*
 * Dialog exposing an EmailAddress dependency property; OK closes with a DialogResult of true and
 * Cancel with false.
 */
using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for GetEmailAddressWindow.xaml
    /// </summary>
    public partial class GetEmailAddressWindow : Window
    {
        public static DependencyProperty EmailAddressProperty = DependencyProperty.Register(nameof(EmailAddress), typeof(string), typeof(GetEmailAddressWindow));
        public string EmailAddress
        {
            get { return (string)GetValue(EmailAddressProperty); }
            set { SetValue(EmailAddressProperty, value); }
        }

        public GetEmailAddressWindow()
        {
            InitializeComponent();
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }
    }
}
