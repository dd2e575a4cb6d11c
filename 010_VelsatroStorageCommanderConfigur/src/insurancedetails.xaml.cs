/*
 * Edits a single insurance product in a dialog, binding the form to the product object the caller
 * supplies, with accounts and vendors supplied through dependency properties. OK validates the
 * description, account, amount and vendor in that order and saves the product through the service
 * client. On success it stores the returned ProductId and closes with a true result, and the
 * caller then adds or keeps the product.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Velsatro.StorageCommander.ConfigurationManager {
    /// <summary>
    /// Interaction logic for InsuranceDetails.xaml
    /// </summary>
    public partial class InsuranceDetails : Window {
        #region Fields: (3)

        /// <summary>
        /// Accounts offered for the product; the caller passes the array it loaded.
        /// </summary>
        public static DependencyProperty AccountsProperty = DependencyProperty.Register("Accounts", typeof(ESTServices._Account[]), typeof(InsuranceDetails));
        /// <summary>
        /// Must be set before the window loads, because it becomes the DataContext and the form
        /// edits this object directly.
        /// </summary>
        public ESTServices._Products product;
        public static DependencyProperty VendorsProperty = DependencyProperty.Register("Vendors", typeof(ESTServices._Entity[]), typeof(InsuranceDetails));

        #endregion Fields

        #region Constructors: (1)

        public InsuranceDetails() {
            this.InitializeComponent();
        }

        #endregion Constructors

        #region Properties: (2)

        public ESTServices._Account[] Accounts {
            get {
                return (ESTServices._Account[])this.GetValue(AccountsProperty);
            }
            set {
                this.SetValue(AccountsProperty, value);
            }
        }

        public ESTServices._Entity[] Vendors {
            get {
                return (ESTServices._Entity[])this.GetValue(VendorsProperty);
            }
            set {
                this.SetValue(VendorsProperty, value);
            }
        }

        #endregion Properties

        #region Methods: (4)

        // Private Methods: (4)

        private void buttonOK_Click(object sender, RoutedEventArgs e) {
            // Stops at the first failing check and focuses that field. An AccountId of 0 counts as
            // no account, and only an Amount of exactly 0 is rejected.
            if (this.product.Description.Trim().Length == 0) {
                MessageBox.Show("A description is required.");
                this.textboxDescription.Focus();
            } else if (this.product.AccountId == 0) {
                MessageBox.Show("The Account Is Required");
                this.comboAccounts.IsDropDownOpen = true;
                this.comboAccounts.Focus();
            } else if (this.product.Amount == 0) {
                MessageBox.Show("The amount is required.");
                this.doubleAmount.Focus();
            } else if (this.comboVender.SelectedItem == null) {
                MessageBox.Show("An insurance company/vendor is required.");
                this.comboVender.IsDropDownOpen = true;
                this.comboVender.Focus();
            } else {
                // The vendor is copied from the combo onto the product just before saving.
                this.product.Vendor = (ESTServices._Entity)this.comboVender.SelectedItem;

                ESTServices.Response_Product response = App.estClient.UpdateProduct(this.product, App.RegistrationAuthorization);
                if (response.Success) {
                    if (this.comboVender.SelectedItem != null) {
                        // For a new product, whose ProductId starts as Guid.Empty, this stores the
                        // id the service assigned, so the caller's list holds the saved identity.
                        this.product.ProductId = response.ProductId;
                    }
                    this.DialogResult = true;
                    this.Close();
                } else {
                    App.MessageBoxShow(response.ErrorDescription[0]);
                }
            }
        }

        private void CollectionViewSource_Filter_Income(object sender, FilterEventArgs e) {
            // Accepts only Income accounts with a credit normal balance. Items that are not
            // accounts leave e.Accepted unchanged.
            ESTServices._Account account = e.Item as ESTServices._Account;
            if (account != null) {
                if (account.Type == ESTServices.EnumAccountTypes.Income && account.NormalBalance == ESTServices.EnumNormalBalance.Credit) {
                    e.Accepted = true;
                }
                else {
                    e.Accepted = false;
                }
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e) {
            // Clearing the DataContext detaches the form's bindings from the caller's product
            // object.
            this.DataContext = null;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e) {
            // Owner must be set before showing; the product is bound only once the window has
            // loaded.
            this.Icon = Owner.Icon;
            this.DataContext = product;
        }

        #endregion Methods
    }
}
