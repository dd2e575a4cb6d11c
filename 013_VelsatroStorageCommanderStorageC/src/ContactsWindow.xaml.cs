/*
 * Edits a single contact in a window. The caller fills the dependency properties with the contact
 * and its lookup lists, and on load these are copied into the contactDetail control while a
 * background worker fetches the notices list. Save checks the required outcome, source and closing
 * reason, and gathers the checked unit features and any edited vehicle into the contact. It then
 * sends the contact with UpdateContact and sends the notes comments stamped with the returned
 * contact id. An ApplicationInsightWindow created on load posts a page view when the window
 * closes.
 */
namespace Velsatro.StorageCommander.StorageCommanderV5
{
    using Microsoft.ApplicationInsights;
    using System;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Markup;
    using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

    /// <summary>
    /// ContactsWindow.xaml
    /// </summary>
    public partial class ContactsWindow : Window
    {
        #region Fields

        /// <summary>
        /// When true, the worker's completion handler opens the Notes tab, selects the Comments
        /// sub-tab and raises a Click on the add-comment button, so the window opens straight into
        /// adding a comment. It is read only when the notices have loaded, so it must be set by
        /// then.
        /// </summary>
        public bool GetNewComment;
        /// <summary>
        /// Written by _worker_DoWork on the worker thread and read in _worker_RunWorkerCompleted on
        /// the UI thread; the completion event is what orders the write before the read.
        /// </summary>
        private Velsatro.StorageCommander.ConfigurationManager.ESTServices._NoticeDescriptionListItem[] _notices;
        private BackgroundWorker _worker;
        /// <summary>
        /// Created in Window_Loaded and used in windowContacts_Closing, so the closing handler
        /// depends on Loaded having run.
        /// </summary>
        private ApplicationInsightWindow aiw;

        #endregion

        #region Dependency Properties / Property Changed

        /// <summary>
        /// The caller sets these lookup properties and Contact before the window loads;
        /// Window_Loaded copies each one into the matching property of contactDetail.
        /// </summary>
        public static DependencyProperty CategoriesProperty = DependencyProperty.Register("Categories", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._DescriptionListItem[]), typeof(ContactsWindow));
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._DescriptionListItem[] Categories
        {
            get { return (Velsatro.StorageCommander.ConfigurationManager.ESTServices._DescriptionListItem[])GetValue(CategoriesProperty); }
            set { SetValue(CategoriesProperty, value); }
        }

