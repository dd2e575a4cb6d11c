using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Reflection;

namespace Velsatro.Map.Wpf
{
    /// <summary>
    /// Interaction logic for ColorSelectionWindow.xaml
    /// </summary>
    public partial class ColorSelectionWindow : Window
    {
        private BrushConverter conv = new BrushConverter();

        /// <summary>
        /// Gets the selected item.
        /// </summary>
        /// <value>The selected item.</value>
        public SolidColorBrush SelectedItem
        {
            // Read this only after the dialog returned true, which means an item is selected. The
            // name is converted to a new brush, with LightGray used if the conversion yields no
            // SolidColorBrush.
            get { return conv.ConvertFromString(((PropertyInfo)list_box.SelectedItem).Name) as SolidColorBrush ?? Brushes.LightGray; }
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="ColorSelectionWindow" /> class.
        /// </summary>
        /// <param name="current">The current.</param>
        public ColorSelectionWindow(Brush current)
            : this()
        {
            // The current brush must be a SolidColorBrush or this cast throws.
            SetSelected((SolidColorBrush)current);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorSelectionWindow" /> class.
        /// </summary>
        public ColorSelectionWindow()
        {
            InitializeComponent();
            // Each item is a PropertyInfo of the static Brushes class. Its Name is a colour name
            // that BrushConverter can parse, and SetSelected and SelectedItem rely on that.
            list_box.ItemsSource = typeof(Brushes).GetProperties();
        }

        /// <summary>
        /// Gets the element at.
        /// </summary>
        /// <param name="position">The position.</param>
        private object GetElementAt(Point position)
        {
            // This walks up from the hit element until one maps to a list item. It stops at
            // list_box itself, so a scrollbar or empty space gives null.
            UIElement result = list_box.InputHitTest(position) as UIElement;
            while (result != null)
            {
                if (result == list_box) return null;
                var item = list_box.ItemContainerGenerator.ItemFromContainer(result);
                if (!item.Equals(DependencyProperty.UnsetValue)) return item;
                result = VisualTreeHelper.GetParent(result) as UIElement;
            }
            return null;
        }

        /// <summary>
        /// Determines whether [is list item] [the specified e].
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Input.MouseEventArgs"/> instance containing the event data.</param>
        private bool IsListItem(MouseEventArgs e)
        {
            return GetElementAt(e.GetPosition(list_box)) != null;
        }

        /// <summary>
        /// Sets the selected.
        /// </summary>
        /// <param name="scb">The SCB.</param>
        private void SetSelected(SolidColorBrush scb)
        {
            // The first brush whose Color matches wins, so a colour with two names selects the
            // earlier one. No match gives -1, which leaves nothing selected.
            list_box.SelectedIndex = Array.FindIndex((PropertyInfo[])list_box.ItemsSource, (PropertyInfo p) => { return ((SolidColorBrush)conv.ConvertFromString(p.Name)).Color == scb.Color; });
            list_box.ScrollIntoView(list_box.SelectedItem);
            list_box.Focus();
        }

        /// <summary>
        /// Handles the MouseDoubleClick event of the list_box control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Input.MouseButtonEventArgs"/> instance containing the event data.</param>
        private void list_box_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A double-click outside an item, such as on the scrollbar, does not close the dialog.
            if (IsListItem(e))
                DialogResult = (list_box.SelectedItem != null);
        }

        /// <summary>
        /// Handles the Click event of the cancelBtn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void cancelBtn_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        /// <summary>
        /// Handles the Click event of the acceptBtn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void acceptBtn_Click(object sender, RoutedEventArgs e)
        {
            // With nothing selected, the dialog closes as cancelled.
            DialogResult = (list_box.SelectedItem != null);
        }
    }
}
