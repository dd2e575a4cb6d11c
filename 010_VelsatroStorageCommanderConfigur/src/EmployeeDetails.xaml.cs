/*
 * A WPF dialog that edits one employee record and saves it through the App.estClient service. On
 * load it starts a BackgroundWorker that fetches the groups and the employee's fingerprints. When
 * the worker finishes, the results are handed to the Groups and Fingerprint dependency properties
 * on the UI thread. Meanwhile the address, phone, photo and fingerprint handlers edit the bound
 * Employee object, mostly by replacing its arrays. Saving validates the first name and group,
 * hashes any re-entered password or logon, and sends the employee. Only after that does it send
 * the fingerprint, which needs the entity id the server returns; the bFingerprintChanged flag
 * links the capture handler to that step.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Velsatro.StorageCommander.StorageCommanderV5;

using System.ServiceModel.Configuration;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Interaction logic for EmployeeDetails.xaml
    /// </summary>
    public partial class EmployeeDetails : Window
    {
        /// <summary>
        /// The record being edited. The caller must set it before the window loads, because
        /// Window_Loaded and every button handler dereference Employee and its Entity.
        /// </summary>
        public static DependencyProperty EmployeeProperty = DependencyProperty.Register("Employee", typeof(_Employee), typeof(EmployeeDetails));
        public _Employee Employee
        {
            get { return (_Employee)GetValue(EmployeeProperty); }
            set { SetValue(EmployeeProperty, value); }
        }
        /// <summary>
        /// The single fingerprint shown and saved. It is filled from the first fingerprint the
        /// service returns, or created by buttonUpdateFingerprint_Click when none exists yet.
        /// </summary>
        public static DependencyProperty FingerprintProperty = DependencyProperty.Register("Fingerprint", typeof(_Fingerprint), typeof(EmployeeDetails));
        public _Fingerprint Fingerprint
        {
            get { return (_Fingerprint)GetValue(FingerprintProperty); }
            set { SetValue(FingerprintProperty, value); }
        }
        /// <summary>
        /// Group list for the group combo. It is assigned only in _worker_RunWorkerCompleted, so it
        /// stays null until the background load has finished.
        /// </summary>
        public static DependencyProperty GroupsProperty = DependencyProperty.Register("Groups", typeof(_Group[]), typeof(EmployeeDetails));
        public _Group[] Groups
        {
            get { return (_Group[])GetValue(GroupsProperty); }
            set { SetValue(GroupsProperty, value); }
        }

        /// <summary>
        /// Staging fields written on the worker thread and read in the completion handler on the UI
        /// thread. Dependency properties belong to the window's thread, so the worker cannot set
        /// them directly.
        /// </summary>
        _Fingerprint[] _fingerprints;
        _Group[] _groups;

        /// <summary>
        /// Created and started in Window_Loaded; its handlers are detached again in Window_Closing.
        /// </summary>
        BackgroundWorker _worker;

        /// <summary>
        /// Set true only after a capture dialog returns true. buttonOK_Click reads it to decide
        /// whether UpdateFingerprint is sent at all.
        /// </summary>
        bool bFingerprintChanged;

        /// <summary>
        /// Copied from Employee.Entity in Window_Loaded before the worker starts. It stays
        /// Guid.Empty when Employee or its Entity is null, and the fingerprint query then asks for
        /// Guid.Empty.
        /// </summary>
        private Guid tempEntityID; //entity whose fingerprints are loaded on the background thread

        /// <summary>
        /// Class constructor
        /// </summary>
        public EmployeeDetails()
        {
            InitializeComponent();
            bFingerprintChanged = false;
        }

        //***********************************************************************************
        /// <summary>
        ///     load the groups and fingerprints on a background thread
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // new Guid() passes Guid.Empty to GetGroups. If either call throws, the error is
                // only logged and the fields keep their old values: null on the first run. The
                // completion handler then sets Groups to null and leaves Fingerprint untouched.
                _groups = App.estClient.GetGroups(new Guid(), App.RegistrationAuthorization);
                _fingerprints = App.estClient.GetFingerprintsFor(tempEntityID, App.RegistrationAuthorization);
            }
            catch (Exception error )
            { App.LogError(error); }
        }

        //***********************************************************************************
        /// <summary>
        ///     when the background thread has completed lets update the dependency objects
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The staged group array is moved into the bound property and the field is cleared, so
            // a later completion cannot hand over the same list again.
            Groups = _groups;
            _groups = null;
            // Only the first fingerprint is used. A null or empty result leaves Fingerprint as it
            // was, for example null for a new employee, and buttonUpdateFingerprint_Click then
            // builds a fresh one.
            if (_fingerprints != null && _fingerprints.Length > 0)
            {
                Fingerprint = _fingerprints[0];
            }
            // Pairs with the App.WaitCursorChange() call made in Window_Loaded before the worker
            // started.
            App.WaitCursorChange(true);
        }

        //***********************************************************************************
        /// <summary>
        ///     Add a new address to this employee
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAddAddress_Click(object sender, RoutedEventArgs e)
        {
            // Guid.Empty marks the address as not yet stored, and buttonRemoveAddresss_Click
            // relies on that to skip the service call when it is removed.
            _Address address = new _Address() { AddressId = Guid.Empty };
            List<_Address> list;
            // Arrays cannot grow, so the current addresses are copied into a list, the new one is
            // appended, and a new array replaces the old one. A null Addresses array starts an
            // empty list instead.
            if (Employee.Entity.Addresses != null)
            { list = new List<_Address>(Employee.Entity.Addresses); }
            else { list = new List<_Address>(); }
            list.Add(address);
            Employee.Entity.Addresses = list.ToArray();
            // Selects the new entry and moves focus to the first address box so it can be filled
            // in straight away.
            listAddress.SelectedItem = address;
            textboxAddress1.Focus();
        }

        //***********************************************************************************
        /// <summary>
        ///     Add a new phone # to this employee
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAddPhone_Click(object sender, RoutedEventArgs e)
        {
            // Guid.Empty marks the number as unsaved, so buttonRemovePhone_Click removes it
            // locally without calling the service.
            _PhoneNumber phoneNumber = new _PhoneNumber() { PhoneId = Guid.Empty };
            List<_PhoneNumber> list;
            // Same copy, append and replace pattern as addresses, with a null Phones array treated
            // as empty.
            if (Employee.Entity.Phones != null)
            { list = new List<_PhoneNumber>(Employee.Entity.Phones); }
            else { list = new List<_PhoneNumber>(); }
            list.Add(phoneNumber);
            Employee.Entity.Phones = list.ToArray();
            listPhone.SelectedItem = phoneNumber;
            textboxNumber.Focus();
            // Puts the caret at index 1 with a zero-length selection.
            textboxNumber.Select(1, 0);
        }

        //***********************************************************************************
        /// <summary>
        ///     enable the password fields
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonNewLogon_Click(object sender, RoutedEventArgs e)
        {
            // Clearing and enabling the box is what marks the logon for re-hashing: buttonOK_Click
            // only hashes boxes that are enabled.
            passwordLogOn.Password = "";
            passwordLogOn.IsEnabled = true;
            passwordLogOn.Focus();
        }

        //***********************************************************************************
        /// <summary>
        ///     enable the password fields
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonNewPassword_Click(object sender, RoutedEventArgs e)
        {
            // Same as the logon button. Once enabled, the employee password is checked by
            // IsPasswordValid and hashed on OK.
            passwordEmployee.Password = "";
            passwordEmployee.IsEnabled = true;
            passwordEmployee.Focus();
        }

        //***********************************************************************************
        /// <summary>
        ///     Save this user
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Validation runs in order, first name then group. Each failure shows a message,
                // focuses the field and returns before any service call is made.
                if (string.IsNullOrEmpty(Employee.Entity.FirstName))
                {
                    MessageBox.Show("Employee first name is required.");
                    textFirst.Focus();
                    return;
                }
                if (comboGroups.SelectedItem == null)
                {
                    MessageBox.Show("Please select a user group for this employee.");
                    comboGroups.Focus();
                    comboGroups.IsDropDownOpen = true;
                    return;
                }
                // Starts the wait state. The save, fingerprint, failure and exception paths below
                // each call App.WaitCursorChange(true).
                App.WaitCursorChange();
                // A disabled box means the password was not re-entered, so the Password and
                // EnhancedPassword already on the Employee are sent unchanged.
                if (passwordEmployee.IsEnabled)
                {
                    if (!IsPasswordValid(passwordEmployee.Password))
                    {
                        MessageBox.Show("Invalid password. Passwords must be at least 7 characters in length and contain both letters and numbers.");
                        passwordEmployee.Focus();
                        return;
                    }
                    // Two forms are stored: the string's GetHashCode integer, and a 64-byte
                    // SHA-512 digest of the UTF-8 bytes.
                    Employee.Password = passwordEmployee.Password.GetHashCode();
                    Employee.EnhancedPassword = new System.Security.Cryptography.SHA512Managed().ComputeHash(System.Text.Encoding.UTF8.GetBytes(passwordEmployee.Password));
                }
                if (passwordLogOn.IsEnabled)
                {
                    // The logon gets the same pair of forms as the password. This box has no
                    // validity check, so an empty logon is hashed too.
                    Employee.LogOn = passwordLogOn.Password.GetHashCode();
                    Employee.EnhancedLogon = new System.Security.Cryptography.SHA512Managed().ComputeHash(System.Text.Encoding.UTF8.GetBytes(passwordLogOn.Password));
                }
                // Sends the whole Employee, including the address, phone and photo arrays edited
                // in this dialog.
                Response_Employee response = App.estClient.UpdateEmployee(Employee, App.RegistrationAuthorization);
                if (response.Success)
                {
                    // Copies the ids the server assigned, so a new employee now has its EmployeeId
                    // and EntityID. The fingerprint step below depends on that EntityID.
                    Employee.EmployeeId = response.EmployeeId;
                    Employee.EntityID = response.EntityResponse.EntityId;

                    if (bFingerprintChanged) //only if we have made a fingerprint change
                    {
                        // Both halves of the fingerprint are re-owned by the entity id just
                        // returned, replacing the EntityID the capture handler used, which may
                        // have been unset for a new employee.
                        Fingerprint.Template.OwnerId = Employee.EntityID;
                        Fingerprint.Image.OwnerId = Employee.EntityID;
                        Response fingerprintResponse = App.estClient.UpdateFingerprint(Fingerprint, App.RegistrationAuthorization);
                        // The cursor is restored before any error box. A failed fingerprint update
                        // still closes the dialog with DialogResult true, because the employee
                        // itself was saved.
                        App.WaitCursorChange(true);
                        if (!fingerprintResponse.Success)
                        {
                            // Only the first entry of ErrorDescription is shown.
                            App.MessageBoxShow("Fingerprint Update Error: " + fingerprintResponse.ErrorDescription[0]);
                        }
                    }
                    else
                    {
                        App.WaitCursorChange(true);
                    }

                    // Makes the caller's ShowDialog return true; the failure branch below leaves
                    // the window open for corrections.
                    DialogResult = true;
                    Close();
                }
                else
                {
                    App.WaitCursorChange(true);
                    App.MessageBoxShow(response.ErrorDescription[0]);
                }
            }
            catch (Exception error) 
            {
                // Any exception is logged and the window stays open with the user's edits intact.
                App.WaitCursorChange(true);
                App.LogError(error);
            }
        }

        //***********************************************************************************
        /// <summary>
        ///     Add a photo from the file system, take a photo with the USB camera or scan
        ///     a photo from the TWAIN scanner
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonPhotos_Click(object sender, RoutedEventArgs e)
        {
            // NewPhoto is modal; only a true dialog result adds a photo.
            NewPhoto nPhoto = new NewPhoto() { Owner = this, };
            if (nPhoto.ShowDialog() == true)
            {
                List<_BinaryObject> listBinaryObjects = new List<_BinaryObject>();
                if (Employee.Photos != null)
                {
                    listBinaryObjects.AddRange(Employee.Photos);
                }

                _BinaryObject bo = new _BinaryObject();
                // The photo's LocationId is taken from the first corporate location returned. With
                // a null or empty result it keeps its default value.
                _Location[] locations = App.estClient.GetLocations(null, true, false, EnumLocationTypes.Corporate, App.RegistrationAuthorization);
                if (locations != null && locations.Length > 0)
                {
                    bo.LocationId = locations[0].LocationId;
                }
                //store the entity since the Employee hasn't been committed yet
                bo.OwnerId = Employee.Entity.EntityId;
                bo.Content = nPhoto.imageObject.Content;
                bo.Description = nPhoto.imageObject.Description;
                // These enums are converted by name, ToString then Enum.Parse, between NewPhoto's
                // imageObject types and the service types. A name with no matching member makes
                // Enum.Parse throw.
                bo.DocumentType = (EnumDocumentTypes)Enum.Parse(typeof(EnumDocumentTypes), nPhoto.imageObject.DocumentType.ToString());
                bo.ImageCategory = EnumImageCategoryType.Person;
                bo.ImageType = (EnumImageFormatTypes)Enum.Parse(typeof(EnumImageFormatTypes), nPhoto.imageObject.ImageType.ToString());
                bo.ObjectType = (EnumBinaryObjectTypes)Enum.Parse(typeof(EnumBinaryObjectTypes), nPhoto.imageObject.ObjectType.ToString());
                listBinaryObjects.Add(bo);
                Employee.Photos = listBinaryObjects.ToArray();
            }
        }

        //***********************************************************************************
        /// <summary>
        ///     Remove the selected address
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRemoveAddresss_Click(object sender, RoutedEventArgs e)
        {
            // The default button is No, so pressing Enter does not delete.
            if (MessageBox.Show("Remove the selected address?", "Confirm Deletion", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                //when this is a stored address remove it from the database, otherwise just remove it locally
                if (((_Address)listAddress.SelectedItem).AddressId != Guid.Empty)
                {
                    // Removes the address on the server immediately, independent of whether OK is
                    // later pressed.
                    Response_Address response = App.estClient.RemoveAddress((_Address)listAddress.SelectedItem, App.RegistrationAuthorization);

                    if (!response.Success)
                    {
                        App.MessageBoxShow(string.Format("Error removing address from database: {0}", response.ErrorDescription[0]));
                        // On a server failure the entry is kept locally, so the list still matches
                        // what is stored.
                        return;
                    }
                }

                // Removal is by reference from a copied list, which is then written back as a new
                // array.
                List<_Address> addresses = new List<_Address>(Employee.Entity.Addresses);
                addresses.Remove((_Address)listAddress.SelectedItem);
                Employee.Entity.Addresses = addresses.ToArray();
            }
        }

        //***********************************************************************************
        /// <summary>
        ///     Remove the selected phone number
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRemovePhone_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Remove the selected phone number?", "Confirm Deletion", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                //when this is a stored phone number remove it from the database, otherwise just remove it locally
                if (((_PhoneNumber)listPhone.SelectedItem).PhoneId != Guid.Empty)
                {
                    // Stored numbers are deleted on the server right away, before OK.
                    Response_Phone response = App.estClient.RemovePhoneNumber((_PhoneNumber)listPhone.SelectedItem, App.RegistrationAuthorization);

                    if (!response.Success)
                    {
                        App.MessageBoxShow(string.Format("Error removing phone from database: {0}", response.ErrorDescription[0]));
                        // A server failure keeps the number in the local list.
                        return;
                    }
                }

                // Removal is by reference, followed by the same copy and replace as addresses.
                List<_PhoneNumber> phoneNumbers = new List<_PhoneNumber>(Employee.Entity.Phones);
                phoneNumbers.Remove((_PhoneNumber)listPhone.SelectedItem);
                Employee.Entity.Phones = phoneNumbers.ToArray();
            }
        }

        //***********************************************************************************
        /// <summary>
        ///     remove the selected photo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRemovePhoto_Click(object sender, RoutedEventArgs e)
        {
            // No service call is made here. The selected photo is removed by reference from a
            // copy, and the array is replaced.
            List<_BinaryObject> list = new List<_BinaryObject>(Employee.Photos);
            list.Remove((_BinaryObject)listPhotos.SelectedItem);
            Employee.Photos = list.ToArray();
        }

        //***********************************************************************************
        /// <summary>
        ///     Allows the user to capture a new fingerprint for this employee
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonUpdateFingerprint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // NewFingerprint supplies newBitmap, newTemplate and newName; nothing changes
                // unless it returns true.
                NewFingerprint newFingerprint = new NewFingerprint() { Owner = this, };
                if (newFingerprint.ShowDialog() == true)
                {
                    // Three cases. With no fingerprint, a new one is built with an empty template
                    // object. With an existing image, the image is rebuilt but keeps its ObjectId,
                    // OwnerId and LocationId, so the same stored object is updated. With no image,
                    // a fresh image is created.
                    if (Fingerprint == null)
                    {
                        // An empty newName gives the image object the name "Fingerprint".
                        Fingerprint = new _Fingerprint { Template = new _BinaryObject(), Image = App.CreateObjectFromImage(newFingerprint.newBitmap, (newFingerprint.newName.Length == 0) ? "Fingerprint" : newFingerprint.newName) };
                    }
                    else
                        if (Fingerprint.Image != null)
                        {
                            Guid guidTempID = Fingerprint.Image.ObjectId;
                            Guid gEntityID = Fingerprint.Image.OwnerId;
                            Guid gLocationID = Fingerprint.Image.LocationId;
                            Fingerprint.Image = App.CreateObjectFromImage(newFingerprint.newBitmap, (newFingerprint.newName.Length == 0) ? "Fingerprint" : newFingerprint.newName);
                            Fingerprint.Image.ObjectId = guidTempID;
                            Fingerprint.Image.OwnerId = gEntityID;
                            Fingerprint.Image.LocationId = gLocationID;
                        }
                        else
                        {
                            Fingerprint.Image = App.CreateObjectFromImage(newFingerprint.newBitmap, (newFingerprint.newName.Length == 0) ? "Fingerprint" : newFingerprint.newName);
                        }
                    // Template fields are fixed to an employee fingerprint object with no image
                    // type or category. The image half is marked as a bmp in the Fingerprint
                    // category.
                    Fingerprint.Template.Content = newFingerprint.newTemplate;
                    Fingerprint.Template.OwnerId = Employee.EntityID;
                    Fingerprint.Template.ObjectType = EnumBinaryObjectTypes.Fingerprints;
                    Fingerprint.Template.ImageType = EnumImageFormatTypes.None;
                    Fingerprint.Template.ImageCategory = EnumImageCategoryType.None;
                    Fingerprint.Template.Description = newFingerprint.newName;
                    Fingerprint.Template.FingerprintType = EnumFingerprintType.Employee;
                    Fingerprint.Template.DocumentType = EnumDocumentTypes.None;
                    Fingerprint.Image.Description = newFingerprint.newName;
                    Fingerprint.Image.DocumentType = EnumDocumentTypes.None;
                    Fingerprint.Image.FingerprintType = EnumFingerprintType.None;
                    Fingerprint.Image.ImageCategory = EnumImageCategoryType.Fingerprint;
                    Fingerprint.Image.ImageType = EnumImageFormatTypes.bmp;
                    Fingerprint.Image.ObjectType = EnumBinaryObjectTypes.Images;
                    // Tells buttonOK_Click that the fingerprint must be sent after the employee is
                    // saved.
                    bFingerprintChanged = true;
                }
            }
            catch (Exception error )
            {
                App.LogError(error);
            }
        }

        //***********************************************************************
        /// <summary>
        /// IsPasswordValid determines if the password is strong enough to use.	
        /// Currently only checks that a password was entered
        /// </summary>
        /// <param name="sPassword">the password to check</param>
        /// <returns>the password is good to use</returns>
        private bool IsPasswordValid(string sPassword)
        {
            // Only emptiness is checked: null or "" returns false, while any non-empty string,
            // such as "a", returns true.
            if (string.IsNullOrEmpty(sPassword))
            {
                return false;
            }

            return true;
        }

        //***********************************************************************************
        /// <summary>
        ///     check to make sure that the password is strong enough!
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void passwordEmployee_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // Gives live feedback through the border colour, using the same rule buttonOK_Click
            // applies.
            if (IsPasswordValid(passwordEmployee.Password))
            {
                passwordEmployee.BorderBrush = Brushes.Green;
            }
            else
            {
                passwordEmployee.BorderBrush = Brushes.Red;
            }
        }

        //***********************************************************************
        /// <summary>
        /// The text value of the employee's identification has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textName_TextChanged(object sender, TextChangedEventArgs e)
        {
        }

        //***********************************************************************************
        /// <summary>
        ///     shutdown the background thread
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Detaching the handlers stops a still-running worker from touching the closed window
            // when it completes. Only an idle worker is disposed; a busy one finishes with no
            // handlers attached.
            if (_worker != null)
            {
                _worker.DoWork -= new DoWorkEventHandler(_worker_DoWork);
                _worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
                if (!_worker.IsBusy)
                {
                    _worker.Dispose();
                    _worker = null;
                }
            }
        }

       //***********************************************************************************
        /// <summary>
        ///     start a background worker thread to load the groups and fingerprints
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Owner must be set before the window is shown, because its icon is copied here.
            this.Icon = Owner.Icon;
            // The entity id is captured on the UI thread before RunWorkerAsync, because the worker
            // reads it from its own thread.
            if (Employee != null && Employee.Entity != null)
            { tempEntityID = Employee.Entity.EntityId; }
            // The wait state lasts until _worker_RunWorkerCompleted runs.
            App.WaitCursorChange();
            _worker = new BackgroundWorker();
            _worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
            _worker.RunWorkerAsync();
            // Preselects the first address and phone when any exist, so the detail fields show
            // something.
            if (listAddress.Items.Count > 0)
            {
                listAddress.SelectedIndex = 0;
            }
            if (listPhone.Items.Count > 0)
            {
                listPhone.SelectedIndex = 0;
            }

            // Zero means no password is stored and leaves the box empty. Otherwise the stored
            // number's decimal digits fill the box; for example, 12345 shows five masked
            // characters. buttonNewPassword_Click clears this before a new password is typed.
            if (Employee.Password == 0)
            {
                passwordEmployee.Password = "";
            }
            else
            {
                passwordEmployee.Password = Employee.Password.ToString();
            }
            // The logon is handled the same way: zero gives an empty box, and any other number
            // shows its digits until buttonNewLogon_Click clears them.
            if (Employee.LogOn == 0)
            {
                passwordLogOn.Password = "";
            }
            else
            {
                passwordLogOn.Password = Employee.LogOn.ToString();
            }
        }
    }
}
