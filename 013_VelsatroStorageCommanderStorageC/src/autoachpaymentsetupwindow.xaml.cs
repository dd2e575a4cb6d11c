/*
 * Lets a user set up ACH (bank account) autopay for a contract. On load, the window prepares the
 * check control's payment objects, records the contract id and starts a background worker that
 * fetches any existing autopay record into _tk. When the fetch completes, that record's fields are
 * copied into the check control so the form shows them. OK validates the routing and account
 * numbers, copies the form back into _tk, picks a processor from the contract's facility location,
 * saves through UpdateAutoPayInfo and stamps the contract with the returned autopay id. Closing is
 * refused while the worker is still running; otherwise the worker is detached and disposed.
 */
using System;
using System.Windows;
using System.ComponentModel;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System.Linq;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for AutoACHPaymentSetupWindow.xaml
    /// </summary>
    public partial class AutoACHPaymentSetupWindow : Window
    {
        /// <summary>
        /// The caller must set Contract before the window loads, because Window_Loaded reads
        /// Contract.ContractId.
        /// </summary>
        public static DependencyProperty ContractProperty = DependencyProperty.Register(nameof(Contract), typeof(_Contract), typeof(AutoACHPaymentSetupWindow));
        public _Contract Contract
        {
            get { return (_Contract)GetValue(ContractProperty); }
            set { SetValue(ContractProperty, value); }
        }

        /// <summary>
        /// Captured from Contract in Window_Loaded before the worker starts, so the worker and OK
        /// both use the same id.
        /// </summary>
        private Guid _contractId;
        /// <summary>
        /// Autopay record shared by the worker, the completed handler, OK and SetSCPayAchToken. It
        /// stays null until a record is fetched or OK creates one.
        /// </summary>
        private _TokenizedCreditCard _tk;
        /// <summary>
        /// Created and wired in Window_Loaded, then detached and disposed in Window_Closing.
        /// </summary>
        private BackgroundWorker _worker;
        ApplicationInsightWindow aiw;

        public AutoACHPaymentSetupWindow()
        {
            InitializeComponent();
            checkControl.checkAutoACH.Visibility = Visibility.Hidden;
        }

        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and touches only the service, not the UI. Its result is
            // handed over through _tk, and any exception reaches the completed handler as e.Error.
            _tk = App.estClient.GetAutoPayInfoFor(_contractId, App.RegistrationAuthorization);
        }

        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            App.WaitCursorChange(true);
            if (e.Error != null)
            {
                App.LogError(e.Error);
                App.MessageBoxShow("Unable to load the autopay information.");
                return;
            }
            // A null result means no existing record, so the form keeps the blank Check made in
            // Window_Loaded.
            if (_tk != null)
            {
                // Any class other than Business becomes Personal; likewise below, any type other
                // than Checking becomes Savings.
                if (_tk.AccountClass == AccountClass.Business)
                    checkControl.Payment.CheckPayment.m_AccountClass = AccountClass.Business;
                else
                    checkControl.Payment.CheckPayment.m_AccountClass = AccountClass.Personal;
                checkControl.Payment.CheckPayment.m_AccountNumber = _tk.AccountNumber;
                if (_tk.AccountType == AccountType.Checking)
                    checkControl.Payment.CheckPayment.m_AccountType = AccountType.Checking;
                else
                    checkControl.Payment.CheckPayment.m_AccountType = AccountType.Savings;
                checkControl.Payment.CheckPayment.m_BankNumber = _tk.BankNumber;
                checkControl.Payment.CheckPayment.m_CompanyName = _tk.BusinessName;
                checkControl.Payment.CheckPayment.m_FirstName = _tk.FirstName;
                checkControl.Payment.CheckPayment.m_LastName = _tk.LastName;
                checkControl.Payment.CheckPayment.m_RoutingNumber = _tk.RoutingNumber;

            }
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Validation reads the CheckPayment fields behind the control rather than the text
                // boxes, then moves focus to the box that is missing its value.
                if (string.IsNullOrEmpty(checkControl.Payment.CheckPayment.m_RoutingNumber))
                {
                    App.MessageBoxShow("The Routing Number Is Required.", this.FindResource("ApplicationTitle").ToString());
                    checkControl.textboxRoutingNumber.Focus();
                    e.Handled = true;
                    return;
                }
                if (string.IsNullOrEmpty(checkControl.Payment.CheckPayment.m_AccountNumber))
                {
                    App.MessageBoxShow("The Account Number Is Required.", this.FindResource("ApplicationTitle").ToString());
                    checkControl.textboxAccountNumber.Focus();
                    e.Handled = true;
                    return;
                }
                // Takes the first entry returned for the contract unit's facility location; its
                // processor settings decide the processor id below.
                _Location location = App.estClient.GetLocations(new Guid[] { Contract.Unit.LocationId }, true, false, EnumLocationTypes.Facility, App.RegistrationAuthorization)[0];
                // Reusing a fetched record means the update edits it; otherwise a new record is
                // built from the form.
                if (_tk == null)
                {
                    _tk = new _TokenizedCreditCard();
                }
                // Class and type come from the radio buttons; IsChecked of null counts as false,
                // giving Personal and Savings.
                if (checkControl.radioBusiness.IsChecked.GetValueOrDefault())
                {
                    _tk.AccountClass = AccountClass.Business;
                }
                else
                {
                    _tk.AccountClass = AccountClass.Personal;
                }
                if (checkControl.radioChecking.IsChecked.GetValueOrDefault())
                {
                    _tk.AccountType = AccountType.Checking;
                }
                else
                {
                    _tk.AccountType = AccountType.Savings;
                }
                _tk.AccountNumber = checkControl.Payment.CheckPayment.m_AccountNumber;
                _tk.BankNumber = checkControl.Payment.CheckPayment.m_BankNumber;
                _tk.BusinessName = checkControl.Payment.CheckPayment.m_CompanyName;
                _tk.FirstName = checkControl.Payment.CheckPayment.m_FirstName;
                _tk.LastName = checkControl.Payment.CheckPayment.m_LastName;
                _tk.RoutingNumber = checkControl.Payment.CheckPayment.m_RoutingNumber;
                // A fresh GUID is the default token, kept only for non-StorageCommanderPay
                // locations unless replaced below.
                _tk.Token = Guid.NewGuid().ToString("D");
                if (Contract == null)
                {
                    Contract = App.estClient.GetContracts(_contractId, true, false, App.RegistrationAuthorization)[0];
                }
                // For a StorageCommanderPay location, a TDBank processor is preferred if one
                // exists. Otherwise the StorageCommanderPay processor is used, with the control's
                // PayerIdentifierToken as the token. In both cases SetSCPayAchToken may then
                // overwrite the token with a generated payer identifier. Any other location type
                // uses the processor matching its own type.
                if (location.ProcessorType == EnumProcessorTypes.StorageCommanderPay)
                {
                    if (location.Processors.Any(p => p.ProcessorType == EnumProcessorTypes.TDBank))
                    {
                        _tk.ProcessorId = location.Processors.First(pro => pro.ProcessorType == EnumProcessorTypes.TDBank).ProcessorId;
                    }
                    else
                    {
                        _tk.ProcessorId = location.Processors.FirstOrDefault(pro => pro.ProcessorType == EnumProcessorTypes.StorageCommanderPay).ProcessorId;
                        _tk.Token = checkControl.Payment.CheckPayment.PayerIdentifierToken;
                    }

                    SetSCPayAchToken(checkControl.Payment, location.Processors.FirstOrDefault(pro => pro.ProcessorType == EnumProcessorTypes.StorageCommanderPay));
                }
                else
                {
                    _tk.ProcessorId = location.Processors.FirstOrDefault(pro => pro.ProcessorType == location.ProcessorType).ProcessorId;
                }

                // On failure, only the first error description is shown and the window stays open
                // for another try.
                Response_AutoPay response = App.estClient.UpdateAutoPayInfo(_contractId, _tk, EnumAutoPayTypes.ACH, App.RegistrationAuthorization);
                if (!response.Success)
                {
                    App.MessageBoxShow(response.ErrorDescription[0]);
                    return;
                }
                // Updates the in-memory contract so the caller sees the new autopay type and id
                // after a true DialogResult.
                Contract.AutoPayType = EnumAutoPayTypes.ACH;
                Contract.AutoPayId = response.AutoPayId;
                this.DialogResult = true;
                this.Close();
            }
            catch(Exception ex)
            {
                // Exceptions are only logged; no message is shown and the window stays open.
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Builds a StorageCommanderPay processor for the given merchant, copies the check fields
        /// into it and generates a token. If a non-empty PayerIdentifier comes back, it is written
        /// to _tk.Token and the method returns true; otherwise it returns false and leaves
        /// _tk.Token unchanged.
        /// </summary>
        private bool SetSCPayAchToken(_PaymentBucket payment, _Processor processor)
        {
            var _processor = new Velsatro.Financial.Processing.StorageCommanderPay();
            _Location l = App.estClient.GetLocations(new Guid[] { Contract.Unit.LocationId }, true, false, EnumLocationTypes.Facility, App.RegistrationAuthorization)[0];
            if (l != null && !string.IsNullOrWhiteSpace(l.DefaultCulture))
            {
                _processor.LanguagePreferenceMerchant = l.DefaultCulture;
            }
            _processor.SetAuthenticationData(processor.MerchantId);
            // Debug mode is switched on either for this merchant id or when the app itself runs in
            // debug.
            if (processor.MerchantId == "StorageCommander-TestMerchant")
            {
                _processor.IsDebug = true;
            }
            if (App.IsDebug)
            {
                _processor.IsDebug = true;
            }
            // copy relevant data only over
            _processor.m_checks = new Velsatro.Financial.Processing.Check
            {
                m_AccountClass = (Velsatro.Financial.Processing.AccountClass)Enum.Parse(typeof(Velsatro.Financial.Processing.AccountClass), payment.CheckPayment.m_AccountClass.ToString()),
                m_AccountNumber = payment.CheckPayment.m_AccountNumber,
                m_AccountType = (Velsatro.Financial.Processing.AccountType)Enum.Parse(typeof(Velsatro.Financial.Processing.AccountType), payment.CheckPayment.m_AccountType.ToString()),
                m_BankNumber = payment.CheckPayment.m_BankNumber,
                m_CheckNumber = payment.CheckPayment.m_CheckNumber,
                m_RoutingNumber = payment.CheckPayment.m_RoutingNumber,
                m_FirstName = payment.CheckPayment.m_FirstName,
                m_LastName = payment.CheckPayment.m_LastName,
                m_CompanyName = payment.CheckPayment.m_CompanyName,
            };
            // The m_checks copy above converts enums by member name through Enum.Parse, so both
            // enum types must share names such as Business and Checking.
            _processor.GenerateToken();
            if (!string.IsNullOrEmpty(_processor.PayerIdentifier))
            {
                _tk.Token = _processor.PayerIdentifier;
                return true;
            }
            return false;
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // The close is cancelled while the fetch is still running, so the user can close only
            // after it completes.
            if (_worker.IsBusy)
            {
                e.Cancel = true;
                return;
            }
            // Handlers are detached before disposal so the worker holds no references back to the
            // window.
            _worker.RunWorkerCompleted -= _worker_RunWorkerCompleted;
            _worker.DoWork -= _worker_DoWork;
            _worker.Dispose();
            _worker = null;
            aiw.PostPageView();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Requires Owner to be set by the caller, since its icon is copied.
            Icon = Owner.Icon;
            aiw = new ApplicationInsightWindow("ACH Setup");
            _worker = new BackgroundWorker();
            _worker.DoWork += _worker_DoWork;
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;
            App.WaitCursorChange();
            // The Payment and CheckPayment objects must exist before the completed handler writes
            // fields into them.
            if (checkControl.Payment == null)
            {
                checkControl.Payment = new _PaymentBucket();
            }
            if (checkControl.Payment.CheckPayment == null)
            {
                checkControl.Payment.CheckPayment = new Check();
            }
            checkControl.Payment.ContractId = Contract.ContractId;
            _contractId = Contract.ContractId;
            // Starts the fetch only after _contractId is set, since DoWork reads it.
            _worker.RunWorkerAsync();
        }
    }
}
