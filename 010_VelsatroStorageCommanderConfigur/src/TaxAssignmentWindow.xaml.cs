/*
 * Picklist dialog that assigns taxes to a _DescriptionListItemEx. The source list shows
 * AvailableTaxes and the selection list shows the item's Items array. The four picklist buttons
 * are wired on load and unwired on closing. Each handler builds a new array, assigns it to Items
 * and resets the selection list's ItemsSource so the list shows the new array. Chosen taxes become
 * _DescriptionListItem entries carrying the tax's Description and TaxId.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    public partial class TaxAssignmentWindow : Window
    {
        public static DependencyProperty AvailableTaxesProperty = DependencyProperty.Register("AvailableTaxes", typeof(_Tax[]), typeof(TaxAssignmentWindow));
        public static DependencyProperty DescriptionListItemExProperty = DependencyProperty.Register("DescriptionListItemEx", typeof(_DescriptionListItemEx), typeof(TaxAssignmentWindow));

        public _Tax[] AvailableTaxes
        {
            get { return (_Tax[])GetValue(AvailableTaxesProperty); }
            set { SetValue(AvailableTaxesProperty, value); }
        }
        public _DescriptionListItemEx DescriptionListItemEx
        {
            get { return (_DescriptionListItemEx)GetValue(DescriptionListItemExProperty); }
            set { SetValue(DescriptionListItemExProperty, value); }
        }

        public TaxAssignmentWindow()
        {
            InitializeComponent();
        }

        private void buttonClear_Click(object sender, RoutedEventArgs e)
        {
            List<_DescriptionListItem> items = new List<_DescriptionListItem>();
            // Does nothing when no entry is selected or Items is empty.
            if (DescriptionListItemEx != null && this.picklist.listSelection.SelectedItem != null && DescriptionListItemEx.Items.Length != 0)
            {
                items.AddRange(DescriptionListItemEx.Items);
                foreach (_DescriptionListItem item in this.picklist.listSelection.SelectedItems)
                {
                    // Removes by reference from a copy; the selected entries are the same
                    // instances held in Items, so each one matches.
                    items.Remove(item);
                }
                DescriptionListItemEx.Items = items.ToArray();
                this.picklist.listSelection.ItemsSource = DescriptionListItemEx.Items;
            }
        }

        private void buttonClearAll_Click(object sender, RoutedEventArgs e)
        {
            // Uses an empty array rather than null, so later handlers see no entries.
            DescriptionListItemEx.Items = new _DescriptionListItem[0];
            this.picklist.listSelection.ItemsSource = DescriptionListItemEx.Items;
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }

        private void buttonSelect_Click(object sender, RoutedEventArgs e)
        {
            List<_DescriptionListItem> items = new List<_DescriptionListItem>();

            // A null Items is treated as empty.
            if (DescriptionListItemEx.Items != null)
            {
                items.AddRange(DescriptionListItemEx.Items);
            }

            _DescriptionListItem newItem = new _DescriptionListItem();
            // Adds only the single selected source tax, and adds it again if it is already
            // assigned, since there is no duplicate check.
            _Tax selection = this.picklist.listSource.SelectedItem as _Tax;
            if (selection == null)
            {
                return;
            }
            newItem.Description = selection.Description;
            newItem.Identifier = selection.TaxId;
            items.Add(newItem);

            DescriptionListItemEx.Items = items.ToArray();
            this.picklist.listSelection.ItemsSource = DescriptionListItemEx.Items;
        }

        private void buttonSelectAll_Click(object sender, RoutedEventArgs e)
        {
            List<_DescriptionListItem> items = new List<_DescriptionListItem>();

            // Replaces every existing entry with one per available tax, in AvailableTaxes order.
            foreach (_Tax tax in AvailableTaxes)
            {
                _DescriptionListItem item = new _DescriptionListItem();
                item.Description = tax.Description;
                item.Identifier = tax.TaxId;
                items.Add(item);
            }

            DescriptionListItemEx.Items = items.ToArray();
            this.picklist.listSelection.ItemsSource = DescriptionListItemEx.Items;
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Detaches the same four handlers attached on load so the picklist holds no references
            // to this window.
            this.picklist.buttonClear.Click -= buttonClear_Click;
            this.picklist.buttonSelect.Click -= buttonSelect_Click;
            this.picklist.buttonSelectAll.Click -= buttonSelectAll_Click;
            this.picklist.buttonClearAll.Click -= buttonClearAll_Click;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.Icon = this.Owner.Icon;

            this.picklist.listSource.ItemsSource = AvailableTaxes;
            // DescriptionListItemEx and Owner must both be set before the window loads.
            this.picklist.listSelection.ItemsSource = DescriptionListItemEx.Items;

            this.picklist.buttonSelect.Click += buttonSelect_Click;
            this.picklist.buttonClear.Click += buttonClear_Click;
            this.picklist.buttonClearAll.Click += buttonClearAll_Click;
            this.picklist.buttonSelectAll.Click += buttonSelectAll_Click;
        }
    }
}
