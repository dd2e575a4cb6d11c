/*
 * A picker window for city/state/zip entries, where a single selection both chooses and confirms.
 * Choosing an entry copies its City and State into SelectedCity and SelectedState, sets
 * DialogResult to true and closes the window. The caller reads the two strings after ShowDialog
 * returns true. Setting DialogResult requires the window to have been opened with ShowDialog.
 */
using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for CityStateListWindow.xaml
    /// </summary>
    public partial class CityStateListWindow : Window
    {
        public static DependencyProperty CityStatesProperty=DependencyProperty.Register("CityStates", typeof(CityStateZip[]), typeof(CityStateListWindow));
        public CityStateZip[] CityStates
        {
            get { return (CityStateZip[])GetValue(CityStatesProperty); }
            set { SetValue(CityStatesProperty, value); }
        }

        public static DependencyProperty SelectedCityProperty = DependencyProperty.Register("SelectedCity", typeof(string), typeof(CityStateListWindow));
        public string SelectedCity
        {
            get { return (string)GetValue(SelectedCityProperty); }
            set { SetValue(SelectedCityProperty,value); }
        }

        public static DependencyProperty SelectedStateProperty = DependencyProperty.Register("SelectedState", typeof(string), typeof(CityStateListWindow));
        public string SelectedState
        {
            get { return (string)GetValue(SelectedStateProperty); }
            set { SetValue(SelectedStateProperty, value); }
        }

        public CityStateListWindow()
        {
            this.InitializeComponent();
        }

        private void listZipResults_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection, or an item that is not a CityStateZip, is ignored and the
            // window stays open.
            CityStateZip select = listZipResults.SelectedItem as CityStateZip;
            if (select != null)
            {
                this.SelectedCity = select.City;
                this.SelectedState = select.State;
                this.DialogResult = true;
                this.Close();
            }
        }
    }
}
