/*
 * A WPF window that edits one facility record: its entity data (addresses and phones), its photo
 * and its map, with buttons that open dialogs for related settings. Assigning Location copies its
 * LocationInfo into Entity through a property-changed callback, so whatever binds to Entity
 * follows the current location. On load, a BackgroundWorker fetches the notice list and the
 * location's images; the same worker later uploads a chosen map file, and the field bo decides
 * which of the two jobs DoWork runs. The completion handler shows the first fetched image, stamps
 * and saves the location after a successful map upload, and reports a failed upload. A changed
 * photo is only sent to the service when OK is pressed, and the window will not close while the
 * worker is busy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Data;

using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Velsatro.StorageCommander.StorageCommanderV5;
using Microsoft.Win32;

using Velsatro.StorageCommander;
using System.Linq;
using System.Diagnostics;
using Velsatro.StorageCommander.UserControls;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    public partial class FacilityDetails : Window
    {
        #region "Dependency Properties"

        /// <summary>
        /// Address and phone edits go through this entity; the add and remove handlers replace its
        /// arrays wholesale instead of changing them in place.
        /// </summary>
        public static DependencyProperty EntityProperty =
            DependencyProperty.Register("Entity", typeof(_Entity), typeof(FacilityDetails));

        public _Entity Entity
        {
            get { return (_Entity)GetValue(EntityProperty); }
            set { SetValue(EntityProperty, value); }
        }

        /// <summary>
        /// Defaults to false; when true, the map button plots Entity instead of the location's own
        /// info.
        /// </summary>
        public static DependencyProperty IsCompetitorProperty =
            DependencyProperty.Register("IsCompetitor", typeof(bool),
            typeof(FacilityDetails), new PropertyMetadata(false));

        public bool IsCompetitor
        {
            get { return (bool)GetValue(IsCompetitorProperty); }
            set { SetValue(IsCompetitorProperty, value); }
        }

        /// <summary>
        /// Each assignment runs FacilityChanged, so Entity is reset from the new location.
        /// </summary>
        public static DependencyProperty LocationProperty =
            DependencyProperty.Register("Location", typeof(_Location), typeof(FacilityDetails),
            new PropertyMetadata(FacilityChanged));

        /// <summary>
        /// Copies the new location's LocationInfo into Entity, so a location handed back by the
        /// hours or text dialogs also refreshes the edited entity.
        /// </summary>
        static void FacilityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            d.SetValue(EntityProperty, ((_Location)e.NewValue).LocationInfo);
        }

        public _Location Location
        {
            get { return (_Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        /// <summary>
        /// Holds the first image fetched at load, or an unsaved image picked through
        /// buttonImage_Click.
        /// </summary>
        public static DependencyProperty PhotoProperty =
            DependencyProperty.Register("Photo", typeof(_BinaryObject), typeof(FacilityDetails));

        public _BinaryObject Photo
        {
            get { return (_BinaryObject)GetValue(PhotoProperty); }
            set { SetValue(PhotoProperty, value); }
        }

        #endregion

        /// <summary>
        /// Taken from Location on load and again when a map is loaded; used as the owner id for
        /// fetched images and for the uploaded map.
        /// </summary>
        Guid _locationId;

        /// <summary>
        /// Filled by the load-time worker run and passed to FacilityOptions; it stays null until
        /// that run finishes or if the fetch fails.
        /// </summary>
        _NoticeDescriptionListItem[] _notices;
        /// <summary>
        /// Result of the load-time image fetch; it is cleared once the first entry has been moved
        /// into Photo.
        /// </summary>
        _BinaryObject[] _photos;

        BackgroundWorker _worker;

        /// <summary>
        /// Set by DoWork after a successful upload and reset by the completion handler once the
        /// location is saved.
        /// </summary>
        bool bMapUpdated;

        /// <summary>
        /// A map file waiting to be uploaded; while it is non-null, DoWork uploads instead of
        /// fetching.
        /// </summary>
        _BinaryObject bo;
        /// <summary>
        /// Set when a new image is picked; buttonOK_Click then sends Photo to the service.
        /// </summary>
        bool bPhotoUpdated;

        /// <summary>
        /// Upload response passed from DoWork to the completion handler; only the upload path
        /// assigns it.
        /// </summary>
        Response_BinaryObject res;

        public FacilityDetails()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs off the UI thread, so it only writes fields and leaves all UI work to the
        /// completion handler. With bo null it fetches notices and images; otherwise it uploads bo
        /// as a document. An exception is logged, and the fields it would have set keep their
        /// previous values.
        /// </summary>
        void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (bo == null)
                {
                    _notices = App.estClient.GetNoticesList(App.RegistrationAuthorization);
                    _photos = App.estClient.GetBinaryObjectsFor(_locationId, EnumBinaryObjectTypes.Images,
                        true, false, App.RegistrationAuthorization);
                }
                else
                {
                    res = App.estClient.UpdateBinaryObjectsFor(_locationId, new _BinaryObject[] { bo },
                        EnumBinaryObjectTypes.Documents, App.RegistrationAuthorization);
                    if (res.Success) bMapUpdated = true;

                    // Clearing bo sends any later run back to the fetch path.
                    bo = null;
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread after each worker run and applies what DoWork left in the fields.
        /// </summary>
        void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            App.WaitCursorChange(true);

            if ((_photos != null) && (_photos.Length > 0))
                Photo = _photos[0];

            // Clearing the array means a later completion, such as after a map upload, cannot
            // overwrite a photo the user has picked since.
            _photos = null;

            if (bMapUpdated)
            {
                // The location is stamped with local time and saved right away on the UI thread.
                Location.LastMapUpdate = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local);
                App.estClient.UpdateLocation(Location, App.RegistrationAuthorization);
                bMapUpdated = false;
            }

            // A failed upload shows only the first error description; res is cleared so a later
            // completion does not show it again.
            if ((res != null) && (!res.Success))
            {
                App.MessageBoxShow(res.ErrorDescription[0]);
                res = null;
            }
        }

        /// <summary>
        /// A Guid.Empty id marks the address as not yet stored, which the remove handler relies on.
        /// The array is rebuilt and reassigned, and the new item is selected so the address fields
        /// edit it at once.
        /// </summary>
        void buttonAddAddress_Click(object sender, RoutedEventArgs e)
        {
            _Address newAddress = new _Address() { AddressId = Guid.Empty };
            List<_Address> _Addresses;

            if (Entity.Addresses != null)
                _Addresses = new List<_Address>(Entity.Addresses);
            else
                _Addresses = new List<_Address>();

            _Addresses.Add(newAddress);
            Entity.Addresses = _Addresses.ToArray();
            listAddress.SelectedItem = newAddress;
            textboxAddress1.Focus();
        }

        /// <summary>
        /// Same pattern as adding an address; the caret is then placed at index 1 of the number box
        /// with nothing selected.
        /// </summary>
        void buttonAddPhone_Click(object sender, RoutedEventArgs e)
        {
            _PhoneNumber newPhone = new _PhoneNumber() { PhoneId = Guid.Empty };
            List<_PhoneNumber> _PhoneNumbers;

            if (Entity.Phones != null)
                _PhoneNumbers = new List<_PhoneNumber>(Entity.Phones);
            else
                _PhoneNumbers = new List<_PhoneNumber>();

            _PhoneNumbers.Add(newPhone);
            Entity.Phones = _PhoneNumbers.ToArray();
            listPhone.SelectedItem = newPhone;
            textboxNumber.Focus();
            textboxNumber.Select(1, 0);
        }

        private void buttonCompetitors_Click(object sender, RoutedEventArgs e)
        {
            CompetitorInfoWindow w = new CompetitorInfoWindow();
            w.Owner = this;
            // The location id is passed only when a location is set.
            if (this.Location != null)
                w.LocationId = this.Location.LocationId;
            w.ShowDialog();
        }

        private void ButtonDocuSignSetup_Click(object sender, RoutedEventArgs e)
        {
            DocuSignSetupWindow w = new DocuSignSetupWindow();
            w.Location = Location;
            w.ShowDialog();
        }

        void buttonEmailSettings_Click(object sender, RoutedEventArgs e)
        {
            EmailSettings settingswindow = new EmailSettings();
            settingswindow.Owner = this;
            settingswindow.location = this.Location;
            settingswindow.ShowDialog();
        }

        void buttonHours_Click(object sender, RoutedEventArgs e)
        {
            FacilityHoursWindow w = new FacilityHoursWindow();
            w.Owner = this;
            w.Location = Location;

            // Only a true dialog result takes the edited location back, and through
            // FacilityChanged that also resets Entity.
            if (w.ShowDialog().GetValueOrDefault())
                Location = w.Location;
        }

        /// <summary>
        /// The dialog's enum values are converted by name with Enum.Parse, so each name must exist
        /// in the target enum or Parse throws. The existing photo's ObjectId is kept when that
        /// photo has content. Nothing is stored until OK is pressed.
        /// </summary>
        void buttonImage_Click(object sender, RoutedEventArgs e)
        {
            NewPhoto w = new NewPhoto();
            w.Owner = this;

            if (w.ShowDialog().GetValueOrDefault())
            {
                bPhotoUpdated = true;
                _BinaryObject newImage = new _BinaryObject()
                {
                    OwnerId = _locationId,
                    Content = w.imageObject.Content,
                    Description = w.imageObject.Description,
                    DocumentType =
                        (EnumDocumentTypes)Enum.Parse(typeof(EnumDocumentTypes),
                                                      w.imageObject.DocumentType.ToString()),
                    ImageCategory = EnumImageCategoryType.Person,
                    ImageType =
                        (EnumImageFormatTypes)Enum.Parse(typeof(EnumImageFormatTypes),
                                                         w.imageObject.ImageType.ToString()),
                    ObjectType =
                        (EnumBinaryObjectTypes)Enum.Parse(typeof(EnumBinaryObjectTypes),
                                                          w.imageObject.ObjectType.ToString())
                };

                if ((Photo != null) && (Photo.Content != null))
                    newImage.ObjectId = Photo.ObjectId;

                Photo = newImage;
            }
        }

        private void buttonInsurance_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The confirmation defaults to No, and nothing is sent unless the user answers
                // Yes.
                if (MessageBox.Show("This will transmit your facility information to SafeStor Insurance.  Continue?",
                        this.TryFindResource("ApplicationTitle").ToString(),
                        MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                {
                    if (App.estClient.SubmitNewPolicy(Location.LocationId, App.RegistrationAuthorization))
                    {
                        MessageBox.Show("Insurance transmitted successfully.");
                    }
                    else
                        App.MessageBoxShow("There was an error sending your facility information to SafeStor Insurance.");
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// The chosen file is read into bo, and the worker is then started in upload mode.
        /// </summary>
        void buttonLoadMap_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog f = new OpenFileDialog();

            f.Title = this.FindResource("ApplicationTitle").ToString() + " Maps";
            f.Filter = "Map Files (*.map5)|*.map5";
            f.CheckFileExists = true;
            f.DefaultExt = "map5";

            if (f.ShowDialog().GetValueOrDefault())
            {
                try
                {
                    // Checked again because a user can type a file name that the dialog filter
                    // does not limit.
                    if (!f.FileName.EndsWith(".map5", StringComparison.OrdinalIgnoreCase))
                    {
                        App.MessageBoxShow("Error: the map file must be in the Storage Commander map format (.map5).  Please contact technical support for assistance.", "Wrong File Selected", MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }

                    bo = new _BinaryObject()
                    {
                        Description = Location.LocationInfo.BusinessName.Trim(),
                        DocumentType = EnumDocumentTypes.Xmp,
                        ObjectType = EnumBinaryObjectTypes.Documents
                    };

                    // The chained assignment sets both the upload owner and the id that DoWork
                    // passes to the service.
                    _locationId = bo.OwnerId = Location.LocationId;

                    using (System.IO.FileStream fs = new System.IO.FileStream(f.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                    {
                        // The whole file is read into memory; Convert.ToInt32 throws
                        // OverflowException for files longer than int.MaxValue bytes, and that
                        // exception is logged below.
                        bo.Content = new byte[fs.Length];
                        fs.Read(bo.Content, 0, Convert.ToInt32(fs.Length));
                        fs.Close();
                    }

                    App.WaitCursorChange();
                    // RunWorkerAsync throws InvalidOperationException while the load-time fetch is
                    // still running; that exception is caught and logged below.
                    _worker.RunWorkerAsync();
                }
                catch (Exception ex)
                {
                    App.LogError(ex);
                }
            }

            f = null;
        }

        void buttonMap_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A competitor plots its own Entity, while a facility plots its location info; the
                // returned link is opened with the system's default handler.
                _MapLinks mapLinks = App.estClient.GetGoogleMap(
                    new _Entity[] { IsCompetitor ? Entity : Location.LocationInfo },
                    IsCompetitor ? Entity.BusinessName : Location.LocationInfo.BusinessName,
                    MappingFunctionType.Plot, false, 3, App.RegistrationAuthorization);

                if ((mapLinks != null) && (mapLinks.MapLink != null))
                {
                    Process.Start(mapLinks.MapLink);
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// The photo is sent only here, so closing the window any other way discards a picked
        /// image.
        /// </summary>
        void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            if (bPhotoUpdated)
                App.estClient.UpdateBinaryObject(Photo, App.RegistrationAuthorization);

            // Moving focus makes a focused text box lose focus, which is when default TextBox
            // bindings write their value back.
            buttonOK.Focus();
            DialogResult = true;
            Close();
        }

        private void buttonOnlinePaymentSettings_Click(object sender, RoutedEventArgs e)
        {
            OnlinePaymentSettingsWindow w = new OnlinePaymentSettingsWindow();
            w.Location = this.Location;
            w.Owner = this;
            w.ShowDialog();
        }

        void buttonOptions_Click(object sender, RoutedEventArgs e)
        {
            FacilityOptions w = new FacilityOptions();
            w.Owner = this;
            w.Location = Location;
            w.Notices = _notices;
            w.Employee = App.CurrentEmployee;
            w.ShowDialog();
        }

        /// <summary>
        /// A stored address (non-empty id) is removed on the server first; if that fails, the local
        /// list is left unchanged. An unsaved address is only dropped locally.
        /// </summary>
        void buttonRemoveAddress_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Remove the selected address?", "Confirm Deletion", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                List<_Address> _Addresses;

                if (((_Address)listAddress.SelectedItem).AddressId != Guid.Empty)
                {
                    Response_Address resp = App.estClient.RemoveAddress((_Address)listAddress.SelectedItem, App.RegistrationAuthorization);
                    if (!resp.Success)
                    {
                        App.MessageBoxShow(string.Format("Error removing address from database: {0}", resp.ErrorDescription[0]));
                        return;
                    }
                }

                _Addresses = new List<_Address>(Entity.Addresses);
                _Addresses.Remove((_Address)listAddress.SelectedItem);
                Entity.Addresses = _Addresses.ToArray();
            }
        }

        /// <summary>
        /// Same flow as removing an address, applied to phone numbers.
        /// </summary>
        void buttonRemovePhone_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Remove the selected phone number?", "Confirm Deletion", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                List<_PhoneNumber> _PhoneNumbers;

                if (((_PhoneNumber)listPhone.SelectedItem).PhoneId != Guid.Empty)
                {
                    Response_Phone resp = App.estClient.RemovePhoneNumber((_PhoneNumber)listPhone.SelectedItem, App.RegistrationAuthorization);
                    if (!resp.Success)
                    {
                        App.MessageBoxShow(string.Format("Error removing phone from database: {0}", resp.ErrorDescription[0]));
                        return;
                    }
                }

                _PhoneNumbers = new List<_PhoneNumber>(Entity.Phones);
                _PhoneNumbers.Remove((_PhoneNumber)listPhone.SelectedItem);
                Entity.Phones = _PhoneNumbers.ToArray();
            }
        }

        private void buttonTextSetup_Click(object sender, RoutedEventArgs e)
        {
            SMSSetupWindow w = new SMSSetupWindow();
            w.Owner = this;
            w.Location = this.Location;

            // As with hours, a confirmed dialog hands back a location that also refreshes Entity.
            if (w.ShowDialog().GetValueOrDefault())
                Location = w.Location;
        }

        void comboTimezone_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Only opens when the photo has content; focus returns to this window after the viewer
        /// closes.
        /// </summary>
        void Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if ((Photo != null) && (Photo.Content != null))
            {
                ImageWindow w = new ImageWindow();
                w.ImageContent = Photo.Content;
                w.Owner = this;
                w.ShowDialog();
                this.Focus();
            }
        }

        /// <summary>
        /// Closing is cancelled while the worker runs, so its completion never acts on a closed
        /// window. Otherwise the handlers are detached and the worker disposed, and the grid's
        /// DataContext is cleared to release its bindings.
        /// </summary>
        void Window_Closing(object sender, CancelEventArgs e)
        {
            if (_worker != null)
            {
                if (_worker.IsBusy)
                {
                    e.Cancel = true;
                }
                else
                {
                    _worker.RunWorkerCompleted -= _worker_RunWorkerCompleted;
                    _worker.DoWork -= _worker_DoWork;

                    _worker.Dispose();
                    _worker = null;
                }
            }
            if (!e.Cancel)
                gridEntity.DataContext = null;
        }

        void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Reads Owner.Icon, so an owner must be set before the window is shown.
            Icon = Owner.Icon;

            if (listAddress.Items.Count > 0)
                listAddress.SelectedIndex = 0;

            if (listPhone.Items.Count > 0)
                listPhone.SelectedIndex = 0;

            var timezones = TimeZoneInfo.GetSystemTimeZones();
            comboTimezone.ItemsSource = timezones;

            // Only specific cultures are listed, sorted by DisplayName through the default
            // collection view.
            var cultures = new List<System.Globalization.CultureInfo>(System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.SpecificCultures));
            comboCulture.ItemsSource = cultures;

            ListCollectionView view = CollectionViewSource.GetDefaultView(comboCulture.ItemsSource) as ListCollectionView;
            if (view != null)
            {
                view.SortDescriptions.Clear();
                view.SortDescriptions.Add(new SortDescription("DisplayName", ListSortDirection.Ascending));
            }
            

            // The id must be set before the worker starts, because the image fetch uses it.
            if (Location != null)
                _locationId = Location.LocationId;

            _worker = new BackgroundWorker();
            _worker.DoWork += _worker_DoWork;
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;
            // bo is null at this point, so this run fetches notices and images.
            _worker.RunWorkerAsync();
        }
    }
}
