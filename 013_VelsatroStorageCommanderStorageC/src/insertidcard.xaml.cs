/*
 * Shows a window with no logic beyond loading its markup. On load it copies its owner's icon, so
 * Owner must be set before showing.
 */
using System.Windows;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for InsertIdCard.xaml
    /// </summary>
    public partial class InsertIdCard : Window
    {
        public InsertIdCard()
        {
            InitializeComponent();
        }

        //---------------------------------------------------
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Icon = Owner.Icon;
        }
    }
}
