using System.Windows;

namespace Velsatro.Map.Wpf
{
    /// <summary>
    /// Shows a message with an OK button.
    /// </summary>
    public partial class MessageWindow : Window
    {
        public MessageWindow(string message)
        {
            InitializeComponent();
            messageTxtBlk.Text = message;
        }

        private void acceptBtn_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
