/*
 * Lists one contract's inventory items with a text search and lets the user add, edit and delete
 * them. InventoryItems is replaced with a new array, not changed in place, on each add or delete,
 * and the list's default collection view is then refreshed. New and edited items go through a
 * modal NewInventoryWindow and get ContractID on acceptance. A deletion calls App.estClient first
 * and drops the item locally only on success.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Data;

#pragma warning disable 1591

namespace Velsatro.StorageCommander.StorageCommanderV5 {
    public partial class InventoryListControl : UserControl {
        public static DependencyProperty InventoryItemsProperty = DependencyProperty.Register(
            "InventoryItems", typeof(ESTServices._InventoryItem[]), typeof(InventoryListControl));

        public static DependencyProperty InventoryItemProperty = DependencyProperty.Register(
            "InventoryItem", typeof(ESTServices._InventoryItem), typeof(InventoryListControl));

        public static DependencyProperty ContractIDProperty = DependencyProperty.Register(
            "ContractID", typeof(Guid), typeof(InventoryListControl));

        public Guid ContractID { get => (Guid)GetValue(ContractIDProperty); set => SetValue(ContractIDProperty, value); }

        public ESTServices._InventoryItem InventoryItem { get => (ESTServices._InventoryItem)GetValue(InventoryItemProperty); set => SetValue(InventoryItemProperty, value); }

        public ESTServices._InventoryItem[] InventoryItems { get => (ESTServices._InventoryItem[])GetValue(InventoryItemsProperty); set => SetValue(InventoryItemsProperty, value); }

        /// <summary>
        /// Set to true by the new-item and context-menu handlers; nothing in this control clears it
        /// after construction.
        /// </summary>
        public bool IsDirty;

        public InventoryListControl() {
            InitializeComponent();
            IsDirty = false;
        }

        public void ResetColumnWidths(GridView gridView) {
            if (gridView != null) {
                foreach (GridViewColumn c in gridView.Columns) {
                    // An auto-sized (NaN) column is first pinned to its rendered width so that
                    // setting NaN again is a real change, which makes WPF re-measure it to its
                    // content; a fixed-width column simply becomes auto-sized.
                    if (double.IsNaN(c.Width))                        
                        c.Width = c.ActualWidth;                       
                    
                    c.Width = double.NaN;
                }
            }
        }

        private void buttonClear_Click(object sender, RoutedEventArgs e) {
            // Setting Text raises TextChanged, so the view is refreshed and every item is shown
            // again.
            textboxSearch.Text = string.Empty;
        }

        private void buttonDeleteItem_Click(object sender, RoutedEventArgs e) {
            if (App.MessageBoxShow("Delete the selected item?",
                                    Application.Current.FindResource("ApplicationTitle").ToString(),
                                    MessageBoxButton.YesNo,
                                    MessageBoxImage.Question,
                                    MessageBoxResult.No) == MessageBoxResult.Yes) {
                try {
                    // With nothing selected the cast yields null and the next line throws, which
                    // the catch only logs.
                    var inventoryRowData = (ESTServices._InventoryItem)listItems.SelectedItem;
                    var estResponse = App.estClient.DeleteInventoryItem(inventoryRowData.InventoryID, App.RegistrationAuthorization);

                    if (!estResponse.Success) {
                        // Only the first error description is shown, and the item stays in the
                        // list.
                        App.MessageBoxShow(estResponse.ErrorDescription[0]);
                        return;
                    }

                    var list = new List<ESTServices._InventoryItem>();
                    // Remove drops only the first entry equal to the selected item, and a new
                    // array is assigned so that the property gets a new value.
                    list.AddRange(InventoryItems);
                    list.Remove(inventoryRowData);
                    InventoryItems = list.ToArray();
                    listItems.SelectedIndex = -1;

                    // The cast throws if the default view is not a ListCollectionView; Refresh
                    // makes the view re-evaluate its items.
                    var collectionView = (CollectionView)(ListCollectionView)CollectionViewSource.GetDefaultView(listItems.ItemsSource);
                    collectionView?.Refresh();
                }
                catch (Exception ex) {
                    App.LogError(ex);
                }
            }
        }

        private void buttonEditItem_Click(object sender, RoutedEventArgs e) {
            EditItem(false);
        }

        private void buttonNewItem_Click(object sender, RoutedEventArgs e) {
            var inventoryItem = EditItem(true);
            if (inventoryItem != null) {
                var list = new List<ESTServices._InventoryItem>();
                // Allows for a null or empty InventoryItems, so the first item can be added to an
                // empty list.
                if (InventoryItems != null && InventoryItems.Length != 0)
                    list.AddRange(InventoryItems);

                list.Add(inventoryItem);
                InventoryItems = list.ToArray();

                var collectionView = (CollectionView)(ListCollectionView)CollectionViewSource.GetDefaultView(listItems.ItemsSource);
                collectionView?.Refresh();

                IsDirty = true;
            }
        }

        private void CollectionViewSource_Filter(object sender, FilterEventArgs e) {
            try {
                var invItem = e.Item as ESTServices._InventoryItem;
                if (textboxSearch.Text.Trim().Length > 0) {
                    // Name is matched against the untrimmed upper-cased text and the other four
                    // fields against the trimmed text. For example, searching "box " rejects a
                    // name "Boxes" here but still accepts an item whose Category is "Boxes".
                    e.Accepted = invItem.Name.ToUpper().Contains(textboxSearch.Text.ToUpper());
                    if (!e.Accepted) {
                        if (invItem.ItemNumber.Trim().ToUpper().Contains(textboxSearch.Text.Trim().ToUpper()))
                            e.Accepted = true;

                        if (invItem.Category.Trim().ToUpper().Contains(textboxSearch.Text.Trim().ToUpper()))
                            e.Accepted = true;

                        if (invItem.Container.Trim().ToUpper().Contains(textboxSearch.Text.Trim().ToUpper()))
                            e.Accepted = true;

                        if (invItem.Description.Trim().ToUpper().Contains(textboxSearch.Text.Trim().ToUpper()))
                            e.Accepted = true;
                    }
                }
                else {
                    e.Accepted = true;
                }
            }
            catch {
                // Any exception, such as from a null item or a null field, leaves the item visible
                // rather than hidden.
                e.Accepted = true;
            }
        }

        private ESTServices._InventoryItem EditItem(bool bNewItem) {
            var window = new NewInventoryWindow {
                Owner = App.GetTopParent(this)
            };

            if (bNewItem) {
                // A new entry edits a blank item, whereas an edit hands the dialog the selected
                // object itself, so with nothing selected the dialog gets null.
                window.itemControl.InventoryItem = new ESTServices._InventoryItem();
            }
            else {
                window.itemControl.InventoryItem = (ESTServices._InventoryItem)listItems.SelectedItem;
            }

            window.ShowDialog();

            // A null or false DialogResult means the dialog closed without acceptance and null is
            // returned; on acceptance the item's ContractID is overwritten with this control's.
            if (window.DialogResult ?? false) {
                window.itemControl.InventoryItem.ContractID = ContractID;
                return window.itemControl.InventoryItem;
            }

            return null;
        }

        private void listItems_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            EditItem(false);
        }

        private void listItems_SelectionChanged(object sender, SelectionChangedEventArgs e) {
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e) {
            // IsDirty is set whether or not the dialog was accepted, unlike the double-click edit.
            EditItem(false);

            IsDirty = true;
        }

        private void textboxSearch_TextChanged(object sender, TextChangedEventArgs e) {
            var collectionView = (CollectionView)(ListCollectionView)CollectionViewSource.GetDefaultView(listItems.ItemsSource);
            collectionView?.Refresh();
        }
    }
}
