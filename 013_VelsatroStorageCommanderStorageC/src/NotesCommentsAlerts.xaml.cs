/*
 * A WPF user control that shows notes, alert text and a list of comments, and exposes comments,
 * contract id, entity and two flags as dependency properties so the hosting window can bind them.
 * Typing or text changes after loading set the public IsDirty field, which the host can read to
 * decide whether to save. The buttons open or refocus a single NewComment window per top-level
 * owner, remove the selected comment by swapping in a new array, and paste the current date and
 * time into whichever text tab is open. On load the control favours the alerts tab when it holds
 * text and applies read-only rules from access checks.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for NotesCommentsAlerts.xaml
    /// </summary>
    public partial class NotesCommentsAlerts : UserControl
    {
        public static DependencyProperty CommentAddedProperty = DependencyProperty.Register(nameof(CommentAdded), typeof(bool), typeof(NotesCommentsAlerts), new PropertyMetadata(false));
        public static DependencyProperty CommentsProperty = DependencyProperty.Register(nameof(Comments), typeof(_Comment[]), typeof(NotesCommentsAlerts));
        public static DependencyProperty ContractIdProperty = DependencyProperty.Register(nameof(ContractId), typeof(Guid), typeof(NotesCommentsAlerts));
        public static DependencyProperty EnableCommentsProperty = DependencyProperty.Register(nameof(EnableComments), typeof(bool), typeof(NotesCommentsAlerts), new PropertyMetadata(true));
        public static DependencyProperty EntityProperty = DependencyProperty.Register(nameof(Entity), typeof(_Entity), typeof(NotesCommentsAlerts));

        /// <summary>
        /// A plain field rather than a dependency property, so setting it notifies no binding;
        /// nothing in this control sets it back to false after construction.
        /// </summary>
        public bool IsDirty = false;

        public bool CommentAdded { get { return (bool)GetValue(CommentAddedProperty); } set { SetValue(CommentAddedProperty, value); } }
        public _Comment[] Comments { get { return (_Comment[])GetValue(CommentsProperty); } set { SetValue(CommentsProperty, value); } }
        public Guid ContractId { get { return (Guid)GetValue(ContractIdProperty); } set { SetValue(ContractIdProperty, value); } }
        public bool EnableComments { get { return (bool)GetValue(EnableCommentsProperty); } set { SetValue(EnableCommentsProperty, value); } }
        public _Entity Entity { get { return (_Entity)GetValue(EntityProperty); } set { SetValue(EntityProperty, value); } }

        public NotesCommentsAlerts()
        {
            InitializeComponent();
            // Reset after InitializeComponent so the control starts clean whatever the XAML setup
            // raised.
            IsDirty = false;
        }
        public void NewComment()
        {
            bool Open = false;
            // The loop does not break, so every matching window owned by the same top parent is
            // restored and focused; a second NewComment window is opened only when none matches.
            foreach (Window Window in Application.Current.Windows)
                if (Window.Name == "windowNewComment" && Window.Owner == App.GetTopParent(this))
                {
                    Open = true;
                    Window.WindowState = WindowState.Normal;
                    Window.Focus();
                }

            if (!Open)
            {
                // The new window receives the control's current Comments array.
                NewComment NewComment = new NewComment { Owner = App.GetTopParent(this), Comments = Comments };
                NewComment.Show();
            }
        }

        private void buttonAddComment_Click(object sender, RoutedEventArgs e)
        {
            NewComment();
        }

        private void buttonClearAlertText_Click(object sender, RoutedEventArgs e)
        {
            textboxAlert.Text = "";
        }

        private void buttonInsertDateTime_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The date is pasted through the clipboard so it lands at the caret and replaces
                // any selection, as a paste would; this overwrites whatever the user had on the
                // clipboard.
                if (tabMain.SelectedItem == tabitemNotes)
                    for (int i = 0; i < 10; i++)
                    {
                        // Clipboard calls can throw while another process holds the clipboard, so
                        // each attempt is retried up to 10 times, 10 ms apart, and the break ends
                        // the loop on the first success.
                        try
                        {
                            Clipboard.Clear();
                            Clipboard.SetData(DataFormats.Text, DateTime.Now.ToString("G") + " ");
                            textboxNotes.Focus();
                            textboxNotes.Paste();
                            break;
                        }
                        catch { }

                        Thread.Sleep(10);
                    }

                else if (tabMain.SelectedItem == tabitemAlerts)
                    for (int i = 0; i < 10; i++)
                    {
                        try
                        {
                            Clipboard.Clear();
                            Clipboard.SetData(DataFormats.Text, DateTime.Now.ToString("G") + " ");
                            textboxAlert.Focus();
                            textboxAlert.Paste();
                            break;
                        }
                        catch { }

                        Thread.Sleep(10);
                    }
            }
            catch (Exception Ex)
            {
                App.LogError(Ex);
            }
        }

        private void buttonRemoveComment_Click(object sender, RoutedEventArgs e)
        {
            // A new array is built and assigned, so the Comments property actually changes and
            // bound views refresh; with no selection nothing is removed but the array is still
            // replaced.
            List<_Comment> CommentsTemp = new List<_Comment>(Comments);
            CommentsTemp.Remove((_Comment)listComments.SelectedItem);
            Comments = CommentsTemp.ToArray();
        }

        private void tabMain_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The Comments tab has no text box to paste into, so the date/time button is disabled
            // there.
            if (tabMain.SelectedItem == tabitemComments)
                buttonInsertDateTime.IsEnabled = false;

            else
                buttonInsertDateTime.IsEnabled = true;
        }

        private void textbox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // TextChanged also fires when text is set from code or bindings during setup, so only
            // changes made once the control is initialized, loaded and visible count as edits.
            if (IsInitialized && IsLoaded && IsVisible)
                IsDirty = true;
        }

        private void textboxAlert_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            IsDirty = true;
        }

        private void textboxNotes_TextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            IsDirty = true;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // When alert text exists, the alerts tab is selected and focused so the alert is seen
            // first.
            if (!string.IsNullOrEmpty(textboxAlert.Text))
            {
                this.tabMain.SelectedValue = this.tabitemAlerts;
                textboxAlert.Focus();
            }

            // Each box becomes read-only when App.IsUserAllowedAccess returns true for its own
            // Guid.
            if (App.IsUserAllowedAccess(new Guid("5D57D917-469F-4F79-BFE4-F979588FDFED")))
                textboxNotes.IsReadOnly = true;

            if (App.IsUserAllowedAccess(new Guid("AE62CA01-0ADC-4345-A867-BEBA192A9B8D")))
                textboxAlert.IsReadOnly = true;
        }
    }
}
