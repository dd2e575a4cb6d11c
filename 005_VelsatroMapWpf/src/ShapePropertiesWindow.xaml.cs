using System;
using System.Windows;
using System.Windows.Media;

namespace Velsatro.Map.Wpf
{
    /// <summary>
    /// Edits a copy of the shape: its size, rotation, border width, corner and side styles, their
    /// offsets in map units, and its colours (the border only, for an image). OK copies the result onto the shape through
    /// ReplicateAppearanceFrom; Cancel leaves the shape as it was.
    /// </summary>
    public partial class ShapePropertiesWindow : Window
    {
        private VelsatroMapShape shape;
        private VelsatroMapShape edited;

        public ShapePropertiesWindow(VelsatroMapShape shape)
        {
            InitializeComponent();
            topLeftCmbBx.ItemsSource = topRightCmbBx.ItemsSource = bottomLeftCmbBx.ItemsSource =
                bottomRightCmbBx.ItemsSource = Enum.GetValues(typeof(CornerStyles));
            topCmbBx.ItemsSource = bottomCmbBx.ItemsSource = leftCmbBx.ItemsSource =
                rightCmbBx.ItemsSource = Enum.GetValues(typeof(SideStyles));
            // An image keeps its picture as Background, which is saved as the picture's data.
            backgroundBtn.IsEnabled = !(shape is VelsatroMapImage);
            this.shape = shape;
            edited = shape.Clone();
            DataContext = edited;
        }

        /// <summary>
        /// The colour list starts at the current colour when the brush is a plain colour; an image
        /// brush starts with nothing selected.
        /// </summary>
        private Brush SelectColor(Brush current)
        {
            ColorSelectionWindow csw = current is SolidColorBrush ? new ColorSelectionWindow(current) : new ColorSelectionWindow();
            csw.Owner = this;
            return csw.ShowDialog().GetValueOrDefault() ? csw.SelectedItem : current;
        }

        private void backgroundBtn_Click(object sender, RoutedEventArgs e)
        {
            edited.Background = SelectColor(edited.Background);
        }

        private void borderBtn_Click(object sender, RoutedEventArgs e)
        {
            edited.Border = SelectColor(edited.Border);
        }

        private void acceptBtn_Click(object sender, RoutedEventArgs e)
        {
            shape.ReplicateAppearanceFrom(edited);
            VelsatroMapPage mapPage = VelsatroMapObject.GetMapPage(shape);
            if (mapPage != null)
                mapPage.IsDirty = true;
            DialogResult = true;
        }
    }
}
