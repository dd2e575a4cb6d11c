/*
 * Collects one new note for the window that owns this dialog. On OK it builds a comment stamped
 * with the current local time and the signed-in employee's name and ID, then appends it to a new
 * copy of the Comments array. For six known owner window types, it also marks the owner's notes
 * control as changed, hands it the new array and copies the control's ContractId onto the new
 * comment. Window_Loaded copies the owner's icon and focuses the text box. Every handler logs
 * exceptions through App.LogError instead of letting them escape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for NewComment.xaml
    /// </summary>
    public partial class NewComment : Window
    {
        /// <summary>
        /// Set by the caller before the dialog opens; on OK it is replaced with a new, longer array
        /// rather than changed in place.
        /// </summary>
        public ESTServices._Comment[] Comments
        {
            get { return (ESTServices._Comment[])GetValue(CommentsProperty); }
            set { SetValue(CommentsProperty, value); }
        }
        public static DependencyProperty CommentsProperty = DependencyProperty.Register("Comments", typeof(ESTServices._Comment[]), typeof(NewComment));

        public NewComment()
        {
            try
            {
                // A failure in InitializeComponent is logged rather than thrown, so construction
                // still completes.
                InitializeComponent();
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
               // DateTime.Now is already of Local kind, so SpecifyKind only states the kind
               // explicitly; User joins the first and last name with one space.
               ESTServices._Comment s = new ESTServices._Comment
                {
                    Timestamp = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local),
                    User = (App.CurrentEmployee.Entity.FirstName + " " + App.CurrentEmployee.Entity.LastName),
                    UserId = App.CurrentEmployee.EmployeeId,
                    Comment = textNewComment.Text
                };

                // Building a new list leaves the old array untouched; a null or empty Comments
                // gives a list holding only the new entry, while two existing comments give an
                // array of three with the new one last.
                List<ESTServices._Comment> list = new List<ESTServices._Comment>();

                if (Comments != null && Comments.Length > 0)
                {
                    list.AddRange(Comments);
                }
                list.Add(s);
                Comments = list.ToArray();

                // Owner types are matched exactly with GetType, so a subclass of any of these
                // windows falls through every branch and only this dialog's Comments changes; each
                // matching branch sets CommentAdded and IsDirty so the owner's notes control
                // treats its list as changed.
                if (Owner.GetType() == typeof(ContractDetailWindow))
                {
                    ((ContractDetailWindow)Owner).notesCtrl.CommentAdded = true;
                    ((ContractDetailWindow)Owner).notesCtrl.IsDirty = true;
                    ((ContractDetailWindow)Owner).notesCtrl.Comments = Comments;

                    s.ContractId = ((ContractDetailWindow)Owner).notesCtrl.ContractId;
                }
                else if (Owner.GetType() == typeof(ContactsWindow))
                {
                    ((ContactsWindow)Owner).contactDetail.notesControl.CommentAdded = true;
                    ((ContactsWindow)Owner).contactDetail.notesControl.IsDirty = true;
                    ((ContactsWindow)Owner).contactDetail.notesControl.Comments = Comments;

                    s.ContractId = ((ContactsWindow)Owner).contactDetail.notesControl.ContractId;
                }
                else if (Owner.GetType() == typeof(ReservationWindow))
                {
                    ((ReservationWindow)Owner).notesCtrl.CommentAdded = true;
                    ((ReservationWindow)Owner).notesCtrl.IsDirty = true;
                    ((ReservationWindow)Owner).notesCtrl.Comments = Comments;

                    s.ContractId = ((ReservationWindow)Owner).notesCtrl.ContractId;
                }
                else if (Owner.GetType() == typeof(MoveInWindow))
                {
                    ((MoveInWindow)Owner).notesCtrl.CommentAdded = true;
                    ((MoveInWindow)Owner).notesCtrl.IsDirty = true;
                    ((MoveInWindow)Owner).notesCtrl.Comments = Comments;

                    s.ContractId = ((MoveInWindow)Owner).notesCtrl.ContractId;
                }
                else if (Owner.GetType() == typeof(SetupExistingContractWindow))
                {
                    ((SetupExistingContractWindow)Owner).notesCtrl.CommentAdded = true;
                    ((SetupExistingContractWindow)Owner).notesCtrl.IsDirty = true;
                    ((SetupExistingContractWindow)Owner).notesCtrl.Comments = Comments;

                    s.ContractId = ((SetupExistingContractWindow)Owner).notesCtrl.ContractId;
                }
                else if (Owner.GetType() == typeof(MainWindow))
                {
                    ((MainWindow)Owner).contactCtrl.notesControl.CommentAdded = true;
                    ((MainWindow)Owner).contactCtrl.notesControl.IsDirty = true;
                    ((MainWindow)Owner).contactCtrl.notesControl.Comments = Comments;

                    // MainWindow and ContactsWindow reach their notes control through a nested
                    // contact control, while the other four owners expose notesCtrl directly.
                    s.ContractId = ((MainWindow)Owner).contactCtrl.notesControl.ContractId;
                }

                // Close runs for any owner type, including unmatched ones; an exception anywhere
                // above is logged and leaves the dialog open.
                Close();
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Owner must be set before the dialog is shown; if it is not, this line throws,
                // the exception is logged and the text box does not get focus.
                this.Icon = Owner.Icon;
                textNewComment.Focus();

            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }
    }
}
