/*
 * A WPF control for editing one _Contact, with the lookup lists it binds to supplied through
 * dependency properties. Entering a zip code fills city and state from the zip-codes.com API. A
 * button click does this synchronously; typing does it through a BackgroundWorker. Both paths go
 * through the shared _sZip, _sCity and _sState fields. A status change to "Converted" requires a
 * permission check, and leaving "Open" stamps a closure date. Once list containers exist, the
 * feature checkboxes are ticked to match the contact's features. Loaded wires the generator
 * handler and fills unset dates; Unloaded unwires the handlers.
 */
using System;
using System.Windows;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using System.IO;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public partial class ContactDetailsControl : UserControl
    {
        #region DependencyProperties
        /// <summary>
        /// The contact and its lookup arrays are dependency properties so XAML can bind to them.
        /// With null metadata, each starts as null until a caller sets it.
        /// </summary>
        public static DependencyProperty CategoriesProperty = DependencyProperty.Register("Categories", typeof(_DescriptionListItem[]), typeof(ContactDetailsControl), null);
        public _DescriptionListItem[] Categories
        {
            get { return (_DescriptionListItem[])GetValue(CategoriesProperty); }
            set { SetValue(CategoriesProperty, value); }
        }

        public static DependencyProperty CommentsProperty = DependencyProperty.Register("Comments", typeof(_Comment[]), typeof(ContactDetailsControl), null);
        public _Comment[] Comments
        {
            get { return (_Comment[])GetValue(CommentsProperty); }
            set { SetValue(CommentsProperty, value); }
        }

        public static DependencyProperty ContactOutcomesProperty = DependencyProperty.Register("ContactOutcomes", typeof(_ContactOutcome[]), typeof(ContactDetailsControl), null);
        public _ContactOutcome[] ContactOutcomes
        {
            get { return (_ContactOutcome[])GetValue(ContactOutcomesProperty); }
            set { SetValue(ContactOutcomesProperty, value); }
        }

        public static DependencyProperty ContactProperty = DependencyProperty.Register("Contact", typeof(_Contact), typeof(ContactDetailsControl), null);
        public _Contact Contact
        {
            get { return (_Contact)GetValue(ContactProperty); }
            set { SetValue(ContactProperty, value); }
        }

        /// <summary>
        /// Unlike the other properties, this one has explicit metadata that gives it a default of
        /// false.
        /// </summary>
        public static DependencyProperty IsNewContactProperty = DependencyProperty.Register("IsNewContact", typeof(bool), typeof(ContactDetailsControl), new PropertyMetadata(false));
        public bool IsNewContact
        {
            get { return (bool)GetValue(IsNewContactProperty); }
            set { SetValue(IsNewContactProperty, value); }
        }

        public static DependencyProperty NoticesProperty = DependencyProperty.Register("Notices", typeof(_NoticeDescriptionListItem[]), typeof(ContactDetailsControl), null);
        public _NoticeDescriptionListItem[] Notices
        {
            get { return (_NoticeDescriptionListItem[])GetValue(NoticesProperty); }
            set { SetValue(NoticesProperty, value); }
        }

        public static DependencyProperty ReasonsProperty = DependencyProperty.Register("Reasons", typeof(_DescriptionListItem[]), typeof(ContactDetailsControl), null);
        public _DescriptionListItem[] Reasons
        {
            get { return (_DescriptionListItem[])GetValue(ReasonsProperty); }
            set { SetValue(ReasonsProperty, value); }
        }

        public static DependencyProperty SizesProperty = DependencyProperty.Register("Sizes", typeof(_Size[]), typeof(ContactDetailsControl), null);
        public _Size[] Sizes
        {
            get { return (_Size[])GetValue(SizesProperty); }
            set { SetValue(SizesProperty, value); }
        }

        public static DependencyProperty SourcesProperty = DependencyProperty.Register("Sources", typeof(_DescriptionListItem[]), typeof(ContactDetailsControl), null);
        public _DescriptionListItem[] Sources
        {
            get { return (_DescriptionListItem[])GetValue(SourcesProperty); }
            set { SetValue(SourcesProperty, value); }
        }

        public static DependencyProperty UnitFeaturesProperty = DependencyProperty.Register("UnitFeatures", typeof(_UnitFeature[]), typeof(ContactDetailsControl), null);
        public _UnitFeature[] UnitFeatures
        {
            get { return (_UnitFeature[])GetValue(UnitFeaturesProperty); }
            set { SetValue(UnitFeaturesProperty, value); }
        }

        public static DependencyProperty UnitTypesProperty = DependencyProperty.Register("UnitTypes", typeof(_DescriptionListItem[]), typeof(ContactDetailsControl), null);
        public _DescriptionListItem[] UnitTypes
        {
            get { return (_DescriptionListItem[])GetValue(UnitTypesProperty); }
            set { SetValue(UnitTypesProperty, value); }
        }
        #endregion DependencyProperties

        /// <summary>
        /// City and state are written by whichever lookup ran last and read back into the text
        /// boxes. A failed or empty lookup leaves the previous values in place.
        /// </summary>
        private string _sCity = "";
        private string _sState = "";
        private string _sZip = "";
        /// <summary>
        /// Created lazily on the first qualifying zip keystroke, and released in
        /// UserControl_Unloaded when it is idle.
        /// </summary>
        private BackgroundWorker _worker = null;

        public ContactDetailsControl()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Runs on a worker thread, so it must not touch controls. Results are kept in fields for
        /// _worker_RunWorkerCompleted to apply on the UI thread.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The zip text is inserted into the URL path exactly as typed.
                string sURL = string.Format("http://api.zip-codes.com/ZipCodesAPI.svc/1.0/QuickGetZipCodeDetails/{0}?key=<ZIP_CODES_API_KEY>", _sZip);
                WebClient webclient = new WebClient();
                string sRes = webclient.DownloadString(sURL);
                DataContractJsonSerializer json = new DataContractJsonSerializer(typeof(QuickZip));
                // The reply is re-encoded as UTF-16 bytes; the JSON reader of
                // DataContractJsonSerializer detects that encoding from the bytes.
                using (MemoryStream ms = new MemoryStream(Encoding.Unicode.GetBytes(sRes)))
                {
                    QuickZip results = (QuickZip)json.ReadObject(ms);
                    if (results != null)
                    {
                        _sCity = results.City;
                        _sState = results.State;
                    }
                }
                webclient.Dispose();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }

        }

        /// <summary>
        /// BackgroundWorker raises this on the UI thread. It also runs after DoWork has logged an
        /// error, in which case the boxes receive whatever the fields already held.
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                textboxCity.Text = _sCity;
                textboxState.Text = _sState;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void buttonPrintNotice_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Performs the same lookup as _worker_DoWork, but on the UI thread. The window waits for
        /// the reply, and the lookup runs whatever the zip length or the current city.
        /// </summary>
        private void buttonZipSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                _sZip = textboxZip.Text;
                string sURL = string.Format("http://api.zip-codes.com/ZipCodesAPI.svc/1.0/QuickGetZipCodeDetails/{0}?key=<ZIP_CODES_API_KEY>", _sZip);
                WebClient webclient = new WebClient();
                string sRes = webclient.DownloadString(sURL);
                DataContractJsonSerializer json = new DataContractJsonSerializer(typeof(QuickZip));
                using (MemoryStream ms = new MemoryStream(Encoding.Unicode.GetBytes(sRes)))
                {
                    QuickZip results = (QuickZip)json.ReadObject(ms);
                    if (results != null)
                    {
                        _sCity = results.City;
                        _sState = results.State;
                    }
                }
                webclient.Dispose();
                // These lines are reached only if the download and parse did not throw; otherwise
                // the boxes keep their text.
                textboxCity.Text = _sCity;
                textboxState.Text = _sState;

            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void comboStatus_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Acts only on a move from one item to another. The first selection has no removed
                // item, so loading a contact that is already "Converted" passes through.
                if (e.AddedItems != null && e.RemovedItems != null && e.AddedItems.Count > 0 && e.RemovedItems.Count > 0)
                {
                    // Users without the permission identified by this GUID cannot switch to
                    // "Converted" from another status. For example, Open → Converted shows the
                    // message and reselects "Open". That reselection raises this handler again
                    // with "Converted" removed and "Open" added, which passes both checks and sets
                    // no closure date.
                    if (!App.IsUserAllowedAccess(new Guid("B464D510-AB8B-4AB2-99E7-DFAFC4FB4396")) && e.RemovedItems[0].ToString() != "Converted" && e.AddedItems[0].ToString() == "Converted")
                    {
                        App.MessageBoxShow("Manual changes to 'Converted' are not allowed. Perform a Move-In to show a contact as 'Converted'.");
                        e.Handled = true;
                        comboStatus.SelectedValue = e.RemovedItems[0];
                        return;
                    }
                    // Leaving "Open" for any other status sets the closure date to today. Moving
                    // back to "Open" leaves the date as it is.
                    if (e.RemovedItems[0].ToString() == "Open" && e.AddedItems[0].ToString() != "Open")
                    {
                        dateClosure.Value = DateTime.Today;
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Runs on every generator status change, but acts only once containers are generated. Each
        /// of the contact's features is compared by UnitFeatureId against every list item. Items
        /// without a realized container return null and are skipped.
        /// </summary>
        private void ItemContainerGenerator_StatusChanged(object sender, EventArgs e)
        {
            try
            {
                if (listFeatures.ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated
                    && Contact != null && Contact.Features != null)
                {
                    foreach (_UnitFeature uf in Contact.Features)
                    {
                        for (int i = 0; i < listFeatures.Items.Count; i++)
                        {
                            ListBoxItem lbi = (ListBoxItem)listFeatures.ItemContainerGenerator.ContainerFromIndex(i);
                            if (lbi != null)
                            {
                                if (uf.UnitFeatureId == ((_UnitFeature)lbi.Content).UnitFeatureId)
                                {
                                    // The checkbox lives in the item's data template, so it is
                                    // found through the item's ContentPresenter. Matching boxes
                                    // are only ever ticked, never cleared.
                                    ContentPresenter cp = App.FindVisualChild<ContentPresenter>(lbi);
                                    if (cp != null)
                                    {
                                        CheckBox check = (CheckBox)cp.ContentTemplate.FindName("checkFeature", cp);
                                        check.IsChecked = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void tabMain_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void textboxZip_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // A lookup starts only when the zip has at least five characters and the city is
                // empty. Typing "12345" starts it on the fifth character. Once a city is filled,
                // by lookup or by hand, further zip edits do not query again.
                if (textboxZip.Text.Length >= 5 && string.IsNullOrEmpty(textboxCity.Text))
                {
                    // Created and subscribed once, so the handlers are not attached twice.
                    if (_worker == null)
                    {
                        _worker = new BackgroundWorker();
                        _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;
                        _worker.DoWork += _worker_DoWork;
                    }
                    // Keystrokes while a lookup is running are ignored. _sZip is captured just
                    // before starting, so DoWork sends the current text.
                    if (!_worker.IsBusy)
                    {
                        _sZip = textboxZip.Text;
                        _worker.RunWorkerAsync();
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Subscribed here and removed in UserControl_Unloaded, so each load and unload
                // pair adds and removes one handler.
                listFeatures.ItemContainerGenerator.StatusChanged += ItemContainerGenerator_StatusChanged;

                //Set the values to present defaults when a user_control has loaded in 'Add Mode'
                if (Contact != null)
                {
                    // DateTime.MinValue marks an unset date. For a new contact, the appointment
                    // and follow-up start at the current time.
                    if (Contact.Appointment == DateTime.MinValue)
                    {
                        Contact.Appointment = DateTime.Now;
                    }
                    if (Contact.FollowUp == DateTime.MinValue)
                    {
                        Contact.FollowUp = DateTime.Now;
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                listFeatures.ItemContainerGenerator.StatusChanged -= ItemContainerGenerator_StatusChanged;
                if (_worker != null)
                {
                    _worker.DoWork -= _worker_DoWork;
                    _worker.RunWorkerCompleted -= _worker_RunWorkerCompleted;
                    // A busy worker is left running. With its handlers already detached, its
                    // completion no longer writes to the text boxes.
                    if (!_worker.IsBusy)
                    {
                        _worker.Dispose();
                        _worker = null;
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
    }
}
