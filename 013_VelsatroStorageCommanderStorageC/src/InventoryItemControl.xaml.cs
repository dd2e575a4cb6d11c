/*
 * Shows one inventory item for its XAML to bind. On load it sets the item number and location text
 * to 8 points when the main window's Spanish menu item is checked, and to 12 otherwise.
 */
using System;
using System.Windows;
using System.Windows.Controls;

#pragma warning disable 1591

namespace Velsatro.StorageCommander.StorageCommanderV5 {
    public partial class InventoryItemControl : UserControl {
        public static DependencyProperty InventoryItemProperty = DependencyProperty.Register(
            "InventoryItem", typeof(ESTServices._InventoryItem), typeof(InventoryItemControl));

        public ESTServices._InventoryItem InventoryItem { get => (ESTServices._InventoryItem)GetValue(InventoryItemProperty); set => SetValue(InventoryItemProperty, value); }

        public InventoryItemControl() {
            try {
                // Any exception from InitializeComponent is swallowed, which can leave the named
                // text elements unset; the Loaded handler's own catch then absorbs the resulting
                // failure.
                InitializeComponent();
            }
            catch (Exception) {
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e) {
            try {
                // The cast throws if the application's main window is not a MainWindow, and the
                // catch then keeps the sizes from the XAML.
                if (((MainWindow)Application.Current.MainWindow).menuItemLangSpanish.IsChecked) {
                    textItemNumber.FontSize = 8.0;
                    textItemLocation.FontSize = 8.0;
                }
                else {
                    textItemNumber.FontSize = 12.0;
                    textItemLocation.FontSize = 12.0;
                }
            }
            catch {
            }
        }
    }
}
