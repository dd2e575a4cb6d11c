/*
 * Dialog for editing or creating a merchandise product, including the product's image.
 * Window_Loaded binds the window to Product, creates two background workers and starts the image
 * worker, which fetches the stored image into BinaryObject. OK validates the form, copies Product
 * into _product and runs the save worker, which calls UpdateProduct and leaves the result in res.
 * The completion handler runs on the UI thread: it takes the returned ProductId, uploads an image
 * picked before the product had an id, and closes with DialogResult true. Closing is refused while
 * either worker is busy.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System.ComponentModel;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Interaction logic for MerchandiseDetails.xaml
    /// </summary>
    public partial class MerchandiseDetails : Window
    {
        /// <summary>
        /// Dependency properties, so a value assigned from outside or replaced here is picked up by
        /// the XAML bindings.
        /// </summary>
        public static DependencyProperty AccountsProperty = DependencyProperty.Register("Accounts", typeof(_Account[]), typeof(MerchandiseDetails));
        public _Account[] Accounts
        {
            get { return (_Account[]) GetValue(AccountsProperty); }
            set {SetValue(AccountsProperty, value); }
        }

        public static DependencyProperty BinaryObjectProperty = DependencyProperty.Register("BinaryObject", typeof(_BinaryObject), typeof(MerchandiseDetails));
        public _BinaryObject BinaryObject
        {
            get { return (_BinaryObject)GetValue(BinaryObjectProperty); }
            set { SetValue(BinaryObjectProperty, value); }
        }

        public static DependencyProperty ProductProperty = DependencyProperty.Register("Product", typeof(_Products), typeof(MerchandiseDetails));
        public _Products Product
        {
            get { return (_Products) GetValue(ProductProperty); }
            set { SetValue(ProductProperty, value); }
        }

        /// <summary>
        /// The constructor sets this to Merchandise.
        /// </summary>
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumProductTypes pType;

        public static DependencyProperty VendorsProperty = DependencyProperty.Register("Vendors", typeof(_Entity[]), typeof(MerchandiseDetails));
        public _Entity[] Vendors
        {
            get { return (_Entity[])GetValue(VendorsProperty); }
            set { SetValue(VendorsProperty, value); }
        }

        public MerchandiseDetails()
        {
            InitializeComponent();
            pType = Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumProductTypes.Merchandise;
        }

        /// <summary>
        /// _binaryObject carries the fetched image from the image worker's thread to its completion
        /// handler.
        /// </summary>
        _BinaryObject _binaryObject;
        /// <summary>
        /// _product is the Product instance the workers read, captured on the UI thread.
        /// </summary>
        _Products _product;
        /// <summary>
        /// _imagePending is true while BinaryObject holds an image that has not yet been stored
        /// because the product has no id.
        /// </summary>
        bool _imagePending;

        /// <summary>
        /// Runs on a worker thread. A null Vendor is replaced with an empty _Entity before the
        /// product is sent. If the call throws, the error is logged and res is not assigned here.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (_product.Vendor == null)
                {
                    _product.Vendor = new _Entity();
                }
                res = App.estClient.UpdateProduct(_product, App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Called with true after buttonOK_Click called WaitCursorChange() before starting the
            // save.
            App.WaitCursorChange(true);
            if (res == null)
            {
                App.MessageBoxShow("Response product on add == null ");
                return;
            }
            if (res.Success)
            {
                // A newly created product gets its server id here, and the pending image upload
                // below uses that id.
                _product.ProductId = res.ProductId;
                // Only an image chosen while the product had no id is uploaded here. An existing
                // product's image was already stored in buttonSelectImage_Click.
                if (_imagePending && BinaryObject != null)
                {
                    try
                    {
                        BinaryObject.OwnerId = res.ProductId;
                        Response_BinaryObject resImage = App.estClient.UpdateBinaryObjectsFor(res.ProductId, new _BinaryObject[] { BinaryObject }, EnumBinaryObjectTypes.Images, App.RegistrationAuthorization);
                        if (!resImage.Success)
                        {
                            App.MessageBoxShow("Error updating image: " + resImage.ErrorDescription[0]);
                        }
                        else
                        {
                            _imagePending = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        App.LogError(ex);
                    }
                }
                // Product is reassigned before DialogResult is set, so the caller of ShowDialog
                // sees true together with the saved product. Close succeeds here because the
                // worker is no longer busy when its completion handler runs.
                Product = _product;
                this.DialogResult = true;
                this.Close();
            }
            else
            {
                App.MessageBoxShow("Error saving item. " + res.ErrorDescription[0]);
            }
        }

        BackgroundWorker _worker;
        BackgroundWorker _workerImage;

        Response_Product res;

        /// <summary>
        /// Only the first returned image object is kept. If there is none, or the call throws,
        /// _binaryObject stays null.
        /// </summary>
        private void _workerImage_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (_product != null)
                {
                    _BinaryObject[] bos = App.estClient.GetBinaryObjectsFor(_product.ProductId, Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumBinaryObjectTypes.Images, true, false, App.RegistrationAuthorization);
                    if (bos != null && bos.Length > 0)
                    {
                        _binaryObject = bos[0];
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread, where the dependency property may be set. The slot is then
        /// cleared for the next run.
        /// </summary>
        private void _workerImage_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BinaryObject = _binaryObject;
            _binaryObject = null;
        }

        /// <summary>
        /// Checks run in order: category, description, then account. The first failed check shows a
        /// message, focuses that field and returns without saving. An AccountId of 0 counts as no
        /// account chosen.
        /// </summary>
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            if (String.IsNullOrEmpty(textboxCategory.Text))
            {
                MessageBox.Show("The Category Is Required");
                textboxCategory.Focus();

                return;
            }
            if (String.IsNullOrEmpty(textboxDescription.Text))
            {
                MessageBox.Show("The Description Is Required");
                textboxDescription.Focus();

                return;
            }
            if (this.Product.AccountId == 0)
            {
                MessageBox.Show("The Account Is Required");
                comboAccounts.IsDropDownOpen = true;
                comboAccounts.Focus();

                return;
            }

            App.WaitCursorChange();
            // The worker thread reads this field, not the Product dependency property, which may
            // only be accessed on the UI thread.
            _product = Product;
            _worker.RunWorkerAsync();
        }

        /// <summary>
        /// A pending image was never uploaded, so it is only dropped locally. A stored image is
        /// deleted on the server, and BinaryObject is cleared only if the delete succeeds.
        /// </summary>
        private void buttonRemoveImage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (_imagePending)
                {
                    BinaryObject = null;
                    _imagePending = false;
                }
                else if (BinaryObject != null)
                {
                    Response_BinaryObject res = App.estClient.DeleteBinaryObject(BinaryObject, App.RegistrationAuthorization);

                    if (!res.Success)
                    {
                        App.MessageBoxShow("Error removing image: " + res.ErrorDescription[0]);
                    }
                    else
                    {
                        BinaryObject = null;
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void buttonSelectImage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // NewPhoto's image object is converted field by field. Each enum is mapped to the
                // service enum by member name through ToString and Enum.Parse. A name that does
                // not exist in the target enum throws, and the exception is logged by the catch
                // below.
                Velsatro.StorageCommander.StorageCommanderV5.NewPhoto np = new Velsatro.StorageCommander.StorageCommanderV5.NewPhoto();
                np.Owner = this;
                if (np.ShowDialog() == true)
                {
                    BinaryObject = new _BinaryObject
                    {
                        OwnerId = Product.ProductId,
                        Content = np.imageObject.Content,
                        Description = np.imageObject.Description,
                        DocumentType = (EnumDocumentTypes)Enum.Parse(typeof(EnumDocumentTypes), np.imageObject.DocumentType.ToString()),
                        ImageCategory = EnumImageCategoryType.Other,
                        ImageType = (EnumImageFormatTypes)Enum.Parse(typeof(EnumImageFormatTypes), np.imageObject.ImageType.ToString()),
                        ObjectType = (EnumBinaryObjectTypes)Enum.Parse(typeof(EnumBinaryObjectTypes), np.imageObject.ObjectType.ToString())
                    };
                    // An existing item stores the image under its ProductId right away, independent of
                    // saving the item; a new item stores it once the save returns its ProductId.
                    _imagePending = Product.ProductId.Equals(new _Products().ProductId);
                    if (!_imagePending)
                    {
                        Response_BinaryObject res = App.estClient.UpdateBinaryObjectsFor(Product.ProductId, new _BinaryObject[] { BinaryObject }, EnumBinaryObjectTypes.Images, App.RegistrationAuthorization);
                        if (!res.Success)
                        {
                            App.MessageBoxShow("Error updating image: " + res.ErrorDescription[0]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Accepts only accounts of type Income with a Credit normal balance. An item that is not
        /// an _Account is left with its default acceptance.
        /// </summary>
        private void CollectionViewSource_Filter_Income(object sender, FilterEventArgs e)
        {
            ESTServices._Account account = e.Item as ESTServices._Account;
            if (account != null)
            {
                if (account.Type == ESTServices.EnumAccountTypes.Income && account.NormalBalance == ESTServices.EnumNormalBalance.Credit)
                    e.Accepted = true;
                else
                    e.Accepted = false;
            }
        }

        /// <summary>
        /// If a worker is still busy, closing is cancelled, and its completion handler can still
        /// run against this window. Once both workers are idle, their handlers are unsubscribed and
        /// they are disposed. A cancelled close returns before the second worker is checked.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (_worker != null)
            {
                if (_worker.IsBusy)
                {
                    e.Cancel = true;
                    return;
                }
                _worker.DoWork -= _worker_DoWork;
                _worker.RunWorkerCompleted -= _worker_RunWorkerCompleted;
                _worker.Dispose();
                _worker = null;
            }

            if (_workerImage != null)
            {
                if (_workerImage.IsBusy)
                {
                    e.Cancel = true;
                    return;
                }
                _workerImage.DoWork -= _workerImage_DoWork;
                _workerImage.RunWorkerCompleted -= _workerImage_RunWorkerCompleted;
                _workerImage.Dispose();
                _workerImage = null;
            }
        }

        /// <summary>
        /// Owner must be set before the window is shown, because its icon is copied here. The
        /// workers exist only after Loaded, and the image fetch starts only when a Product was
        /// supplied.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.Icon = Owner.Icon;
            this.DataContext = Product;
            _product = Product;

            _worker = new BackgroundWorker();
            _worker.DoWork += _worker_DoWork;
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;

            _workerImage = new BackgroundWorker();
            _workerImage.DoWork += _workerImage_DoWork;
            _workerImage.RunWorkerCompleted += _workerImage_RunWorkerCompleted;

            if (_product != null)
            {
                _workerImage.RunWorkerAsync();
            }
        }
    }
}
