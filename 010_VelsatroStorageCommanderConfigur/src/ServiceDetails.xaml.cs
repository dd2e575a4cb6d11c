/*
 * Edits a service product and saves it through the service on a background thread. The caller sets
 * Product, and Window_Loaded makes it the DataContext and creates a worker without starting it. OK
 * validates category, description and account, copies Product into _product and starts the worker,
 * which calls UpdateProduct and stores the response in res. The completion handler writes the
 * returned ProductId back and closes with DialogResult true, or shows the first error and leaves
 * the dialog open.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Velsatro.StorageCommander.ConfigurationManager {

    public partial class ServiceDetails : Window {

        public static DependencyProperty AccountsProperty =
            DependencyProperty.Register("Accounts", typeof(ESTServices._Account[]), typeof(ServiceDetails));
        public ESTServices._Account[] Accounts {
            get { return (ESTServices._Account[])GetValue(AccountsProperty); }
            set { SetValue(AccountsProperty, value); }
        }

        public static DependencyProperty ProductProperty =
            DependencyProperty.Register("Product", typeof(ESTServices._Products), typeof(ServiceDetails));
        public ESTServices._Products Product {
            get { return (ESTServices._Products)GetValue(ProductProperty); }
            set { SetValue(ProductProperty, value); }
        }

        public static DependencyProperty VendorsProperty =
            DependencyProperty.Register("Vendors", typeof(ESTServices._Entity[]), typeof(ServiceDetails));
        public ESTServices._Entity[] Vendors {
            get { return (ESTServices._Entity[])GetValue(VendorsProperty); }
            set { SetValue(VendorsProperty, value); }
        }

        public ESTServices.EnumProductTypes pType;
        private ESTServices._Products _product;
        private BackgroundWorker _worker;
        /// <summary>
        /// Response written by the worker and read by the completion handler. It stays null when
        /// UpdateProduct threw, because that exception is only logged.
        /// </summary>
        private ESTServices.Response_Product res;



        public ServiceDetails() {
            InitializeComponent();
            this.pType = ESTServices.EnumProductTypes.Service;
        }

        /// <summary>
        /// Supplies an empty vendor entity when none was chosen, so the request always carries a
        /// Vendor object.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e) {
            try {
                if (_product.Vendor == null)
                    _product.Vendor = new ESTServices._Entity();
                res = App.estClient.UpdateProduct(_product, App.RegistrationAuthorization);

            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Restores the cursor first so it is reset on every path, including the early return.
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            App.WaitCursorChange(true);
            if (res == null) {
                App.MessageBoxShow("Response product on add == null ");
                return;
            }
            if (res.Success) {
                _product.ProductId = res.ProductId;
                this.Product = _product;
                this.DialogResult = true;
                this.Close();
            } else {
                App.MessageBoxShow(res.ErrorDescription[0]);

            }
        }

        /// <summary>
        /// IsNullOrEmpty lets a whitespace-only category or description through. An AccountId of 0
        /// counts as no account chosen, and the account drop-down is opened to prompt for one.
        /// </summary>
        private void buttonOK_Click(object sender, RoutedEventArgs e) {

            if (string.IsNullOrEmpty(this.textboxCategory.Text)) {
                MessageBox.Show("The Category Is Required");
                this.textboxCategory.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.textboxDescription.Text)) {
                MessageBox.Show("The Description Is Required");
                this.textboxDescription.Focus();
                return;
            }
            if (this.Product.AccountId == 0) {
                MessageBox.Show("The Account Is Required");
                comboAccounts.IsDropDownOpen = true;
                comboAccounts.Focus();
                return;
            }
            App.WaitCursorChange();
            this._product = this.Product;
            _worker.RunWorkerAsync();
        }

        /// <summary>
        /// Keeps only income accounts whose normal balance is credit; for example, an income
        /// account with a debit balance is hidden. Items that are not accounts leave e.Accepted
        /// unchanged.
        /// </summary>
        private void CollectionViewSource_Filter_Income(object sender, FilterEventArgs e) {
            var account = e.Item as ESTServices._Account;
            if (account != null) {
                if (account.Type == ESTServices.EnumAccountTypes.Income && account.NormalBalance == ESTServices.EnumNormalBalance.Credit) {
                    e.Accepted = true;
                } else {
                    e.Accepted = false;
                }
            }
        }

        /// <summary>
        /// Cancels closing while the save runs, so the completion handler cannot act on a closed
        /// window.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e) {
            if (this._worker != null) {
                if (this._worker.IsBusy) {
                    e.Cancel = true;
                    return;
                } else {
                    this._worker.DoWork -= new DoWorkEventHandler(this._worker_DoWork);
                    this._worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this._worker_RunWorkerCompleted);
                    this._worker.Dispose();
                    this._worker = null;
                }
            }
        }

        /// <summary>
        /// Product must be set before the window is shown, because it becomes the DataContext here
        /// and OK reads its AccountId.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e) {
            this.Icon = this.Owner.Icon;
            this.DataContext = Product;

            this._worker = new BackgroundWorker();
            this._worker.DoWork += new DoWorkEventHandler(this._worker_DoWork);
            this._worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this._worker_RunWorkerCompleted);
        }

    }

}