        public static DependencyProperty ContactProperty = DependencyProperty.Register("Contact", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Contact), typeof(ContactsWindow));
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Contact Contact
        {
            get { return (Velsatro.StorageCommander.ConfigurationManager.ESTServices._Contact)GetValue(ContactProperty); }
            set { SetValue(ContactProperty, value); }
        }

        public static DependencyProperty OutcomesProperty = DependencyProperty.Register("Outcomes", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._ContactOutcome[]), typeof(ContactsWindow));
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._ContactOutcome[] Outcomes
        {
            get { return (Velsatro.StorageCommander.ConfigurationManager.ESTServices._ContactOutcome[])GetValue(OutcomesProperty); }
            set { SetValue(OutcomesProperty, value); }
        }

        public static DependencyProperty ReasonsProperty = DependencyProperty.Register("Reasons", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._DescriptionListItem[]), typeof(ContactsWindow));
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._DescriptionListItem[] Reasons
        {
            get { return (Velsatro.StorageCommander.ConfigurationManager.ESTServices._DescriptionListItem[])GetValue(ReasonsProperty); }
            set { SetValue(ReasonsProperty, value); }
        }

        public static DependencyProperty SizesProperty = DependencyProperty.Register("Sizes", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Size[]), typeof(ContactsWindow));
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Size[] Sizes
        {
            get { return (Velsatro.StorageCommander.ConfigurationManager.ESTServices._Size[])GetValue(SizesProperty); }
            set { SetValue(SizesProperty, value); }
        }

        public static DependencyProperty SourcesProperty = DependencyProperty.Register("Sources", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._DescriptionListItem[]), typeof(ContactsWindow));
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._DescriptionListItem[] Sources
        {
            get { return (Velsatro.StorageCommander.ConfigurationManager.ESTServices._DescriptionListItem[])GetValue(SourcesProperty); }
            set { SetValue(SourcesProperty, value); }
        }

        public static DependencyProperty UnitTypesProperty = DependencyProperty.Register("UnitTypes", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._DescriptionListItem[]), typeof(ContactsWindow));
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._DescriptionListItem[] UnitTypes
        {
            get { return (Velsatro.StorageCommander.ConfigurationManager.ESTServices._DescriptionListItem[])GetValue(UnitTypesProperty); }
            set { SetValue(UnitTypesProperty, value); }
        }

        #endregion

        #region Constructor

        public ContactsWindow()
        {
            InitializeComponent();
            GetNewComment = false;
        }

        #endregion constructor

        #region Worker Thread

        void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a background thread and touches no UI elements; the result is handed to the
            // UI only in the completion handler.
            _notices = App.estClient.GetNoticesList(App.RegistrationAuthorization);
        }

        void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after DoWork has finished, so the notices can be assigned to
            // the control here.
            contactDetail.Notices = _notices;

            if(GetNewComment)
            {
                contactDetail.tabMain.SelectedItem = contactDetail.tabitemNotes;
                contactDetail.notesControl.tabMain.SelectedItem = contactDetail.notesControl.tabitemComments;
                contactDetail.notesControl.buttonAddComment.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
            }

            this.Focus();
        }

        #endregion

        #region Methods

        private void butonSave_Click(object sender, RoutedEventArgs e)
        {
            // The busy cursor is reset to null on every exit path below, whether a check fails,
            // the server reports an error, an exception is thrown or the save succeeds.
            Mouse.OverrideCursor = Cursors.AppStarting;
            try
            {
                // Each required field is enforced only when its option list is non-null and
                // non-empty. For example, with no outcomes loaded, an empty OutcomeId passes. The
                // checks run in the order outcome, source, reason, and the first failure selects
                // the Contact tab, opens that combo's drop-down and leaves the window open.
                if (contactDetail.Contact.OutcomeId == Guid.Empty)
                {
                    if ((contactDetail.ContactOutcomes != null) && (contactDetail.ContactOutcomes.Length > 0))
                    {
                        Mouse.OverrideCursor = null;
                        App.MessageBoxShow("Contact Outcome is required.");
                        contactDetail.tabMain.SelectedItem = contactDetail.tabitemContact;
                        contactDetail.comboOutcomes.IsDropDownOpen = true;
                        return;
                    }
                }

                if (Contact.SourceId == Guid.Empty)
                {
                    if ((contactDetail.Sources != null) && (contactDetail.Sources.Length > 0))
                    {
                        Mouse.OverrideCursor = null;
                        App.MessageBoxShow("The contact source is required.");
                        contactDetail.tabMain.SelectedItem = contactDetail.tabitemContact;
                        contactDetail.comboSource.IsDropDownOpen = true;
                        return;
                    }
                }

                // A closing reason is required only for contacts whose status is not Open. As
                // with the checks above, it is skipped when no reasons are loaded.
                if (Contact.Status != ESTServices.EnumContactStatus.Open)
                {
                    if (Contact.ReasonId == Guid.Empty)
                    {
                        if ((contactDetail.Reasons != null) && (contactDetail.Reasons.Length > 0))
                        {
                            Mouse.OverrideCursor = null;
                            App.MessageBoxShow("Please select the reason this contact was closed.");
                            contactDetail.tabMain.SelectedItem = contactDetail.tabitemContact;
                            contactDetail.comboReasons.IsDropDownOpen = true;
                            return;
                        }
                    }
                }

                // Rebuilds the contact's feature list from the checkboxes. For example, with five
                // listed features and two boxes ticked, Features becomes a two-element array,
                // whatever it held before.
                List<_UnitFeature> featureIds = new List<_UnitFeature>();
                for (int i = 0; i < contactDetail.listFeatures.Items.Count; i++)
                {
                    ListBoxItem lbi = (ListBoxItem)contactDetail.listFeatures.ItemContainerGenerator.ContainerFromIndex(i);
                    // ContainerFromIndex returns null for an item whose container has not been
                    // generated, and such items are left out of the list.
                    if (lbi != null)
                    {
                        ContentPresenter contentPresenter = App.FindVisualChild<ContentPresenter>(lbi);
                        if (contentPresenter != null)
                        {
                            CheckBox chkBox = (CheckBox)contentPresenter.ContentTemplate.FindName("checkFeature", contentPresenter);

                            if(chkBox.IsChecked.GetValueOrDefault())
                            {
                                featureIds.Add((_UnitFeature)lbi.Content);
                            }
                        }
                    }
                }

                contactDetail.Contact.Features = featureIds.ToArray();

                // Vehicle data is copied onto the contact only when the vehicle control reports
                // changes. An untouched placeholder vehicle created on load is therefore not
                // attached.
                if (contactDetail.vehicleControl.IsDirty)
                {
                    Contact.VehicleId = contactDetail.vehicleControl.Vehicle.VehicleId;
                    Contact.VehicleInfo = contactDetail.vehicleControl.Vehicle;
                }

                // A failed contact update shows only the first error description and returns
                // before any comments are sent, leaving the window open.
                Response_Contact resp = App.estClient.UpdateContact(Contact, contactDetail.notesControl.CommentAdded, App.RegistrationAuthorization);
                if (!resp.Success)
                {
                    Mouse.OverrideCursor = null;
                    String error = resp.ErrorDescription[0];
                    App.MessageBoxShow(error);
                    return;
                }

                // The id returned by the server is written back before the comments are stamped. A
                // new contact therefore has its comments linked to the id just assigned.
                Contact.ContactId = resp.ContactId;

                if((contactDetail.notesControl.Comments != null) && (contactDetail.notesControl.Comments.Length > 0))
                {
                    foreach(_Comment comment in contactDetail.notesControl.Comments)
                    {
                        comment.ContractId = Contact.ContactId;
                    }

                    Response_Comment commentResp = App.estClient.UpdateComments(contactDetail.notesControl.Comments, App.RegistrationAuthorization);
                    // A failed comment update shows its first error but does not return, so the
                    // window still closes after the contact itself was saved.
                    if(!commentResp.Success)
                    {
                        Mouse.OverrideCursor = null;
                        String error = commentResp.ErrorDescription[0];
                        App.MessageBoxShow(error);
                    }
                }

                Mouse.OverrideCursor = null;

                // When the main window owns this window, its facility units are reloaded and the
                // window is then closed by the lines after the try block. For any other owner,
                // DialogResult is set to true so the caller sees a successful save.
                if (this.Owner == Application.Current.MainWindow)
                    ((MainWindow)this.Owner).LoadFacilityUnits(false);
                else
                {
                    this.DialogResult = true;
                    this.Owner.Focus();
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                Mouse.OverrideCursor = null;
                App.LogError(ex);
                App.MessageBoxShow("The contact could not be saved.");
                return;
            }

            // This runs after both branches, so the window closes once the save has completed.
            this.Owner.Focus();
            this.Close();
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void buttonExistingCustomer_Click(object sender, RoutedEventArgs e)
        {
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs outside the try block, so Owner must be set before the window is shown.
            this.Icon = this.Owner.Icon;
            aiw = new ApplicationInsightWindow("Contacts");

            // Initialize worker
            _worker = new BackgroundWorker();
            _worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
            // The notices load starts before the design-mode check and runs alongside the loading
            // below. Its completion handler fills contactDetail.Notices when it finishes.
            _worker.RunWorkerAsync();

            if (DesignerProperties.GetIsInDesignMode(this)) return;

            try
            {
                // Pushes the caller-supplied contact and lookup lists into the detail control.
                // Save relies on these lists to decide which fields are required.
                contactDetail.Sizes = Sizes;
                contactDetail.Contact = Contact;
                contactDetail.ContactOutcomes = Outcomes;
                contactDetail.Sources = Sources;
                contactDetail.Reasons = Reasons;
                contactDetail.UnitTypes = UnitTypes;
                contactDetail.Categories = Categories;
                contactDetail.UnitFeatures = App.estClient.GetUnitFeaturesFor(Guid.Empty, true, App.RegistrationAuthorization);

                // Comments are fetched only for a contact that already has an id. A new contact
                // with an empty id starts with no loaded comments.
                if (Contact.ContactId != Guid.Empty)
                {
                    contactDetail.notesControl.Comments = App.estClient.GetCommentsFor(Contact.ContactId, true, false, false, App.RegistrationAuthorization);
                }

                if (!String.IsNullOrEmpty(Contact.Contact.Alerts) && Contact.Contact.Alerts.Length > 0)
                {
                    // ShowDialog blocks the rest of Loaded until the alert is dismissed, so the
                    // vehicle setup below waits for the user.
                    AlertWindow aw = new AlertWindow();
                    aw.Owner = (Window)this;
                    aw.AlertText = Contact.Contact.Alerts;
                    aw.ShowDialog();
                }

                // A contact without vehicle info or without a vehicle id gets a new vehicle with a
                // fresh id. Its five expiration dates are all set to today at 12:00 local time, so
                // a window opened on any day starts every date at noon of that day.
                if (Contact.VehicleInfo == null || Contact.VehicleId == Guid.Empty)
                {
                    contactDetail.vehicleControl.Vehicle = new Velsatro.StorageCommander.ConfigurationManager.ESTServices._VehicleInfo() { VehicleId = Guid.NewGuid(), InsuranceExpiration = DateTime.SpecifyKind(DateTime.Today.AddHours(12), DateTimeKind.Local), RegistrationExpiration = DateTime.SpecifyKind(DateTime.Today.AddHours(12), DateTimeKind.Local), TrailerLicenseExpiration = DateTime.SpecifyKind(DateTime.Today.AddHours(12), DateTimeKind.Local), BoatInsuranceExpiration = DateTime.SpecifyKind(DateTime.Today.AddHours(12), DateTimeKind.Local), BoatRegistrationExpiration = DateTime.SpecifyKind(DateTime.Today.AddHours(12), DateTimeKind.Local) };
                }
                else
                {
                    contactDetail.vehicleControl.Vehicle = Contact.VehicleInfo;
                }
            }
            catch (Exception ex)
            {
                // Load errors are logged and reported, and the window closes so that partial data
                // cannot be saved.
                App.LogError(ex);
                App.MessageBoxShow("The contact could not be loaded.");
                this.Close();
            }
        }

        private void windowContacts_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Records the page view and returns focus to the main window whenever this window
            // closes, whether by Save, Cancel or a load failure.
            aiw.PostPageView();
            Application.Current.MainWindow.Focus();
        }

        #endregion Methods
    }
}
