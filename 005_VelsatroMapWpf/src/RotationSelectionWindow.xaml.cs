using System;
using System.Windows;
using System.Windows.Controls;

namespace Velsatro.Map.Wpf
{
    /// <summary>
    /// Interaction logic for RotationSelectionWindow.xaml
    /// </summary>
    public partial class RotationSelectionWindow : Window
    {
        private Double degrees;

        /// <summary>
        /// Gets the selected rotation.
        /// </summary>
        /// <value>The selected rotation.</value>
        public Double SelectedRotation
        {
            get { return degrees; }
        }

        /// <summary>
        /// RotationSelectionWindow.
        /// </summary>
        public RotationSelectionWindow()
        {
            InitializeComponent();
            degreesTxtBx.Focus();
        }

        /// <summary>
        /// Handles the Click event of the acceptBtn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void acceptBtn_Click(object sender, RoutedEventArgs e)
        {
            // TryParse uses the current culture and writes 0 to degrees when it fails, so
            // SelectedRotation holds a number only after a successful accept. No range check is
            // applied, so 720 or -90 come back unchanged.
            if (Double.TryParse(degreesTxtBx.Text, out degrees))
            {
                // Setting DialogResult closes a window opened with ShowDialog. Setting it on a
                // window shown any other way throws InvalidOperationException.
                DialogResult = true;
                return;
            }
            // Else, display an warning.
            warningTxtBlk.Text = "Value entered cannot be parsed.";
            warningTxtBlk.Visibility = Visibility.Visible;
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
        /// Handles the TextChanged event of the degreesTxtBx control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Controls.TextChangedEventArgs"/> instance containing the event data.</param>
        private void degreesTxtBx_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Any edit hides the warning again. Hidden rather than Collapsed keeps its space, so
            // the box and buttons do not shift.
            warningTxtBlk.Visibility = Visibility.Hidden;
        }
    }
}
