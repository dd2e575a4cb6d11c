/*
 * Edits one contact outcome as a modal dialog bound to its ContactOutcome property. OK checks that
 * a description is present and that a follow-up outcome has a day count of at least one before it
 * returns true. The caller sets bNew before showing the window, and that flag decides whether
 * Cancel is offered.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Interaction logic for OutcomeDetailWindow.xaml
    /// </summary>
    public partial class OutcomeDetailWindow : Window
    {
        public static DependencyProperty ContactOutcomeProperty = DependencyProperty.Register("ContactOutcome", typeof(_ContactOutcome), typeof(OutcomeDetailWindow));

        public _ContactOutcome ContactOutcome
        {
            get { return (_ContactOutcome)GetValue(ContactOutcomeProperty); }
            set { SetValue(ContactOutcomeProperty, value); }
        }

        /// <summary>
        /// Set by the caller before ShowDialog; Window_Loaded reads it, so it must be set before
        /// the window loads.
        /// </summary>
        public bool bNew;

        public OutcomeDetailWindow()
        {
            InitializeComponent();
            bNew = false;
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(this.ContactOutcome.Description))
            {
                MessageBox.Show("The description is required.");
                this.textboxDescription.Focus();
                return;
            }

            // Example: with UpdateFollowUpDate set and Days at 0, a message is shown, the box is
            // reset to 1 and the dialog stays open.
            if (this.ContactOutcome.UpdateFollowUpDate && this.ContactOutcome.Days < 1)
            {
                MessageBox.Show("The number of days must be at least one.");
                ((QuaneniaSoftware.Windows.Controls.Editors.Int32EditBox)this.intDays).Value = 1;
                this.intDays.Focus();
                return;
            }

            this.DialogResult = true;
            this.Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.Icon = this.Owner.Icon;
            if (!bNew)
            {
                // Width is also set to 0 because a Hidden element still takes up layout space.
                this.buttonCancel.Visibility = Visibility.Hidden;
                this.buttonCancel.Width = 0;
            }
        }
    }
}
