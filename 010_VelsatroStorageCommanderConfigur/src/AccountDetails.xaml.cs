/*
 * Edits one account in a dialog window. The caller supplies the account being edited, the full
 * list of existing accounts and whether the account is new, all as dependency properties the
 * markup can bind to. Changing the account type or normal balance calls UpdateAccountOptions,
 * which shows or collapses the related-account rows and refreshes five filtered views whose filter
 * handlers pick candidate accounts from the current type and balance. The OK handler checks the
 * id, its uniqueness and the description in that order, and only then closes with a true dialog
 * result. The owner's icon is copied on load, so an owner must be set before the window is shown.
 */
using System;
using System.Windows;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System.Windows.Data;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    public partial class AccountDetails : Window
    {
        /// <summary>
        /// The account being edited. The filters and UpdateAccountOptions read its Type and
        /// NormalBalance each time they run, so they reflect whatever the bound controls have
        /// written into it.
        /// </summary>
        public _Account Account
        {
            get { return (_Account)GetValue(AccountProperty); }
            set { SetValue(AccountProperty, value); }
        }
        /// <summary>
        /// Registered under the name "Account" with no default metadata, so the value is null until
        /// a caller assigns one. UpdateAccountOptions tolerates null, but the OK and filter
        /// handlers dereference it.
        /// </summary>
        public static DependencyProperty AccountProperty = DependencyProperty.Register("Account", typeof(_Account), typeof(AccountDetails));

        /// <summary>
        /// Every existing account, read only by the duplicate-id check. It must be non-null
        /// whenever IsNewAccount is true, since Array.Exists throws on a null array.
        /// </summary>
        public _Account[] Accounts
        {
            get { return (_Account[])GetValue(AccountsProperty); }
            set { SetValue(AccountsProperty, value); }
        }
        public static DependencyProperty AccountsProperty = DependencyProperty.Register("Accounts", typeof(_Account[]), typeof(AccountDetails));

        /// <summary>
        /// Controls whether OK rejects an id already present in Accounts. An existing account being
        /// edited keeps its own id, which would always match itself, so the check applies only to
        /// new accounts.
        /// </summary>
        public bool IsNewAccount
        {
            get { return (bool)GetValue(IsNewAccountProperty); }
            set { SetValue(IsNewAccountProperty, value); }
        }

        public static DependencyProperty IsNewAccountProperty = DependencyProperty.Register("IsNewAccount", typeof(bool), typeof(AccountDetails));

        public AccountDetails()
        {
            // Assigned before InitializeComponent so anything built from the markup sees false; a
            // caller creating an account sets it to true afterwards.
            IsNewAccount = false;
            InitializeComponent();
        }

        /// <summary>
        /// The checks run in a fixed order, and the first failure shows a message, moves focus to
        /// the offending text box and returns, leaving the dialog open. Example: with Accounts
        /// holding ids 100 and 200, a new account with id 200 fails the second check, while editing
        /// account 200 with IsNewAccount false passes it.
        /// </summary>
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            // An id of zero is treated as not entered.
            if (Account.AccountId == 0)
            {
                MessageBox.Show("Please enter an account id.");
                textboxAccount.Focus();
                return;
            }
            else if (IsNewAccount && Array.Exists(Accounts, delegate(_Account a) { return a.AccountId == Account.AccountId; }))
            {
                MessageBox.Show("The account id already exists.");
                textboxAccount.Focus();
                return;
            }
            else if (String.IsNullOrEmpty(Account.Description))
            {
                MessageBox.Show("Please enter a description for the account.");
                textboxDescription.Focus();
                return;
            }
            else
            {
                // Setting DialogResult requires the window to have been opened with ShowDialog;
                // WPF throws InvalidOperationException otherwise. The caller reads true as
                // acceptance of the edited Account.
                DialogResult = true;
                Close();
            }

        }

        /// <summary>
        /// Bad-debt candidates: when the edited account is Income or Deposit, only Expense accounts
        /// pass; for any other type nothing passes. This matches UpdateAccountOptions showing the
        /// bad-debt row only for Deposit and credit-balance Income.
        /// </summary>
        private void CollectionViewSource_Filter_BadDebt(object sender, FilterEventArgs e)
        {
            _Account a = e.Item as _Account;
            if (a != null)
            {
                // by default, we do not accept the item that is being filtered,
                // unless it meets certain criteria
                e.Accepted = false;

                switch (Account.Type)
                {
                    case EnumAccountTypes.Income:
                    case EnumAccountTypes.Deposit:
                        // only accept if they are expenses
                        if (a.Type == EnumAccountTypes.Expense)
                            e.Accepted = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Contra candidates exist only when the edited account is Income, and they are other
        /// Income accounts with a debit normal balance. The edited account's own balance is not
        /// checked here; the contra row is visible only for credit-balance Income.
        /// </summary>
        private void CollectionViewSource_Filter_Contra(object sender, FilterEventArgs e)
        {
            _Account a = e.Item as _Account;
            if (a != null)
            {
                // by default, we do not accept the item that is being filtered,
                // unless it meets certain criteria
                e.Accepted = false;

                switch (Account.Type)
                {
                    case EnumAccountTypes.Income:
                        // only accept if they are income with a debit balance...
                        if (a.Type == EnumAccountTypes.Income && a.NormalBalance == EnumNormalBalance.Debit)
                            e.Accepted = true;
                        break;
                }
            }
        }
        /// <summary>
        /// Offset candidates depend on the edited account's type, and for Income also on its normal
        /// balance. Credit Income takes Receivable, debit Income takes Liability, Expense and
        /// Deposit take Receivable, and Receivable and Liability take Bank. A Bank account matches
        /// no case, so every item stays rejected, and its offset row is collapsed anyway. Example:
        /// switching an Income account from Credit to Debit moves its choices from Receivable to
        /// Liability accounts once the view is refreshed.
        /// </summary>
        private void CollectionViewSource_Filter_Offset(object sender, FilterEventArgs e)
        {
            _Account a = e.Item as _Account;
            if (a != null)
            {
                // by default, we do not accept the item that is being filtered,
                // unless it meets certain criteria
                e.Accepted = false;

                switch (Account.Type)
                {
                    // income is based on debits and credits
                    case EnumAccountTypes.Income:
                        // Because this branch reads NormalBalance, the normal-balance combo must
                        // also trigger a refresh of this view.
                        if (Account.NormalBalance == EnumNormalBalance.Credit)
                        {
                            // needs to be a receivable account
                            if (a.Type == EnumAccountTypes.Receivable)
                                e.Accepted = true;
                        }
                        else
                        {
                            if (a.Type == EnumAccountTypes.Liability)
                                e.Accepted = true;
                        }
                        break;
                    // expenses and deposits must have a receivable account
                    case EnumAccountTypes.Expense:
                    case EnumAccountTypes.Deposit:
                        if (a.Type == EnumAccountTypes.Receivable)
                            e.Accepted = true;
                        break;
                    // receivables must have a bank account
                    case EnumAccountTypes.Receivable:
                        if (a.Type == EnumAccountTypes.Bank)
                            e.Accepted = true;
                        break;
                    case EnumAccountTypes.Liability:
                        if (a.Type == EnumAccountTypes.Bank)
                            e.Accepted = true;


                        break;
                }

            }
        }

        /// <summary>
        /// Prepay candidates are Liability accounts, offered only when the edited account is
        /// Income. The normal balance is not checked here, although the prepay row is shown only
        /// for credit-balance Income.
        /// </summary>
        private void CollectionViewSource_Filter_Prepay(object sender, FilterEventArgs e)
        {
            _Account a = e.Item as _Account;
            if (a != null)
            {
                // by default, we do not accept the item that is being filtered,
                // unless it meets certain criteria
                e.Accepted = false;

                // only apply to income
                if (Account.Type == EnumAccountTypes.Income)
                {
                    // if the new account is a liability... then its eligible
                    if (a.Type == EnumAccountTypes.Liability)
                        e.Accepted = true;

                }
            }
        }

        /// <summary>
        /// Refund choices are debit-balance Income accounts, offered for Bank, Expense, Deposit and Income.
        /// A Liability account shows the refund row, yet this filter gives it no choices.
        /// </summary>
        private void CollectionViewSource_Filter_Refund(object sender, FilterEventArgs e)
        {
            _Account a = e.Item as _Account;
            if (a != null)
            {
                // by default, we do not accept the item that is being filtered,
                // unless it meets certain criteria
                e.Accepted = false;

                // Bank is accepted here even though UpdateAccountOptions collapses the refund row
                // for Bank, so those choices are computed but not displayed.
                switch (Account.Type)
                {
                    case EnumAccountTypes.Bank:
                    case EnumAccountTypes.Expense:
                    case EnumAccountTypes.Deposit:
                    case EnumAccountTypes.Income:
                        // only accept if they are income with a debit balance...
                        if (a.Type == EnumAccountTypes.Income && a.NormalBalance == EnumNormalBalance.Debit)
                            e.Accepted = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Both selection handlers funnel into UpdateAccountOptions. The type decides every row,
        /// and the normal balance changes the Income rows and the offset filter.
        /// </summary>
        private void comboAccountType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateAccountOptions();
        }

        private void comboNormalBalance_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateAccountOptions();
        }

        /// <summary>
        /// Sets the visibility of five label and combo pairs (bad debt, refund, contra, offset,
        /// prepay) from the account type, then refreshes the five views. The type determines which
        /// rows are visible: Bank shows none; Deposit shows bad debt, refund and offset; Expense
        /// shows offset; Income shows offset, plus prepay, contra, bad debt and refund when its
        /// balance is Credit; Liability shows offset and refund; Receivable shows offset.
        /// </summary>
        private void UpdateAccountOptions()
        {
            // update the visibilities of the options
            if (Account != null)
            {
                // A type with no case here leaves all visibilities as they were before the call.
                switch (Account.Type)
                {
                    // Bank collapses every row, both labels and combos.
                    case EnumAccountTypes.Bank:
                        comboBadDebtAccount.Visibility = Visibility.Collapsed;
                        comboRefundAccount.Visibility = Visibility.Collapsed;
                        comboContraAccount.Visibility = Visibility.Collapsed;
                        comboAccountOffset.Visibility = Visibility.Collapsed;
                        comboPrepayAccount.Visibility = Visibility.Collapsed;
                        labelPrepay.Visibility = Visibility.Collapsed;
                        labelOffset.Visibility = Visibility.Collapsed;
                        labelContra.Visibility = Visibility.Collapsed;
                        labelBadDebt.Visibility = Visibility.Collapsed;
                        labelRefund.Visibility = Visibility.Collapsed;
                        break;
                    // Deposit lists Expense accounts for bad debt, debit-balance Income for refund
                    // and Receivable for offset, according to the filters.
                    case EnumAccountTypes.Deposit:
                        comboBadDebtAccount.Visibility = System.Windows.Visibility.Visible;
                        comboRefundAccount.Visibility = Visibility.Visible;
                        comboContraAccount.Visibility = Visibility.Collapsed;
                        comboAccountOffset.Visibility = Visibility.Visible;
                        comboPrepayAccount.Visibility = Visibility.Collapsed;
                        labelPrepay.Visibility = Visibility.Collapsed;
                        labelOffset.Visibility = Visibility.Visible;
                        labelContra.Visibility = Visibility.Collapsed;
                        labelBadDebt.Visibility = Visibility.Visible;
                        labelRefund.Visibility = Visibility.Visible;
                        break;

                    case EnumAccountTypes.Expense:
                        comboBadDebtAccount.Visibility = System.Windows.Visibility.Collapsed;
                        comboRefundAccount.Visibility = Visibility.Collapsed;
                        comboContraAccount.Visibility = Visibility.Collapsed;
                        comboAccountOffset.Visibility = System.Windows.Visibility.Visible;
                        comboPrepayAccount.Visibility = Visibility.Collapsed;
                        labelPrepay.Visibility = Visibility.Collapsed;
                        labelOffset.Visibility = Visibility.Visible;
                        labelContra.Visibility = Visibility.Collapsed;
                        labelBadDebt.Visibility = Visibility.Collapsed;
                        labelRefund.Visibility = Visibility.Collapsed;
                        break;
                    case EnumAccountTypes.Income:
                        // The offset row is shown for either balance; only its candidate list
                        // changes, through the balance branch in the offset filter.
                        comboAccountOffset.Visibility = Visibility.Visible;

                        if (Account.NormalBalance == EnumNormalBalance.Credit)
                        {
                            // prepay is liability
                            comboPrepayAccount.Visibility = System.Windows.Visibility.Visible;
                            labelPrepay.Visibility = System.Windows.Visibility.Visible;

                            labelContra.Visibility = System.Windows.Visibility.Visible;
                            comboContraAccount.Visibility = System.Windows.Visibility.Visible;

                            // credit only
                            labelBadDebt.Visibility = Visibility.Visible;
                            labelRefund.Visibility = Visibility.Visible;
                            comboBadDebtAccount.Visibility = System.Windows.Visibility.Visible;
                            comboRefundAccount.Visibility = Visibility.Visible;

                           
                        }
                        else
                        {
                            // Debit-balance Income collapses the same four rows that the credit
                            // branch shows, so toggling the balance never leaves a row visible
                            // from the previous state.
                            comboPrepayAccount.Visibility = System.Windows.Visibility.Collapsed;
                            labelPrepay.Visibility = System.Windows.Visibility.Collapsed;

                            labelContra.Visibility = Visibility.Collapsed;
                            comboContraAccount.Visibility = Visibility.Collapsed;

                            // credit only
                            labelBadDebt.Visibility = Visibility.Collapsed;
                            labelRefund.Visibility = Visibility.Collapsed;
                            comboBadDebtAccount.Visibility = System.Windows.Visibility.Collapsed;
                            comboRefundAccount.Visibility = Visibility.Collapsed;
                        }
                        labelOffset.Visibility = System.Windows.Visibility.Visible;
                        break;
                    // For Liability, the offset filter lists Bank accounts.
                    case EnumAccountTypes.Liability:
                        comboBadDebtAccount.Visibility = System.Windows.Visibility.Collapsed;
                        comboRefundAccount.Visibility = Visibility.Visible;
                        comboContraAccount.Visibility = Visibility.Collapsed;
                        comboAccountOffset.Visibility = System.Windows.Visibility.Visible;
                        comboPrepayAccount.Visibility = Visibility.Collapsed;
                        labelPrepay.Visibility = Visibility.Collapsed;
                        labelOffset.Visibility = Visibility.Visible;
                        labelContra.Visibility = Visibility.Collapsed;
                        labelBadDebt.Visibility = Visibility.Collapsed;
                        labelRefund.Visibility = Visibility.Visible;
                        break;
                    // Receivable shows only the offset row, whose filter lists Bank accounts.
                    case EnumAccountTypes.Receivable:
                        comboBadDebtAccount.Visibility = System.Windows.Visibility.Collapsed;
                        comboRefundAccount.Visibility = Visibility.Collapsed;
                        comboContraAccount.Visibility = Visibility.Collapsed;
                        comboAccountOffset.Visibility = Visibility.Visible;
                        comboPrepayAccount.Visibility = Visibility.Collapsed;
                        labelPrepay.Visibility = Visibility.Collapsed;
                        labelOffset.Visibility = Visibility.Visible;
                        labelContra.Visibility = Visibility.Collapsed;
                        labelBadDebt.Visibility = Visibility.Collapsed;
                        labelRefund.Visibility = Visibility.Collapsed;
                        break;

                }
            }

            // refresh the views to filter on the new info
            CollectionViewSource cvsAccountsPrepay = this.FindResource("cvsAccountsPrepay") as CollectionViewSource;
            // The refresh runs even when Account was null. View is null until the source has a
            // collection to wrap, so the refresh is skipped in that case. FindResource throws if a
            // key is missing from the window's resources.
            if (cvsAccountsPrepay.View != null)
            {
                cvsAccountsPrepay.View.Refresh();
            }

            CollectionViewSource cvsAccountsOffset = this.FindResource("cvsAccountsOffset") as CollectionViewSource;
            if (cvsAccountsOffset.View != null)
            {
                cvsAccountsOffset.View.Refresh();
            }

            CollectionViewSource cvsAccountsRefund = this.FindResource("cvsAccountsRefund") as CollectionViewSource;
            if (cvsAccountsRefund.View != null)
            {
                cvsAccountsRefund.View.Refresh();
            }

            CollectionViewSource cvsAccountsBadDebt = this.FindResource("cvsAccountsBadDebt") as CollectionViewSource;
            if (cvsAccountsBadDebt.View != null)
            {
                cvsAccountsBadDebt.View.Refresh();
            }

            CollectionViewSource cvsAccountsContra = this.FindResource("cvsAccountsContra") as CollectionViewSource;
            if (cvsAccountsContra.View != null)
            {
                cvsAccountsContra.View.Refresh();
            }
            
        }

        /// <summary>
        /// Swaps out the window icon
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Owner must be assigned before the window loads; a null Owner throws here.
            this.Icon = Owner.Icon;
        }

    }
}
