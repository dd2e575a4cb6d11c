/*
 * Edits one billing plan in a WPF dialog. Once the window has rendered, a background worker
 * fetches products, accounts and report groups from the service. Its completion handler hands the
 * accounts and report groups to the bindable properties on the UI thread and enables the add
 * buttons. Each add button opens a ProductSelection dialog and merges the chosen products into one
 * of the plan's product arrays, skipping any ProductId already there. OK checks the required
 * fields in a fixed order, saves the plan through the service, copies the returned id back and
 * closes. Closing is refused while the worker is still busy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    public partial class BillingPlanDetails
    {
        #region Constructors

        public BillingPlanDetails()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs on the worker's thread, so results go into plain staging fields rather than the
        /// dependency properties, which may only be set on the UI thread. If any call throws, the
        /// error is logged and the remaining fetches are skipped. Staging fields not yet fetched
        /// keep their previous values, which are null on a first load.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                products = App.estClient.GetProductsFor(Guid.Empty, Guid.Empty, true, false, App.RegistrationAuthorization);
                _accounts = App.estClient.GetAccounts(0, true, false, App.RegistrationAuthorization);
                _reportGroups = App.estClient.GetReportGroups(new Guid[] { Guid.Empty }, Guid.Empty, App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Back on the UI thread, the staged accounts are moved into the bindable property.
                // The field is then cleared so the array is referenced only through the property.
                Accounts = _accounts;
                _accounts = null;
                // These five add buttons become usable only after the load attempt, so their
                // dialogs open with the fetched product list.
                butonAddMIAuto.IsEnabled = buttonAddNSF.IsEnabled = buttonAddTransferAuto.IsEnabled = buttonAddReservationAuto.IsEnabled = buttonAddChargeback.IsEnabled = true;
                ReportGroups = _reportGroups;
                _reportGroups = null;

                // Called in both the success and failure paths so the cursor change made before
                // the worker started is always paired.
                App.WaitCursorChange(true);
            }
            catch (Exception ex)
            {
                App.WaitCursorChange(true);
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Merges by ProductId; products already on the plan are never removed here. Example: the
        /// plan holds A(1) and B(2), and the dialog returns B(2) and C(3). B matches and is
        /// skipped, C is appended, and the result is A, B, C with the plan's original B object
        /// kept. The nested scan costs existing × selected comparisons.
        /// </summary>
        private void ButtonAddChargeback_Click(object sender, RoutedEventArgs e)
        {
            ProductSelection selection = new ProductSelection
            {
                Products = products,
                Owner = this,
                SelectedProducts = Plan.Chargeback,
                SelectedProductType = EnumProductTypes.Fee
            };
            if (selection.ShowDialog() == true)
            {
                bool check = false;
                // This local shadows the products field. The field, the full catalogue, is what
                // the dialog was given above.
                List<_Products> products;
                if (Plan.Chargeback == null)
                    products = new List<_Products>();
                else
                    products = new List<_Products>(Plan.Chargeback);

                foreach (_Products product in selection.SelectedProducts)
                {
                    check = false;
                    foreach (_Products _product in products)
                    {
                        if (product.ProductId == _product.ProductId)
                        {
                            check = true;
                            break;
                        }
                    }
                    if (!check)
                        products.Add(product);
                }
                // Arrays are fixed-length, so the merged list is written back as a new array
                // rather than by changing the old one.
                Plan.Chargeback = products.ToArray();
            }
        }

        /// <summary>
        /// Uses the same merge as the chargeback handler, applied to StatementAuto. Nothing changes
        /// if the dialog returns a null selection.
        /// </summary>
        private void buttonAddInvoiceFee_Click(object sender, RoutedEventArgs e)
        {
            ProductSelection selection = new ProductSelection
            {
                Products = products,
                Owner = this,
                SelectedProducts = Plan.StatementAuto,
                SelectedProductType = EnumProductTypes.Fee
            };
            if (selection.ShowDialog() == true && selection.SelectedProducts != null)
            {
                bool check = false;
                List<_Products> products;
                if (Plan.StatementAuto == null)
                    products = new List<_Products>();
                else
                    products = new List<_Products>(Plan.StatementAuto);

                foreach (_Products product in selection.SelectedProducts)
                {
                    check = false;
                    foreach (_Products _product in products)
                    {
                        if (product.ProductId == _product.ProductId)
                        {
                            check = true;
                            break;
                        }
                    }
                    if (!check)
                        products.Add(product);
                }
                Plan.StatementAuto = products.ToArray();
            }
        }

        /// <summary>
        /// Opens the dialog with bSelectAllProducts set and no product type filter. A null
        /// selection still writes back a copy of the existing MoveInAuto products.
        /// </summary>
        private void ButtonAddMIAuto_Click(object sender, RoutedEventArgs e)
        {
            ProductSelection selection = new ProductSelection
            {
                Products = products,
                Owner = this,
                SelectedProducts = Plan.MoveInAuto,
                bSelectAllProducts = true
            };

            if (selection.ShowDialog() == true)
            {
                bool check = false;
                List<_Products> products;
                if (Plan.MoveInAuto == null)
                    products = new List<_Products>();
                else
                    products = new List<_Products>(Plan.MoveInAuto);
                if (selection.SelectedProducts != null)
                {
                    foreach (_Products product in selection.SelectedProducts)
                    {
                        check = false;
                        foreach (_Products _product in products)
                        {
                            if (product.ProductId == _product.ProductId)
                            {
                                check = true;
                                break;
                            }
                        }
                        if (!check)
                            products.Add(product);
                    }
                }
                Plan.MoveInAuto = products.ToArray();
            }
        }

        /// <summary>
        /// Uses the same ProductId merge, applied to the plan's NSF fee products.
        /// </summary>
        private void buttonAddNSF_Click(object sender, RoutedEventArgs e)
        {
            ProductSelection selection = new ProductSelection
            {
                Products = products,
                Owner = this,
                SelectedProducts = Plan.NSF,
                SelectedProductType = EnumProductTypes.Fee
            };
            if (selection.ShowDialog() == true)
            {
                bool check = false;
                List<_Products> products;
                if (Plan.NSF == null)
                    products = new List<_Products>();
                else
                    products = new List<_Products>(Plan.NSF);

                foreach (_Products product in selection.SelectedProducts)
                {
                    check = false;
                    foreach (_Products _product in products)
                    {
                        if (product.ProductId == _product.ProductId)
                        {
                            check = true;
                            break;
                        }
                    }
                    if (!check)
                        products.Add(product);
                }
                Plan.NSF = products.ToArray();
            }
        }

        /// <summary>
        /// Deposit products are shown with SelectOccupancyTriggered set. Any exception from the
        /// dialog or the merge is logged instead of propagating.
        /// </summary>
        private void buttonAddReservationAuto_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ProductSelection selection = new ProductSelection
                {
                    Owner = this,
                    SelectedProducts = Plan.ReservationAuto,
                    bSelectAllProducts = false,
                    SelectOccupancyTriggered = true,
                    SelectedProductType = EnumProductTypes.Deposit
                };
                if (selection.ShowDialog() == true)
                {
                    bool check = false;
                    // Starts empty and appends the existing reservation products. This gives the
                    // same starting list as the copy constructor used in the other add handlers.
                    List<_Products> products = new List<_Products>();
                    if (Plan.ReservationAuto != null)
                        products.AddRange(Plan.ReservationAuto);
                    if (selection.SelectedProducts != null)
                    {
                        foreach (_Products product in selection.SelectedProducts)
                        {
                            check = false;
                            foreach (_Products _product in products)
                            {
                                if (product.ProductId == _product.ProductId)
                                {
                                    check = true;
                                    break;
                                }
                            }
                            if (!check)
                                products.Add(product);
                        }
                    }
                    Plan.ReservationAuto = products.ToArray();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Uses the same merge for TransferAuto, with the dialog opened in select-all mode and
        /// filtered to fees.
        /// </summary>
        private void buttonAddTransferAuto_Click(object sender, RoutedEventArgs e)
        {
            ProductSelection selection = new ProductSelection
            {
                Products = products,
                Owner = this,
                SelectedProducts = Plan.TransferAuto,
                bSelectAllProducts = true,
                SelectedProductType = EnumProductTypes.Fee
            };
            if (selection.ShowDialog() == true)
            {
                bool check = false;
                List<_Products> products;
                if (Plan.TransferAuto == null)
                    products = new List<_Products>();
                else
                    products = new List<_Products>(Plan.TransferAuto);

                foreach (_Products product in selection.SelectedProducts)
                {
                    check = false;
                    foreach (_Products _product in products)
                    {
                        if (product.ProductId == _product.ProductId)
                        {
                            check = true;
                            break;
                        }
                    }
                    if (!check)
                        products.Add(product);
                }
                Plan.TransferAuto = products.ToArray();
            }
        }

        /// <summary>
        /// Clears both the combo selection and the plan field, so the UI and the plan agree that no
        /// move-in contract is set.
        /// </summary>
        private void buttonClearMIContract_Click(object sender, RoutedEventArgs e)
        {
            comboMIContract.SelectedIndex = -1;
            Plan.MoveInContract = Guid.Empty;
        }

        /// <summary>
        /// Does the same for the transfer contract: the combo and the plan field are reset
        /// together.
        /// </summary>
        private void buttonClearTRContract_Click(object sender, RoutedEventArgs e)
        {
            comboTRContract.SelectedIndex = -1;
            Plan.TransferContract = Guid.Empty;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure. Each failure shows a message and
        /// moves focus to the control to fix, opening its drop-down where there is one. The
        /// statement notice is required only when PrintStatements is set.
        /// </summary>
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(Plan.Description))
                {
                    MessageBox.Show("The plan description/name is required.");
                    textboxDescription.Focus();
                    return;
                }
                if (Plan.AccountId == 0)
                {
                    MessageBox.Show("The income account is required.");
                    comboIncomeAccount.IsDropDownOpen = true;
                    comboIncomeAccount.Focus();
                    return;
                }
                if (Plan.PrepaidAccountId == 0)
                {
                    MessageBox.Show("The prepaid account is required.");
                    comboPrepaidAccount.IsDropDownOpen = true;
                    comboPrepaidAccount.Focus();
                    return;
                }
                if (Plan.LateGroupId == Guid.Empty)
                {
                    MessageBox.Show("The late group is required.");
                    comboLateGroups.IsDropDownOpen = true;
                    comboLateGroups.Focus();
                    return;
                }
                if (Plan.PrintStatements && Plan.StatementDocument == Guid.Empty)
                {
                    MessageBox.Show("You have selected to generate statements but have not selected a notice.");
                    comboStatement.IsDropDownOpen = true;
                    comboStatement.Focus();
                    return;
                }

                // The current cursor is saved so it can be restored once the service call returns.
                // The call is synchronous on the UI thread, so the window stays unresponsive until
                // it finishes.
                Cursor cur = Cursor;
                Cursor = Cursors.AppStarting;

                Response_BillingPlan resp = App.estClient.UpdateBillPlan(Plan, App.RegistrationAuthorization);

                Cursor = cur;
                if (!resp.Success)
                {
                    // Only the first error description is shown, and the dialog stays open so the
                    // user can correct the plan and retry.
                    App.MessageBoxShow((resp.ErrorDescription[0]));
                    return;
                }
                else
                {
                    // The id returned by the service is copied back onto the plan before the
                    // dialog closes with a true result.
                    Plan.BillingPlanId = resp.BillingPlanId;
                    DialogResult = true;
                    Close();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Removes the selected list item by reference equality. If nothing is selected, or the
        /// item is not found, the contents are unchanged but a new array is still assigned.
        /// </summary>
        private void ButtonRemoveChargeback_Click(object sender, RoutedEventArgs e)
        {
            if (Plan.Chargeback == null)
                return;
            List<_Products> products = new List<_Products>(Plan.Chargeback);
            products.Remove((_Products)listChargeback.SelectedItem);
            Plan.Chargeback = products.ToArray();
        }

        /// <summary>
        /// Removes the selected item from StatementAuto in the same way.
        /// </summary>
        private void buttonRemoveInvoiceFee_Click(object sender, RoutedEventArgs e)
        {
            if (Plan.StatementAuto == null)
                return;
            List<_Products> products = new List<_Products>(Plan.StatementAuto);
            products.Remove((_Products)listInvoiceFees.SelectedItem);
            Plan.StatementAuto = products.ToArray();
        }

        /// <summary>
        /// Removes the selected item from MoveInAuto in the same way.
        /// </summary>
        private void buttonRemoveMIAuto_Click(object sender, RoutedEventArgs e)
        {
            if (Plan.MoveInAuto == null)
                return;
            List<_Products> products = new List<_Products>(Plan.MoveInAuto);
            products.Remove((_Products)listAutoMoveIn.SelectedItem);
            Plan.MoveInAuto = products.ToArray();
        }

        /// <summary>
        /// Removes the selected item from NSF in the same way.
        /// </summary>
        private void buttonRemoveNSF_Click(object sender, RoutedEventArgs e)
        {
            if (Plan.NSF == null)
                return;
            List<_Products> products = new List<_Products>(Plan.NSF);
            products.Remove((_Products)listNSF.SelectedItem);
            Plan.NSF = products.ToArray();
        }

        /// <summary>
        /// Removes the selected item from ReservationAuto in the same way.
        /// </summary>
        private void buttonRemoveReservationAuto_Click(object sender, RoutedEventArgs e)
        {
            if (Plan.ReservationAuto == null)
                return;
            List<_Products> products = new List<_Products>(Plan.ReservationAuto);
            products.Remove((_Products)listReservationAuto.SelectedItem);
            Plan.ReservationAuto = products.ToArray();
        }

        /// <summary>
        /// Removes the selected item from TransferAuto in the same way.
        /// </summary>
        private void buttonRemoveTransferAuto_Click(object sender, RoutedEventArgs e)
        {
            if (Plan.TransferAuto == null)
                return;
            List<_Products> products = new List<_Products>(Plan.TransferAuto);
            products.Remove((_Products)listTransferAuto.SelectedItem);
            Plan.TransferAuto = products.ToArray();
        }

        /// <summary>
        /// When the plan is set to always refund, the no-refund day and balance limits are zeroed.
        /// Turning the option off leaves them at zero rather than restoring earlier values.
        /// </summary>
        private void checkAlwaysRefund_Click(object sender, RoutedEventArgs e)
        {
            if (Plan.AlwaysRefund)
            {
                Plan.DontRefundDays = 0;
                Plan.DontRefundBalance = 0;
            }
        }

        /// <summary>
        /// Accepts only income accounts whose normal balance is credit. Items that are not accounts
        /// keep the default Accepted value.
        /// </summary>
        private void CollectionViewSource_Filter_Income(object sender, System.Windows.Data.FilterEventArgs e)
        {
            _Account account = e.Item as _Account;
            if (account != null)
            {
                if (account.Type == EnumAccountTypes.Income && account.NormalBalance == EnumNormalBalance.Credit)
                    e.Accepted = true;
                else
                    e.Accepted = false;
            }
        }

        /// <summary>
        /// Accepts any liability account, whatever its normal balance.
        /// </summary>
        private void CollectionViewSource_Filter_Liability(object sender, System.Windows.Data.FilterEventArgs e)
        {
            _Account account = e.Item as _Account;
            if (account != null)
            {
                if (account.Type == EnumAccountTypes.Liability)
                    e.Accepted = true;
                else
                    e.Accepted = false;
            }
        }

        /// <summary>
        /// While the worker is running, the close is cancelled so the completion handler never runs
        /// against a closed window. Otherwise the handlers are unhooked and the worker is disposed
        /// before the window goes away.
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

                _worker.DoWork -= new DoWorkEventHandler(_worker_DoWork);
                _worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
                _worker.Dispose();
                _worker = null;
            }
            // Dropping the DataContext detaches the window's bindings from the plan and the lists.
            DataContext = null;
        }

        /// <summary>
        /// The load starts only after the first render, so the window appears before the service
        /// calls begin.
        /// </summary>
        private void Window_ContentRendered(object sender, EventArgs e)
        {
            App.WaitCursorChange();

            _worker = new BackgroundWorker();
            _worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
            _worker.RunWorkerAsync();
        }

        /// <summary>
        /// Reads Owner directly, so the dialog must be given an owner before it is shown.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Icon = Owner.Icon;
        }

        #endregion

        #region Properties

        public _Products[] nsfCharges;
        /// <summary>
        /// These staging fields are filled on the worker thread and consumed, then nulled, by the
        /// completion handler.
        /// </summary>
        private _Account[] _accounts;
        private _ReportGroup[] _reportGroups;
        /// <summary>
        /// This property and the others below are registered without metadata, so each starts out
        /// null.
        /// </summary>
        public static DependencyProperty AccountsProperty = DependencyProperty.Register("Accounts", typeof(_Account[]), typeof(BillingPlanDetails));
        private BackgroundWorker _worker;
        public static DependencyProperty GroupsProperty = DependencyProperty.Register("Groups", typeof(_LateGroup[]), typeof(BillingPlanDetails));
        public static DependencyProperty NoticesProperty = DependencyProperty.Register("Notices", typeof(_NoticeDescriptionListItem[]), typeof(BillingPlanDetails));
        public static DependencyProperty PlanProperty = DependencyProperty.Register("Plan", typeof(_BillingPlan), typeof(BillingPlanDetails));
        /// <summary>
        /// Holds the fetched product catalogue that is passed to the ProductSelection dialogs. It
        /// is not bindable.
        /// </summary>
        private _Products[] products;
        public static DependencyProperty ReportGroupsProperty = DependencyProperty.Register("ReportGroups", typeof(_ReportGroup[]), typeof(BillingPlanDetails));

        public _Account[] Accounts
        {
            get { return (_Account[])GetValue(AccountsProperty); }
            set { SetValue(AccountsProperty, value); }
        }

        public _LateGroup[] Groups
        {
            get { return (_LateGroup[])GetValue(GroupsProperty); }
            set { SetValue(GroupsProperty, value); }
        }

        public _NoticeDescriptionListItem[] Notices
        {
            get { return (_NoticeDescriptionListItem[])GetValue(NoticesProperty); }
            set { SetValue(NoticesProperty, value); }
        }

        /// <summary>
        /// Holds the plan being edited. The add and remove handlers replace its product arrays, and
        /// OK sends it to the service.
        /// </summary>
        public _BillingPlan Plan
        {
            get { return (_BillingPlan)GetValue(PlanProperty); }
            set { SetValue(PlanProperty, value); }
        }

        public _ReportGroup[] ReportGroups
        {
            get { return (_ReportGroup[])GetValue(ReportGroupsProperty); }
            set { SetValue(ReportGroupsProperty, value); }
        }

        #endregion
    }
}
