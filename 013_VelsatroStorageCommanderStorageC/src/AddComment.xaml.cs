/*
 * Lets a user attach a free-text comment to a contract or contact and save it through the service
 * client. The caller sets one of the three dependency properties, Contact, Contract or
 * ContractListItem, before showing the window. Window_Loaded reads that property to fill the title
 * and the read-only name and unit fields, and buttonOK_Click reads it again to pick the id for the
 * saved comment. A page-view tracker is created on load and posts when the window closes. Each
 * handler catches and logs its own exceptions, so a failure leaves the window open instead of
 * ending the program.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for AddComment.xaml
    /// </summary>
    public partial class AddComment : Window
    {
        /// <summary>
        /// Created in Window_Loaded and used by windowAddComment_Closing to post the page view.
        /// </summary>
        private ApplicationInsightWindow aiw;

        #region Dependency Properties
        /// <summary>
        /// The three sources are dependency properties so XAML can bind to them; none is given a
        /// default, so each reads null until the caller sets it.
        /// </summary>
        public static readonly DependencyProperty ContactProperty = DependencyProperty.Register("Contact", typeof(ESTServices._Contact), typeof(AddComment));
        public ESTServices._Contact Contact
        {
            get { return (ESTServices._Contact)GetValue(ContactProperty); }
            set
            {
                SetValue(ContactProperty, value);
            }
        }

        public static readonly DependencyProperty ContractProperty = DependencyProperty.Register("Contract", typeof(ESTServices._Contract), typeof(AddComment));
        public ESTServices._Contract Contract
        {
            get { return (ESTServices._Contract)GetValue(ContractProperty); }
            set
            {
                SetValue(ContractProperty, value);
            }
        }

        public static readonly DependencyProperty ContractListItemProperty = DependencyProperty.Register("ContractListItem", typeof(ESTServices._ContractListItem), typeof(AddComment));
        public ESTServices._ContractListItem ContractListItem
        {
            get { return (ESTServices._ContractListItem)GetValue(ContractListItemProperty); }
            set
            {
                SetValue(ContractListItemProperty, value);
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// A failure in InitializeComponent is logged rather than thrown, so construction still
        /// completes and later control access fails inside the handlers' own try blocks.
        /// </summary>
        public AddComment()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ee)
            {
                App.LogError(ee);
            }
        }
        #endregion

        #region Methods
        #endregion

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ee)
            {
                App.LogError(ee);
            }
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ESTServices._Comment comment = new ESTServices._Comment
                {
                    Timestamp = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local),
                    User = App.CurrentEmployee.Entity.FirstName + " " + App.CurrentEmployee.Entity.LastName,
                    UserId = App.CurrentEmployee.EmployeeId
                };

                // When more than one source is set, ContractListItem wins over Contract and
                // Contract over Contact; if none is set, ContractId keeps its default.
                if (ContractListItem != null)
                {
                    comment.ContractId = ContractListItem.ContractId;
                }
                else if (Contract != null)
                {
                    comment.ContractId = Contract.ContractId;
                }
                else if (Contact != null)
                {
                    comment.ContractId = Contact.ContactId;
                }

                comment.Comment = textNewComment.Text;

                // UpdateComments takes an array, so the single comment is wrapped in a one-element
                // list.
                List<ESTServices._Comment> list = new List<ESTServices._Comment>();
                list.Add(comment);
                ESTServices.Response_Comment response = App.estClient.UpdateComments(list.ToArray(), App.RegistrationAuthorization);

                // On a failed reply only the first error description is shown, and the window
                // stays open with the text intact so the user can retry; success closes it.
                if (!response.Success)
                {
                    _ = App.MessageBoxShow(response.ErrorDescription[0]);
                    return;
                }

                Close();
            }
            catch (Exception ee)
            {
                App.LogError(ee);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Copies the owner's icon, so the window must be shown with Owner set.
                Icon = Owner.Icon;

                aiw = new ApplicationInsightWindow("Add Comment");

                // A list item carries the names and unit directly, a contact has no unit so the
                // field is blanked, and otherwise the full contract supplies the names from its
                // entity and the unit name.
                if (ContractListItem != null)
                {
                    Title = "Add Comment For " + ContractListItem.FirstName + " " + ContractListItem.LastName;
                    textFirstName.Text = ContractListItem.FirstName;
                    textLastName.Text = ContractListItem.LastName;
                    textUnit.Text = ContractListItem.UnitName;
                }
                else if (Contact != null)
                {
                    Title = "Add Comment For " + Contact.Contact.FirstName + " " + Contact.Contact.LastName;
                    textFirstName.Text = Contact.Contact.FirstName;
                    textLastName.Text = Contact.Contact.LastName;
                    textUnit.Text = string.Empty;
                }
                else
                {
                    Title = "Add Comment For " + Contract.Entity.FirstName + " " + Contract.Entity.LastName;
                    textFirstName.Text = Contract.Entity.FirstName;
                    textLastName.Text = Contract.Entity.LastName;
                    textUnit.Text = Contract.Unit.Name;
                }

                // Puts the caret in the comment box so the user can type at once.
                textNewComment.Focus();
            }
            catch (Exception ee)
            {
                App.LogError(ee);
            }
        }

        private void windowAddComment_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                aiw.PostPageView();
            }
            catch (Exception ee)
            {
                App.LogError(ee);
            }
        }
    }
}
