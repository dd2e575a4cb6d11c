/*
 * Creates or edits a tax record and saves it through App.estClient.UpdateTax. The caller may set
 * taxItem beforehand; once content is rendered, a missing one is created as a percent tax starting
 * today. That record becomes the DataContext, and then the account list is fetched. The two radio
 * handlers convert the bound amount between percent and fixed form, with amountIsPercent holding
 * the current mode. OK checks account, amount and name in that order, and closes only when the
 * service reports success.
 */
using System;
using System.ComponentModel;
using Velsatro.Registration;
using System.Windows;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Interaction logic for TaxDetails.xaml
    /// </summary>
    public partial class TaxDetails : Window
    {
        #region Fields (2)

        public static DependencyProperty AccountsProperty =
                DependencyProperty.Register("Accounts", typeof(ESTServices._Account[]), typeof(TaxDetails));

        /// <summary>
        /// Null means a new tax; Window_ContentRendered creates it, so it stays null until the
        /// content has rendered.
        /// </summary>
        public ESTServices._Tax taxItem;

        /// <summary>
        /// Holds the mode the amount is in, so a second click on the same radio button does not
        /// scale the amount again; it is set from taxItem.IsPercent on render.
        /// </summary>
        private bool amountIsPercent = true;
        #endregion

        #region Constructors (1)

        public TaxDetails()
        {
            InitializeComponent();
            taxItem = null;
        }
        #endregion

        #region Properties (1)

        public ESTServices._Account[] Accounts
        {
            get { return (ESTServices._Account[])GetValue(AccountsProperty); }
            set { SetValue(AccountsProperty, value); }
        }

        #endregion

        #region Methods (7)
        // Private Methods (7) 

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (comboAccounts.SelectedItem == null)
                {
                    MessageBox.Show("Please select an account.");
                    comboAccounts.Focus();
                    comboAccounts.IsDropDownOpen = true;
                    return;
                }

                // Only zero is rejected; a negative amount passes this check.
                if (doubleAmount.Value == 0)
                {
                    MessageBox.Show("Amount is required.");
                    doubleAmount.Focus();
                    return;
                }

                if (string.IsNullOrEmpty(textboxName.Text))
                {
                    MessageBox.Show("Tax Name is required.");
                    textboxName.Focus();
                    return;
                }

                // What is bound on taxItem (name, amount, IsPercent, account) is what gets sent;
                // the Round checkbox has no member in the tax contract.
                ESTServices.Response_Tax response = App.estClient.UpdateTax(taxItem,
                                                                            App.RegistrationAuthorization);

                if (! response.Success)
                {
                    // Only the first error description is shown, and the dialog stays open for
                    // correction.
                    App.MessageBoxShow(response.ErrorDescription[0]);
                    return;
                }

                this.DialogResult = true;
                this.Close();
            }
            catch (Exception ex)
            {
                // Any exception is logged, and the dialog stays open without a result.
                App.LogError(ex);
            }
        }

        private void CollectionViewSource_Filter_Income(object sender, System.Windows.Data.FilterEventArgs e)
        {
            // Items that are not _Account keep the default Accepted value of the event arguments.
            Velsatro.StorageCommander.ConfigurationManager.ESTServices._Account item = e.Item as Velsatro.StorageCommander.ConfigurationManager.ESTServices._Account;
            if (item!= null)
            {
                // Only income accounts with a credit normal balance are offered.
                if (item.Type == ESTServices.EnumAccountTypes.Income &&
                        item.NormalBalance == ESTServices.EnumNormalBalance.Credit)
                {
                    e.Accepted = true;
                }
                else
                {
                    e.Accepted = false;
                }
            }
        }

        private void radioFixed_Click(object sender, RoutedEventArgs e)
        {
            // Switching to fixed scales the value up by 100: 0.05 becomes 5. Repeated clicks on
            // the same button leave the value as it is.
            if (amountIsPercent && taxItem.Amount != 0)
            {
                taxItem.Amount = taxItem.Amount * 100;
            }
            amountIsPercent = false;
        }

        private void radioPercent_Click(object sender, RoutedEventArgs e)
        {
            // This is the reverse of the fixed conversion: 5 becomes 0.05, and a zero amount is
            // left alone in either direction.
            if (!amountIsPercent && taxItem.Amount != 0)
            {
                taxItem.Amount = taxItem.Amount / 100;
            }
            amountIsPercent = true;

        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.comboAccounts.DataContext = null;
            this.DataContext = null;
        }

        private void Window_ContentRendered(object sender, EventArgs e)
        {
            try 
            {
                if( taxItem == null )
                {
                    taxItem = new ESTServices._Tax();
                    taxItem.IsPercent = true;
                    taxItem.ActiveStart = DateTime.Today;
                }
                // Because the mode is taken from the record, an existing fixed tax starts in fixed
                // mode, so the first click on Percent divides its amount by 100.
                amountIsPercent = taxItem.IsPercent;

                this.DataContext = taxItem;
                
                // Accounts are loaded after the DataContext is set; if this call throws, the tax
                // is still bound but the account combo is left empty.
                this.Accounts = App.estClient.GetAccounts(0, 
                                                            true, 
                                                            false, 
                                                            App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Owner must be set before showing; a null Owner throws here.
            this.Icon = this.Owner.Icon;
        }
        #endregion
    }
}
