/*
 * A dialog that edits a VelsatroMapText through bindings to its DataContext. Before showing it, a
 * caller can switch off single fields through the Is...Enabled properties.
 */
using System.Windows;

namespace Velsatro.Map.Wpf
{
    /// <summary>
    /// Edits the text, font, size, style and weight of the VelsatroMapText in DataContext directly.
    /// A property whose Is...Enabled is false cannot be edited.
    /// </summary>
    public partial class TextPropertiesWindow : Window
    {
        public TextPropertiesWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// No copy is taken, unlike the shape dialog, so the bound controls work on the text
        /// itself.
        /// </summary>
        public TextPropertiesWindow(VelsatroMapText text)
            : this()
        {
            DataContext = text;
        }

        /// <summary>
        /// Each flag passes straight to its control, so it can be used only after
        /// InitializeComponent has run.
        /// </summary>
        public bool IsTextEnabled
        {
            get { return textTxtBx.IsEnabled; }
            set { textTxtBx.IsEnabled = value; }
        }

        public bool IsFamilyEnabled
        {
            get { return familyCmbBx.IsEnabled; }
            set { familyCmbBx.IsEnabled = value; }
        }

        public bool IsSizeEnabled
        {
            get { return sizeTxtBx.IsEnabled; }
            set { sizeTxtBx.IsEnabled = value; }
        }

        public bool IsStyleEnabled
        {
            get { return styleCmbBx.IsEnabled; }
            set { styleCmbBx.IsEnabled = value; }
        }

        public bool IsWeightEnabled
        {
            get { return weightCmbBx.IsEnabled; }
            set { weightCmbBx.IsEnabled = value; }
        }

        private void acceptBtn_Click(object sender, RoutedEventArgs e)
        {
            // ShowDialog then returns true; nothing is written to the text here.
            DialogResult = true;
        }
    }
}
