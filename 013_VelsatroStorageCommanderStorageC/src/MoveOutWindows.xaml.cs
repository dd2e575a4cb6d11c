/*
 * Two move-out dialogs let the user choose what happens to a contract's remaining balance or
 * credit: transfer it to another contract, hold it on account, or, in the refund dialog, refund it
 * by a payment method the location enables. The caller sets CurrentContractID,
 * CurrentContractEntityID and ContractListItems (and Location for the refund dialog) before
 * showing the window. The FilterEventArgs handlers decide which contracts are accepted, and
 * Window_Loaded hides options based on application settings and on how many contracts the combo
 * holds. buttonOK_Click validates the choice, stores TransferToContractID when transferring, and
 * closes with DialogResult true.
 */
using System;
using System.Windows;
using Velsatro.StorageCommander.StorageCommanderV5;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
	/// <summary>
	/// Interaction logic for MoveOutBalanceDueOptions.xaml
	/// </summary>
	public partial class MoveOutBalanceDueOptions : Window
	{
		#region Public Members
		/// <summary>
		/// Set by the caller; the filter rejects the contract with this ID, so credit cannot be
		/// transferred to the contract being moved out.
		/// </summary>
		public Guid CurrentContractID;
		/// <summary>
		/// Result for the caller, written by buttonOK_Click only when transfer is checked and a
		/// contract is selected; otherwise it keeps its default Guid.Empty or whatever the caller
		/// set.
		/// </summary>
		public Guid TransferToContractID;
		/// <summary>
		/// When transfers to any unit are not allowed, only active contracts whose EntityId equals
		/// this value pass the filter.
		/// </summary>
		public Guid CurrentContractEntityID;
        ApplicationInsightWindow aiw;
        #endregion
        #region - Dependency Properties -
		/// <summary>
		/// A dependency property, so XAML can bind to the contract array the caller supplies.
		/// </summary>
		public static DependencyProperty ContractListItemsProperty =
			DependencyProperty.Register("ContractListItems", typeof(ESTServices._ContractListItem[]), typeof(MoveOutBalanceDueOptions));

		public ESTServices._ContractListItem[] ContractListItems
		{
			get { return (ESTServices._ContractListItem[])this.GetValue(ContractListItemsProperty); }
			set { this.SetValue(ContractListItemsProperty, value); }
		}
		#endregion

		#region Constructor
		public MoveOutBalanceDueOptions()
		{
			InitializeComponent();
            // Only buttonOK_Click calls PostPageView on aiw, so a close by any other route posts
            // nothing.
            aiw = new ApplicationInsightWindow("MoveOut Balance Due");
        }
		#endregion

		#region Events
		private void buttonOK_Click(object sender, RoutedEventArgs e)
		{
			// IsChecked is bool?, so comparing with true treats null as unchecked.
			if (radioTransfer.IsChecked == true)
			{
				if (comboContracts.SelectedItem == null)
				{
					// With no target selected the dialog stays open: the drop-down is opened and
					// focused so the user can pick one, and DialogResult is left unset.
					App.MessageBoxShow("Please select a contract to transfer the credit to.");
					comboContracts.IsDropDownOpen = true;
					comboContracts.Focus();
					return;
				}
				else
				{
					TransferToContractID = ((ESTServices._ContractListItem)comboContracts.SelectedItem).ContractId;
				}
			}
            aiw.PostPageView();
            DialogResult = true;
			Close();
		}

		// We filter the active contracts to the one the same as the current inherited entity from the parent window
		private void FilterCurrentContract(object sender, System.Windows.Data.FilterEventArgs e)
		{
			// Decision order: the current contract is rejected first and inactive contracts next.
			// An active contract with the any-unit setting true leaves e.Accepted untouched, and
			// FilterEventArgs.Accepted defaults to true, so that contract is shown.
			ESTServices._ContractListItem oLicensee = e.Item as ESTServices._ContractListItem;
			// Do not display current contract
			if (oLicensee.ContractId == CurrentContractID)
			{
				e.Accepted = false;
				return;
			}

			// If the contract is active
			if (oLicensee.Active == true)
			{
				// if it doesn't allow transfers to any unit
				if (Velsatro.StorageCommander.StorageCommanderV5.Properties.Settings.Default.MoveOutBalanceAllowTransferToAnyUnit == false)
				{
					// Allow all active contracts that are tied to the same inherited entity as the current contract
					if (oLicensee.EntityId == CurrentContractEntityID)
					{
						// Example: the current entity is E1. An active contract of E1 is shown,
						// and an active contract of E2 is hidden.
						e.Accepted = true;
						return;
					}
					else
					{
						e.Accepted = false;
						return;
					}
				}
			}
			else
			{
				// Inactive contracts are hidden whatever the setting is.
				e.Accepted = false;
			}
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// With transfers restricted and an empty contract combo there is nothing to transfer
			// to, so the transfer option and its group are hidden and the radio is disabled so it
			// cannot be checked.
			if (Properties.Settings.Default.MoveOutBalanceAllowTransferToAnyUnit == false && this.comboContracts.Items.Count == 0)
			{
				radioTransfer.Visibility = System.Windows.Visibility.Hidden;
				comboContracts.Visibility = System.Windows.Visibility.Hidden;
				groupBoxSelectContract.Visibility = System.Windows.Visibility.Hidden;
				radioTransfer.IsEnabled = false;
			}

			// When at least one other contract is listed and the setting forbids holding on
			// account, the hold option is hidden and disabled.
			if (comboContracts.Items.Count > 0 && Properties.Settings.Default.MoveOutBalanceAllowHoldOnAccountIfCustomerHasOtherUnits == false)
			{
				radioHoldOnAccount.Visibility = System.Windows.Visibility.Hidden;
                radioHoldOnAccount.IsEnabled = false;
			}
		}
    #endregion

    }

    /// <summary>
    /// Interaction logic for MoveoutRefundOptions.xaml
    /// </summary>
    public partial class MoveoutRefundOptions : Window
    {
        #region Public Members
        public Guid CurrentContractID;
        public Guid TransferToContractID;
        public Guid CurrentContractEntityID;
        ApplicationInsightWindow aiw;
        #endregion

        #region - Dependency Properties -
        public static DependencyProperty ContractListItemsProperty =
            DependencyProperty.Register("ContractListItems", typeof(ESTServices._ContractListItem[]), typeof(MoveoutRefundOptions));

        public ESTServices._ContractListItem[] ContractListItems
        {
            get { return (ESTServices._ContractListItem[])this.GetValue(ContractListItemsProperty); }
            set { this.SetValue(ContractListItemsProperty, value); }
        }

        /// <summary>
        /// Location supplies the Enable* flags that decide which refund methods are shown and
        /// whether one must be chosen. Window_Loaded and buttonOK_Click read it directly, so it
        /// must be set before the window loads.
        /// </summary>
        public static DependencyProperty LocationProperty =
            DependencyProperty.Register("Location", typeof(ESTServices._Location), typeof(MoveoutRefundOptions));

        public ESTServices._Location Location
        {
            get { return (ESTServices._Location)this.GetValue(LocationProperty); }
            set { this.SetValue(LocationProperty, value); }
        }
        #endregion

        #region Constructor
        public MoveoutRefundOptions()
        {
            InitializeComponent();
            CurrentContractID = Guid.Empty;
            TransferToContractID = Guid.Empty;
            // No contract is preselected, so checking transfer without picking a contract is
            // caught by buttonOK_Click.
            comboContracts.SelectedIndex = -1;          
            aiw = new ApplicationInsightWindow("MoveOut Refund");


        }
        #endregion

        #region Events
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            if (radioTransfer.IsChecked == true)
            {
                if (comboContracts.SelectedItem == null)
                {
                    App.MessageBoxShow("Please select a contract to transfer the credit to.");
                    comboContracts.IsDropDownOpen = true;
                    comboContracts.Focus();
                    return;
                }
                else
                {
                    TransferToContractID = ((ESTServices._ContractListItem)comboContracts.SelectedItem).ContractId;
                }
            }
            else if (radioRefund.IsChecked == true)
            {
                // A refund method is required only if the location enables at least one. If it
                // enables none, Window_Loaded hides the method group and OK is accepted with no
                // method.
                if ((Location.EnableChecks || Location.EnableCash || Location.EnableCreditCards || Location.EnableDebitCards))
                {
                    if ((radioCash.IsChecked == false) && (radioCheck.IsChecked == false) && (radioCreditCard.IsChecked == false) && (radioDebitCard.IsChecked == false))
                    {
                        App.MessageBoxShow("Please select a payment method for the refund.");
                        radioCash.Focus();
                        return;
                    }
                }
            }

            aiw.PostPageView();
            DialogResult = true;
            Close();
        }

        // We filter the active contracts to the one the same as the current inherited entity from the parent window
        private void FilterCurrentContract(object sender, System.Windows.Data.FilterEventArgs e)
        {
            // Unlike the balance-due dialog there is no Active check here. With the any-unit
            // setting true, every contract other than the current one keeps the default Accepted
            // value of true.
            ESTServices._ContractListItem oLicensee = e.Item as ESTServices._ContractListItem;
            // Do not display current contract
            if (oLicensee.ContractId == CurrentContractID)
            {
                e.Accepted = false;
            }
            else
            {
                // if it doesn't allow transfers to any unit
                if (Velsatro.StorageCommander.StorageCommanderV5.Properties.Settings.Default.MoveOutBalanceAllowTransferToAnyUnit == false)
                {
                    // Allow all contracts that are tied to the same inherited entity as the current contract
                    if (oLicensee.EntityId == CurrentContractEntityID)
                    {
                        e.Accepted = true;
                    }
                    else
                    {
                        e.Accepted = false;
                    }
                }
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (Properties.Settings.Default.MoveOutBalanceAllowTransferToAnyUnit == false && this.comboContracts.Items.Count == 0)
            {
                radioTransfer.Visibility = System.Windows.Visibility.Hidden;
                comboContracts.Visibility = System.Windows.Visibility.Hidden;
                groupBoxSelectContract.Visibility = System.Windows.Visibility.Hidden;
                radioTransfer.IsEnabled = false;
            }

            if (comboContracts.Items.Count > 0 && Properties.Settings.Default.MoveOutBalanceAllowHoldOnAccountIfCustomerHasOtherUnits == false)
			{
				radioHoldOnAccount.Visibility = System.Windows.Visibility.Hidden;
                radioHoldOnAccount.IsEnabled = false;
			}

			// With no method enabled the whole group is hidden, and the return skips the
			// per-method hiding below.
			if (!(Location.EnableChecks || Location.EnableCash || Location.EnableCreditCards || Location.EnableDebitCards))
            {
                groupRefundMethod.Visibility = System.Windows.Visibility.Hidden;
                return;
            }

            // Each disabled method's radio is hidden separately. For example, enabling only cash
            // and checks hides the debit and credit card radios.
            if (!Location.EnableDebitCards)
            {
                radioDebitCard.Visibility = System.Windows.Visibility.Hidden;
            }

            if (!Location.EnableCreditCards)
            {
                radioCreditCard.Visibility = System.Windows.Visibility.Hidden;
            }

            if (!Location.EnableCash)
            {
                radioCash.Visibility = System.Windows.Visibility.Hidden;
            }

            if (!Location.EnableChecks)
            {
                radioCheck.Visibility = System.Windows.Visibility.Hidden;
                // The check radio is also cleared, so a hidden check option is not left selected.
                radioCheck.IsChecked = false;
            }

        }

    #endregion

    }
}
