/*
 * A picklist dialog for choosing sizes. AvailableSizes fills the picklist's source list and
 * SelectedSizes fills its selection list. The picklist's four buttons are hooked up when the
 * window loads and unhooked when it closes. Each handler builds a new SelectedSizes array, rebinds
 * the selection list to it and sets bIsDirty, so the caller can read both after the dialog
 * returns. Owner must be set before showing, because Window_Loaded reads Owner.Icon.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Interaction logic for DiscountSizeAssignmentWindow.xaml
    /// </summary>
    public partial class DiscountSizeAssignmentWindow : Window
    {
        /// <summary>
        /// Registered as dependency properties so that XAML bindings and GetValue/SetValue can
        /// reach the two arrays.
        /// </summary>
        public static DependencyProperty AvailableSizesProperty = DependencyProperty.Register("AvailableSizes", typeof(ESTServices._Size[]), typeof(DiscountSizeAssignmentWindow));
        public static DependencyProperty SelectedSizesProperty = DependencyProperty.Register("SelectedSizes", typeof(ESTServices._Size[]), typeof(DiscountSizeAssignmentWindow));
        #region Constructors
        public DiscountSizeAssignmentWindow()
        {
            InitializeComponent();
        }
        #endregion Constructors
        #region Properties
        public ESTServices._Size[] AvailableSizes
        {
            get { return (ESTServices._Size[])GetValue(AvailableSizesProperty); }
            set { SetValue(AvailableSizesProperty, value); }
        }
        public ESTServices._Size[] SelectedSizes
        {
            get { return (ESTServices._Size[])GetValue(SelectedSizesProperty); }
            set { SetValue(SelectedSizesProperty, value); }
        }
        #endregion Properties
        #region Methods
        /// <summary>
        /// Removes the highlighted entries from the chosen sizes. For example, with [A, B, C]
        /// chosen and B highlighted, the result is [A, C]. bIsDirty is set even when the guard
        /// below lets nothing change.
        /// </summary>
        private void buttonClear_Click(object sender, RoutedEventArgs e)
        {
            bIsDirty = true;
            List<ESTServices._Size> src = new List<ESTServices._Size>(SelectedSizes ?? new ESTServices._Size[0]);
            if ((this.SelectedSizes != null) && (picklist.listSelection.SelectedItem != null) && (this.SelectedSizes.Length > 0))
            {
				// The highlighted items are copied into an array first. List.Remove drops only the
				// first entry equal to each item.
				foreach (ESTServices._Size size in picklist.listSelection.SelectedItems.Cast<ESTServices._Size>().ToArray())
	    	    {
                 	src.Remove(size);
 	        	}
  	      	this.SelectedSizes = src.ToArray();
   	     	picklist.listSelection.ItemsSource = this.SelectedSizes;
    	}
    }
        /// <summary>
        /// Leaves SelectedSizes as an empty array rather than null.
        /// </summary>
        private void buttonClearAll_Click(object sender, RoutedEventArgs e)
        {
            List<ESTServices._Size> src = new List<ESTServices._Size>(SelectedSizes ?? new ESTServices._Size[0]);
            src.Clear();
            picklist.listSelection.ItemsSource = src;
            SelectedSizes = src.ToArray();
            bIsDirty = true;
        }
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            this.Close();
        }
        /// <summary>
        /// Adds only the single focused source item, and skips it if a chosen size already has the
        /// same SizeId. For example, with ids {1, 2} chosen, picking id 2 changes nothing, yet
        /// bIsDirty is still set.
        /// </summary>
        private void buttonSelect_Click(object sender, RoutedEventArgs e)
        {
            List<ESTServices._Size> list = new List<ESTServices._Size>();
            if (SelectedSizes != null)
            {
                list.AddRange(SelectedSizes);
            }
            ESTServices._Size size = picklist.listSource.SelectedItem as ESTServices._Size;
            if (size != null && !list.Exists(x => x.SizeId == size.SizeId))
            {
                list.Add(size);
            }
            SelectedSizes = list.ToArray();
            picklist.listSelection.ItemsSource = SelectedSizes;
            bIsDirty = true;
        }
        /// <summary>
        /// Replaces any earlier choice with a copy of AvailableSizes. That property must be
        /// non-null here, or the foreach throws.
        /// </summary>
        private void buttonSelectAll_Click(object sender, RoutedEventArgs e)
        {
            List<ESTServices._Size> list = new List<ESTServices._Size>();
            foreach (ESTServices._Size size in this.AvailableSizes)
            {
                list.Add(size);
            }
            SelectedSizes = list.ToArray();
            picklist.listSelection.ItemsSource = SelectedSizes;
            bIsDirty = true;
        }
        /// <summary>
        /// Detaches exactly the handlers that Window_Loaded attached.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            picklist.buttonClear.Click -= buttonClear_Click;
            picklist.buttonSelect.Click -= buttonSelect_Click;
            picklist.buttonSelectAll.Click -= buttonSelectAll_Click;
            picklist.buttonClearAll.Click -= buttonClearAll_Click;
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.Icon = this.Owner.Icon;
            picklist.listSource.ItemsSource = AvailableSizes;
            picklist.listSelection.ItemsSource = SelectedSizes;
            picklist.buttonSelect.Click += buttonSelect_Click;
            picklist.buttonClear.Click += buttonClear_Click;
            picklist.buttonClearAll.Click += buttonClearAll_Click;
            picklist.buttonSelectAll.Click += buttonSelectAll_Click;
        }
        /// <summary>
        /// Public so the caller can tell whether any picklist button was used. It is only ever set
        /// to true here.
        /// </summary>
        public bool bIsDirty;
        #endregion Methods
    }
}
