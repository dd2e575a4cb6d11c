namespace Velsatro.StorageCommander.ConfigurationManager
{
    using System.Collections.Generic;
    using System.Linq;

    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;

    using ConfigurationManager.ESTServices;

    /// <summary>
    /// Interaction logic for UnitsInSizeWindow.xaml
    /// </summary>
    public partial class UnitsInSizeWindow : Window
    {
        /// <summary>
        /// Collects every unit taken out across Remove and Remove All clicks. The caller reads it
        /// after the dialog closes.
        /// </summary>
        public _Space[] removedSpaces;

        /// <summary>
        /// Units still in the size. The caller fills this before showing the dialog and reads it
        /// back afterwards. Remove All sets it to null.
        /// </summary>
        public _Space[] spaces;

        public UnitsInSizeWindow()
        {
            // initialize all components
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // close the dialog with positive action 
            DialogResult = true;
            Close();
        }

        /// <summary>
        /// Handles the Click event of the ButtonRemove control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void ButtonRemove_Click(object sender, RoutedEventArgs e)
        {
            // Earlier removals are carried over so that repeated clicks add to the list rather
            // than replace it.
            List<_Space> removed = new List<_Space>();
            if (this.removedSpaces != null && this.removedSpaces.Length > 0)
            {
                removed.AddRange(this.removedSpaces);
            }

            // The work is done on a copy so the caller's original array is not changed in place.
            List<_Space> remaining = new List<_Space>(this.spaces ?? Enumerable.Empty<_Space>());
            foreach (_Space space in this.listUnits.SelectedItems)
            {
                removed.Add(space);
                remaining.Remove(space);
            }

            this.spaces = remaining.ToArray();
            // A plain array raises no change notifications, so the ListBox only refreshes when it
            // is given a new array.
            this.listUnits.ItemsSource = this.spaces;

            this.removedSpaces = removed.ToArray();
        }

        /// <summary>
        /// Handles the Click event of the buttonRemoveAll control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void buttonRemoveAll_Click(object sender, RoutedEventArgs e)
        {
            List<_Space> allSpaces = new List<_Space>();
            if (this.removedSpaces != null && this.removedSpaces.Length > 0)
            {
                allSpaces.AddRange(this.removedSpaces);
            }
            allSpaces.AddRange(this.spaces ?? Enumerable.Empty<_Space>());

            this.removedSpaces = allSpaces.ToArray();

            this.spaces = null;
            this.listUnits.ItemsSource = this.spaces;
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.listUnits.ItemsSource = this.spaces;
            // GetDefaultView returns null for a null source, which is why the view is checked
            // before sorting.
            ListCollectionView view = (ListCollectionView)CollectionViewSource.GetDefaultView(this.listUnits.ItemsSource);
            if (view != null)
            {
                view.SortDescriptions.Add(new System.ComponentModel.SortDescription("SortOrder", System.ComponentModel.ListSortDirection.Ascending));
            }
        }
    }
}
