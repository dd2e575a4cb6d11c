/*
 * Shows the details of a failed card payment held by the processor in pm, and can email them as a
 * support report. The caller must set pm, and must set Location before Send is pressed. The
 * read-only properties pass the processor's amount, order id, response and masked card digits
 * straight through for binding. buttonSend_Click builds a plain-text body from the location's
 * contact details, those same processor values and the running assembly version, then sends it and
 * closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for PayproErrorWindow.xaml
    /// </summary>
    public partial class PayproErrorWindow : Window
    {
        public Financial.Processing.IProcessor pm;
        private ApplicationInsightWindow aiw;

        #region Dependency Properties
        public static readonly DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(ESTServices._Location), typeof(PayproErrorWindow));
        #endregion

        #region Properties
        /// <summary>
        /// Each of these getters reads pm on every call, so pm must be assigned before the XAML
        /// binds to them.
        /// </summary>
        public decimal Amount
        {
            get { return pm.Amount; }
        }

        public string First
        {
            get { return pm.m_creditCard.AccountFirstFour(); }
        }

        public string Last
        {
            get { return pm.m_creditCard.AccountLastFour(); }
        }

        public ESTServices._Location Location
        {
            get { return (ESTServices._Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        public int OrderId
        {
            get { return pm.OrderId; }
        }

        public string Response
        {
            get { return pm.m_Response.ToString(); }
        }

        public string ResponseText
        {
            get { return pm.m_sResponseText; }
        }
        #endregion

        #region Constructor
        public PayproErrorWindow()
        {
            InitializeComponent();
            aiw = new ApplicationInsightWindow("PayPro Error");
        }
        #endregion

        #region Methods
        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            aiw.PostPageView();
            DialogResult = true;
            Close();
        }

        private void buttonSend_Click(object sender, RoutedEventArgs e)
        {
            string body = string.Empty;
            string address = "Unknown";
            string phone = "Unknown";

            // Only the first primary phone and the first facility address are used; if none
            // matches, the text stays Unknown.
            foreach (ESTServices._PhoneNumber pn in Location.LocationInfo.Phones)
            {
                if (pn.Type == ESTServices.EnumPhoneTypes.Primary)
                {
                    phone = pn.Number;
                    break;
                }
            }

            foreach (ESTServices._Address ad in Location.LocationInfo.Addresses)
            {
                if (ad.Type == ESTServices.EnumAddressTypes.Facility)
                {
                    address = ad.AddressLine1 + " " + ad.AddressLine2 + " " + ad.City + ", " + ad.Region + " " + ad.PostalCode;
                    break;
                }
            }

            // The assembly version goes into the body so the report identifies the running build.
            Version v = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

            body = $"Facility Name: {Location.LocationInfo.BusinessName}\n\nFacility Phone: {phone}\n\nFacility Address: {address}" +
                $"\n\nResponse: {pm.m_Response}\n\nResponse Text:{pm.m_sResponseText}\n\nOrder Id:{pm.OrderId}\n\nCard Number" +
                $"{pm.m_creditCard.AccountFirstFour()}...{pm.m_creditCard.AccountLastFour()}\n\nAmount:{pm.Amount.ToString("C")}" +
                $"\n\nSC Program Version: {v.ToString()}" +
                "\n\n\n(This message was generated automatically by Storage Commander - Velsatro Software 555-555-0100)";

            // The recipient stays empty unless the support checkbox is checked, in which case the
            // processor's support address is used.
            string recipient = string.Empty;
            if ((bool)checkPayproSupport.IsChecked)
            {
                recipient += "support@openedgepay.com";
            }

            App.EmailToCustomer(Location, recipient, "Credit card transaction error - Storage Commander",
                    body, null, null);

            // Both buttons set DialogResult to true, so the caller cannot tell from it whether a
            // report was sent.
            DialogResult = true;
            Close();
        }
        #endregion
    }
}
