using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Velsatro.Financial.Processing;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Velsatro.StorageCommander.StorageCommanderV5.Misc.Hardware_Interfaces;
using Velsatro.StorageCommander.StorageCommanderV5.Properties;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// The check tender of the payment screens and the bank account of ACH auto-pay: the fields
    /// write straight into Payment.CheckPayment, the amount into Payment.CheckBalance. Scan Check
    /// reads them from the Norlara check reader; where the facility takes ACH (EnableACH) the
    /// scanned check is then debited through the facility's processor.
    /// </summary>
    public partial class CheckControl : UserControl
    {
        public static readonly DependencyProperty BalanceDueProperty = DependencyProperty.Register
                    ("BalanceDue", typeof(decimal), typeof(CheckControl), new FrameworkPropertyMetadata(new decimal(0), FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty EnableACHProperty = DependencyProperty.Register
                    ("EnableACH", typeof(bool), typeof(CheckControl), new PropertyMetadata(false));

        public static readonly DependencyProperty IsAchEftProcessedProperty = DependencyProperty.Register
                    ("IsAchEftProcessed", typeof(bool), typeof(CheckControl), new PropertyMetadata(false));

        public static readonly DependencyProperty PaymentProperty = DependencyProperty.Register
                    ("Payment", typeof(_PaymentBucket), typeof(CheckControl));

        public decimal BalanceDue
        {
            get { return (decimal)GetValue(BalanceDueProperty); }
            set { SetValue(BalanceDueProperty, value); }
        }

        public bool EnableACH
        {
            get { return (bool)GetValue(EnableACHProperty); }
            set { SetValue(EnableACHProperty, value); }
        }

        /// <summary>
        /// True once the check has gone through the processor electronically (ACH/EFT); the
        /// payment window then has to be finished.
        /// </summary>
        public bool IsAchEftProcessed
        {
            get { return (bool)GetValue(IsAchEftProcessedProperty); }
            set { SetValue(IsAchEftProcessedProperty, value); }
        }

        public _PaymentBucket Payment
        {
            get { return (_PaymentBucket)GetValue(PaymentProperty); }
            set { SetValue(PaymentProperty, value); }
        }

        public CheckControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the MICR fields and the front image from the check reader. With ACH on, a check
        /// amount to take and the check not yet taken (as the payment screens test it), the check
        /// is debited at once.
        /// </summary>
        private void buttonScanCheck_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                // Null after a scan error, which the user has already been told of.
                NorlaraScanObject scan = NorlaraScan.Scan(SCMagTekControl.SCMagTekControl.DocType.CHECK) as NorlaraScanObject;
                if (scan == null)
                {
                    return;
                }
                Payment.CheckPayment.m_RoutingNumber = scan.RoutingNumber;
                Payment.CheckPayment.m_AccountNumber = scan.AccountNumber;
                Payment.CheckPayment.m_CheckNumber = scan.CheckNumber;
                imageCheckFront.Source = scan.ImageFrontBitmap;

                if (EnableACH && Payment.CheckBalance > 0 && !Payment.CheckProcessed)
                {
                    ProcessAch();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Debits the check's account for Payment.CheckBalance through the facility's processor,
        /// set up as the autopay run sets it up for ACH. An approved or pending debit marks the
        /// check processed under its payment transaction, and the payment window finishes.
        /// </summary>
        private void ProcessAch()
        {
            _Location location = ((MainWindow)Application.Current.MainWindow).CurrentFacility;
            _Processor processor = App.GetProcessorFromLocation(location);
            if (processor == null)
            {
                App.MessageBoxShow("The processor information was not loaded.  Please check the processor settings in the facility setup. (Check-ACH)");
                return;
            }

            IProcessor proc;
            switch (processor.ProcessorType)
            {
                case EnumProcessorTypes.PayPros:
                    proc = ProcessorBase.ProcessorByType(ChargeEngine.ISOEngine);
                    proc.Merchant = processor.RetailToken;
                    break;
                case EnumProcessorTypes.OpenEdge:
                    proc = ProcessorBase.ProcessorByType(ChargeEngine.OpenEdgeEngine);
                    proc.Merchant = processor.RetailToken;
                    ((OpenEdge)proc).AchTransactionConditionCode = OpenEdge.EnumAchTransactionConditionCode.PPD_PrearrangedPayment;
                    break;
                case EnumProcessorTypes.StorageCommanderPay:
                    proc = ProcessorBase.ProcessorByType(ChargeEngine.StorageCommanderPay);
                    ((StorageCommanderPay)proc).SetAuthenticationData(processor.MerchantId);
                    ((StorageCommanderPay)proc).LanguagePreferenceMerchant = location.DefaultCulture;
                    if (processor.MerchantId == "StorageCommander-TestMerchant")
                    {
                        ((StorageCommanderPay)proc).IsDebug = true;
                    }
                    break;
                case EnumProcessorTypes.TDBank:
                    proc = ProcessorBase.ProcessorByType(ChargeEngine.TD);
                    proc.Merchant = processor.MerchantId;
                    ((TD)proc).IsCanada = location.LocationInfo.Addresses.Any(a => a.Country != null && a.Country.ToLower().StartsWith("ca"));
                    ((TD)proc).SetCredentials(!string.IsNullOrEmpty(processor.MerchantId) ? Convert.ToInt32(processor.MerchantId) : 0, processor.MerchantPassword, processor.RegKey, processor.AchMerchantId, "", !string.IsNullOrEmpty(processor.DeviceId) ? Convert.ToInt32(processor.DeviceId) : 0);
                    break;
                case EnumProcessorTypes.ELTEREL:
                    proc = ProcessorBase.ProcessorByType(ChargeEngine.ElterelPayments);
                    ((Elterel)proc).SetAuthenticationData(processor.MerchantId, processor.MerchantName, processor.MerchantPassword, processor.DeviceId, Settings.Default.PAXDevId, processor.ECommerceId, processor.GatewayId, processor.RegKey);
                    ((Elterel)proc).AchTransactionConditionCode = Elterel.EnumAchTransactionConditionCode.BusinessToBusiness_CCD;
                    break;
                case EnumProcessorTypes.FirstAmerican:
                    proc = ProcessorBase.ProcessorByType(ChargeEngine.FirstAmericanBank);
                    ((FirstAmerican)proc).SetAuthenticationData(new Guid(processor.GatewayId), processor.MerchantId, processor.DeviceId, processor.TransCenterId, processor.RetailId, processor.BankId, processor.AchDeviceId);
                    ((FirstAmerican)proc).IsUsingDevice = false;
                    break;
                default:
                    // Cayan's processor (008) has no ACH.
                    App.MessageBoxShow("The facility's processor does not take ACH payments.");
                    return;
            }

            Response_PayTran res = App.estClient.GetPaymentTransaction(Guid.Empty, EnumTransactionTypes.PaymentCheck, App.RegistrationAuthorization);
            if (!res.Success)
            {
                App.MessageBoxShow(res.ErrorDescription[0]);
                return;
            }

            proc.OrderId = res.OrderId;
            proc.Amount = Payment.CheckBalance;
            proc.bRecurringCharge = false;
            proc.cardholderPresent = true;
            proc.m_checks = new Velsatro.Financial.Processing.Check
            {
                m_AccountClass = Payment.CheckPayment.m_AccountClass == ConfigurationManager.ESTServices.AccountClass.Business ? Velsatro.Financial.Processing.AccountClass.Business : Velsatro.Financial.Processing.AccountClass.Personal,
                m_AccountType = Payment.CheckPayment.m_AccountType == ConfigurationManager.ESTServices.AccountType.Savings ? Velsatro.Financial.Processing.AccountType.Savings : Velsatro.Financial.Processing.AccountType.Checking,
                m_RoutingNumber = Payment.CheckPayment.m_RoutingNumber,
                m_AccountNumber = Payment.CheckPayment.m_AccountNumber,
                m_BankNumber = Payment.CheckPayment.m_BankNumber,
                m_CheckNumber = Payment.CheckPayment.m_CheckNumber,
                m_FirstName = Payment.CheckPayment.m_FirstName,
                m_LastName = Payment.CheckPayment.m_LastName,
                m_CompanyName = Payment.CheckPayment.m_CompanyName
            };
            proc.AchRequest();

            App.estClient.UpdatePaymentStatus(res.TransactionId, proc.m_sResponseText, "ACH", App.RegistrationAuthorization);
            if (!string.IsNullOrEmpty(proc.TransId))
            {
                App.estClient.UpdateProcessorTransactionId(res.TransactionId, proc.TransId, App.RegistrationAuthorization);
            }

            // A debit that comes back Pending is taken like an approved one, as the autopay run
            // takes it.
            if (proc.m_Response == ResponseType.Approved || proc.m_Response == ResponseType.Pending)
            {
                Payment.ProcessorId = processor.ProcessorId;
                Payment.CheckTransaction = res.TransactionId;
                Payment.CheckApproval = proc.m_sApprovalCode;
                // The payment window saves this token as the ACH autopay account when asked to.
                Payment.CheckPayment.PayerIdentifierToken = proc.PayerIdentifier;
                Payment.CheckProcessed = true;
                IsAchEftProcessed = true;
            }
            else
            {
                App.MessageBoxShow("The check was not processed: " + proc.m_sResponseText, "ACH", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Lets go of the scanned check image.
        /// </summary>
        public void UnInit()
        {
            imageCheckFront.Source = null;
        }
    }

    /// <summary>
    /// Checks a radio button when the bound enum equals its ConverterParameter; checking it
    /// writes that value back.
    /// </summary>
    public class CheckEnumMatchConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null && value.Equals(parameter);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return true.Equals(value) ? parameter : Binding.DoNothing;
        }
    }
}
