/*
 * Shows a contract's pre-adjustment items and lets the user write off past-due amounts or enter
 * one separate adjustment amount, displaying the projected balance that would result. When the
 * control loads with a new contract id, a BackgroundWorker fetches the items from
 * App.estClient.PreAdjustmentRollup off the UI thread and hands them to ItemsToAdjust on
 * completion. Each past-due row is a data-templated ListBox item. Its check box and amount editor
 * are found by name through the generated containers, and the click, value-change and binding
 * handlers validate those editors before calling CalcBalance. Checking any past-due row disables
 * and zeroes the separate adjustment group.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using QuaneniaSoftware.Windows.Controls.Editors;
using QuaneniaSoftware.Windows;
using Velsatro.Registration;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for AdjustmentControl.xaml
    /// </summary>
    public partial class AdjustmentControl : System.Windows.Controls.UserControl
    {
        public static readonly DependencyProperty AdjustResponseProperty = DependencyProperty.Register
                    ("AdjustResponse", typeof(Response_Adjust), typeof(AdjustmentControl));

        public static readonly DependencyProperty ContractProperty = DependencyProperty.Register
                    ("Contract", typeof(_Contract), typeof(AdjustmentControl));

        public static readonly DependencyProperty ItemsToAdjustProperty = DependencyProperty.Register
                    ("ItemsToAdjust", typeof(Response_Adjust[]), typeof(AdjustmentControl));

        public static readonly DependencyProperty ProductsProperty = DependencyProperty.Register
                    ("Products", typeof(_Products[]), typeof(AdjustmentControl));

        public static readonly DependencyProperty TaxesProperty = DependencyProperty.Register
                    ("Taxes", typeof(_Tax[]), typeof(AdjustmentControl));

        /// <summary>
        /// Both flags are reset to false by the constructor and on each completed fetch.
        /// bRentDueFound is then set when an item with a positive AdjustmentAmount matches the
        /// contract's BillingPlanId.
        /// </summary>
        public bool bRentDueFound;
        public bool bRentCreditFound;

        /// <summary>
        /// Hand-off slot between threads: DoWork writes it on the worker thread, and
        /// RunWorkerCompleted moves it into ItemsToAdjust and then clears it.
        /// </summary>
        private Response_Adjust[] _resAdjust;
        /// <summary>
        /// Contract id of the last fetch started. UserControl_Loaded compares against it so the
        /// same contract is not fetched twice. DoWork reads this field rather than Contract,
        /// because dependency properties can only be read on the thread that owns the control.
        /// </summary>
        private Guid _tempContractId;
        private System.ComponentModel.BackgroundWorker _worker;

        public Response_Adjust AdjustResponse
        {
            get
            {
                return (Response_Adjust)GetValue(AdjustResponseProperty);
            }

            set
            {
                SetValue(AdjustResponseProperty, value);
            }
        }

        public _Contract Contract
        {
            get
            {
                return (_Contract)GetValue(ContractProperty);
            }

            set
            {
                SetValue(ContractProperty, value);
            }
        }

        public Response_Adjust[] ItemsToAdjust
        {
            get
            {
                return (Response_Adjust[])GetValue(ItemsToAdjustProperty);
            }

            set
            {
                SetValue(ItemsToAdjustProperty, value);
            }
        }

        public _Products[] Products
        {
            get
            {
                return (_Products[])GetValue(ProductsProperty);
            }
            set
            {
                SetValue(ProductsProperty, value);
            }
        }

        public _Tax[] Taxes
        {
            get
            {
                return (_Tax[])GetValue(TaxesProperty);
            }
            set
            {
                SetValue(TaxesProperty, value);
            }
        }

        public AdjustmentControl()
        {
            InitializeComponent();
            bRentDueFound = bRentCreditFound = false;

            // Skipped in the designer, so no worker exists there.
            if (System.ComponentModel.DesignerProperties.GetIsInDesignMode(this) == false)
            {
                // If Contract is not set yet, _tempContractId stays Guid.Empty, so the first
                // Loaded with a real contract id starts a fetch.
                if (Contract != null) _tempContractId = Contract.ContractId;

                _worker = new System.ComponentModel.BackgroundWorker();
                if (_worker != null)
                {
                    _worker.DoWork += new System.ComponentModel.DoWorkEventHandler(_worker_DoWork);
                    _worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
                }
            }
        }

        /// <summary>
        /// Detaches both handlers and disposes the worker. Removing a newly created delegate works
        /// because delegates to the same method on the same target compare equal.
        /// </summary>
        ~AdjustmentControl()
        {
            if (_worker != null)
            {
                _worker.DoWork -= new System.ComponentModel.DoWorkEventHandler(_worker_DoWork);
                _worker.RunWorkerCompleted -= new System.ComponentModel.RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
                _worker.Dispose();
                _worker = null;
            }
        }

        private void _worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // Runs on the worker thread. On failure the error is only logged and _resAdjust
                // stays null, so completion shows no items.
                _resAdjust = App.estClient.PreAdjustmentRollup(_tempContractId, App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void _worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Runs back on the UI thread, because the worker was started from Loaded, so
            // dependency properties can be set here.
            ItemsToAdjust = _resAdjust;
            _resAdjust = null;

            // Every completed fetch replaces AdjustResponse with a fresh object that carries only
            // the contract id.
            AdjustResponse = new Response_Adjust { ContractId = Contract.ContractId };
            bRentDueFound = bRentCreditFound = false;
            if ((ItemsToAdjust != null) && (ItemsToAdjust.Length > 0))
            {
                foreach (Response_Adjust ra in ItemsToAdjust)
                {
                    // For example, an item with AdjustmentAmount 25 whose ItemIdentifier equals
                    // BillingPlanId sets the flag; an amount of 0 or a different identifier does
                    // not.
                    if ((ra.AdjustmentAmount > 0) && (ra.ItemIdentifier == Contract.BillingPlanId))
                        bRentDueFound = true;
                }
            }
        }

        /// <summary>
        /// Projected balance is the contract balance (0 without a contract), plus each checked
        /// past-due row's amount, plus the separate adjustment amount. For example, balance 100,
        /// one checked row at -40 and an adjustment of -10 show 50, formatted as currency for the
        /// current culture.
        /// </summary>
        private void CalcBalance()
        {
            decimal tempBalance = 0;
            if (Contract != null)
            {
                tempBalance = Contract.Balance;
            }

            if (listPastDue.Items != null)
            {
                for (int i = 0; i < listPastDue.Items.Count; i++)
                {
                    // ContainerFromIndex returns null for rows whose containers have not been
                    // generated, such as virtualized ones, so those rows are skipped.
                    ListBoxItem listBoxItem = (ListBoxItem)(this.listPastDue.ItemContainerGenerator.ContainerFromIndex(i));
                    if (listBoxItem != null)
                    {
                        ContentPresenter contentPresenter = App.FindVisualChild<ContentPresenter>(listBoxItem);
                        if (contentPresenter != null)
                        {
                            System.Windows.DataTemplate myDataTemplate = contentPresenter.ContentTemplate;
                            // Template parts are looked up by name inside this row's
                            // ContentPresenter. The other row handlers repeat the same lookup.
                            DoubleEditBox editAdjAmount = (DoubleEditBox)myDataTemplate.FindName("editAdjAmount", contentPresenter);
                            CheckBox checkAdjPastDue = (CheckBox)myDataTemplate.FindName("checkAdjPastDue", contentPresenter);
                            if (checkAdjPastDue != null)
                            {
                                if (checkAdjPastDue.IsChecked.GetValueOrDefault())
                                {
                                    tempBalance += Convert.ToDecimal(editAdjAmount.Value);
                                }
                            }
                        }
                    }
                }
            }

            // Added unconditionally; UpdateAdjustmentOptions zeroes this amount whenever a
            // past-due row is checked.
            tempBalance += Convert.ToDecimal(doubleAmount.Value);

            textProjectedBalance.Text = tempBalance.ToString("C");
        }

        private void checkAdjPastDue_Click(object sender, RoutedEventArgs e)
        {
            // The check box's Tag holds its row's Response_Adjust item, which is used to locate
            // the row container.
            ListBoxItem lbItem = (ListBoxItem)this.listPastDue.ItemContainerGenerator.ContainerFromItem(((CheckBox)sender).Tag);
            if (lbItem != null)
            {
                ContentPresenter contentPresenter = App.FindVisualChild<ContentPresenter>(lbItem);
                if (contentPresenter != null)
                {
                    System.Windows.DataTemplate myDataTemplate = contentPresenter.ContentTemplate;
                    DoubleEditBox editAdjAmount = (DoubleEditBox)myDataTemplate.FindName("editAdjAmount", contentPresenter);
                    CheckBox checkAdjPastDue = (CheckBox)myDataTemplate.FindName("checkAdjPastDue", contentPresenter);
                    if ((checkAdjPastDue != null) && (editAdjAmount != null))
                    {
                        if (checkAdjPastDue.IsChecked.GetValueOrDefault())
                        {
                            // Checking pre-fills a full write-off: ItemAmount 40 becomes -40 and
                            // the editor gets focus. Unchecking resets the amount to 0.
                            editAdjAmount.Value = Convert.ToDouble(((Response_Adjust)((CheckBox)sender).Tag).ItemAmount) * -1;
                            editAdjAmount.Focus();
                        }
                        else
                        {
                            editAdjAmount.Value = 0;
                        }
                    }
                }
            }

            // Options are updated first, so that a checked row has already zeroed doubleAmount
            // before the balance is totalled.
            UpdateAdjustmentOptions();
            CalcBalance();
        }

        /// <summary>
        /// Accepts only Deposit and Insurance products with a nonzero AccountId. Items that are not
        /// _Products, and every other product type, are rejected.
        /// </summary>
        private void CollectionViewSource_Filter(object sender, FilterEventArgs e)
        {
            _Products product = e.Item as _Products;
            if (product == null)
            {
                e.Accepted = false;
                return;
            }
            if (product.AccountId == 0)
            {
                e.Accepted = false;
                return;
            }

            switch (product.Type)
            {
                case EnumProductTypes.Deposit:
                case EnumProductTypes.Insurance:
                    e.Accepted = true;
                    break;
                case EnumProductTypes.Discount:
                case EnumProductTypes.Fee:
                case EnumProductTypes.Service:
                    e.Accepted = false;
                    break;
                default:
                    e.Accepted = false;
                    break;
            }
        }

        /// <summary>
        /// Sets Accepted only for _TransactionCartItem entries; other items keep whatever Accepted
        /// value the event arrived with.
        /// </summary>
        private void CollectionViewSource_Filter_Adjustments(object sender, FilterEventArgs e)
        {
            if (e.Item is _TransactionCartItem)
            {
                e.Accepted = true;
            }
        }

        /// <summary>
        /// Both overloads only recompute the balance; they differ just in the event-args type they
        /// accept.
        /// </summary>
        private void doubleAmount_ValueChanged(object sender, PropertyChangedRoutedEventArgs<double?> e)
        {
            CalcBalance();
        }

        private void doubleAmount_ValueChanged(object sender, object e)
        {
            CalcBalance();
        }

        /// <summary>
        /// Re-validates every checked row, not just the edited one. Each amount is clamped to a
        /// write-off no larger than the amount due, and then the balance is recomputed.
        /// </summary>
        private void editAdjAmount_ValueChanged(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i < listPastDue.Items.Count; i++)
            {
                ListBoxItem listBoxItem = (ListBoxItem)(this.listPastDue.ItemContainerGenerator.ContainerFromIndex(i));
                if (listBoxItem != null)
                {
                    ContentPresenter contentPresenter = App.FindVisualChild<ContentPresenter>(listBoxItem);
                    if (contentPresenter != null)
                    {
                        System.Windows.DataTemplate myDataTemplate = contentPresenter.ContentTemplate;
                        DoubleEditBox editAdjAmount = (DoubleEditBox)myDataTemplate.FindName("editAdjAmount", contentPresenter);
                        CheckBox checkAdjPastDue = (CheckBox)myDataTemplate.FindName("checkAdjPastDue", contentPresenter);
                        if (checkAdjPastDue != null)
                        {
                            if (checkAdjPastDue.IsChecked.GetValueOrDefault())
                            {
                                // Positive entries against a positive amount due are rejected:
                                // with ItemAmount 40, entering 10 resets the editor to -40 and
                                // shows a message.
                                if ((editAdjAmount.Value > 0) && (((Response_Adjust)(checkAdjPastDue.Tag)).ItemAmount > 0))
                                {
                                    editAdjAmount.Value = Convert.ToDouble(((Response_Adjust)(checkAdjPastDue.Tag)).ItemAmount) * -1;
                                    App.MessageBoxShow("The adjustment amount cannot be greater than zero.  To charge an account use the \"Activities | Charge An Account\" Screen.");
                                }
                                else if (Math.Abs(Convert.ToDecimal(editAdjAmount.Value)) > Math.Abs(((Response_Adjust)(checkAdjPastDue.Tag)).ItemAmount))
                                {
                                    // Reached when the entered magnitude exceeds what is due: with
                                    // ItemAmount 40, entering -55 resets to -40, while -25 is
                                    // kept.
                                    editAdjAmount.Value = Convert.ToDouble(((Response_Adjust)(checkAdjPastDue.Tag)).ItemAmount) * -1;
                                    App.MessageBoxShow("You cannot adjust off more than what is due.");
                                }
                            }
                        }
                    }
                }
            }

            CalcBalance();
        }

        /// <summary>
        /// Recomputes the balance when a bound TextBlock receives a new value from its binding
        /// source.
        /// </summary>
        private void TextBlock_TargetUpdated(object sender, DataTransferEventArgs e)
        {
            CalcBalance();
        }

        /// <summary>
        /// Makes past-due write-offs and the separate adjustment mutually exclusive. Any checked
        /// row disables groupAdjustment and zeroes doubleAmount; with no row checked, the group is
        /// enabled again.
        /// </summary>
        private void UpdateAdjustmentOptions()
        {
            bool anyPastDueChecked = false;
            for (int i = 0; i < listPastDue.Items.Count; i++)
            {
                ListBoxItem lbItem = (ListBoxItem)this.listPastDue.ItemContainerGenerator.ContainerFromIndex(i);
                if (lbItem != null)
                {
                    ContentPresenter contentPresenter = App.FindVisualChild<ContentPresenter>(lbItem);
                    if (contentPresenter != null)
                    {
                        CheckBox cb = (CheckBox)contentPresenter.ContentTemplate.FindName("checkAdjPastDue", contentPresenter);
                        if (cb != null)
                        {
                            if (cb.IsChecked.GetValueOrDefault())
                            {
                                anyPastDueChecked = true;
                                // One checked row decides the outcome, so the scan stops there.
                                break;
                            }
                        }
                    }
                }
            }

            this.groupAdjustment.IsEnabled = !anyPastDueChecked;
            if (this.groupAdjustment.IsEnabled == false)
            {
                doubleAmount.Value = 0;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (Contract != null)
            {
                // A fetch starts only for a nonempty contract id that differs from the last one
                // fetched, and only while the worker is idle. If the worker is busy, the id is not
                // recorded, so a later Loaded can retry.
                if ((Contract.ContractId != _tempContractId) && (Contract.ContractId != Guid.Empty))
                {
                    if (_worker != null)
                    {
                        if (_worker.IsBusy == false)
                        {
                            // Recorded before starting, so DoWork reads the new id.
                            _tempContractId = Contract.ContractId;
                            _worker.RunWorkerAsync();
                        }
                    }
                }
                // Runs at once with whatever rows already exist; the fetched items arrive later
                // through RunWorkerCompleted.
                CalcBalance();
            }
        }
    }
}
