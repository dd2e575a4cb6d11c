using System;
using System.Windows;
using System.Windows.Controls;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// The Insurance tab of move-in, existing-contract setup and contract detail: the facility's
    /// insurance products (SelectedInsurance goes onto the contract as a product), or the tenant's
    /// own policy (the self-insured fields of contract, with a copy of the policy document), and
    /// the customer's insurance signature.
    /// </summary>
    public partial class InsuranceControl : UserControl
    {
        public static DependencyProperty CartProperty = DependencyProperty.Register("Cart", typeof(_CartContainer), typeof(InsuranceControl));
        public static DependencyProperty contractProperty = DependencyProperty.Register("contract", typeof(_Contract), typeof(InsuranceControl));
        public static DependencyProperty InsuranceItemsProperty = DependencyProperty.Register("InsuranceItems", typeof(_Products[]), typeof(InsuranceControl));
        public static DependencyProperty SelectedInsuranceProperty = DependencyProperty.Register("SelectedInsurance", typeof(_Products), typeof(InsuranceControl));

        /// <summary>
        /// The insurance signature captured on the customer screen.
        /// </summary>
        public byte[] signature_data;

        /// <summary>
        /// The tenant's own policy document; the owning window stores it once the contract exists.
        /// </summary>
        public _BinaryObject UploadedDocument;

        public _CartContainer Cart
        {
            get { return (_CartContainer)GetValue(CartProperty); }
            set { SetValue(CartProperty, value); }
        }

        public _Contract contract
        {
            get { return (_Contract)GetValue(contractProperty); }
            set { SetValue(contractProperty, value); }
        }

        public _Products[] InsuranceItems
        {
            get { return (_Products[])GetValue(InsuranceItemsProperty); }
            set { SetValue(InsuranceItemsProperty, value); }
        }

        public _Products SelectedInsurance
        {
            get { return (_Products)GetValue(SelectedInsuranceProperty); }
            set { SetValue(SelectedInsuranceProperty, value); }
        }

        public InsuranceControl()
        {
            InitializeComponent();
            // A new contract holds the self-insured fields until the window copies them over.
            contract = new _Contract();
            comboPolicyType.ItemsSource = Enum.GetValues(typeof(EnumSelfInsuredTypes));
        }

        /// <summary>
        /// Puts the customer screen back to the marquee if this control had it showing insurance.
        /// </summary>
        public void UnInit()
        {
            CustomerWindow customerWindow = (CustomerWindow)App.FindCustomerWindow();
            if (customerWindow != null && customerWindow.CurrentContent == CustomerWindow.ScreenContent.Insurance)
                customerWindow.SwitchContent(CustomerWindow.ScreenContent.ImageMarquee);
        }

        /// <summary>
        /// Shows the insurance choices on the customer screen when that is turned on.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateCustomerWindow();
        }

        private void UpdateCustomerWindow()
        {
            try
            {
                if (!Properties.Settings.Default.CustomerWindowEnabled || !Properties.Settings.Default.CustomerWindowInsurance)
                    return;
                CustomerWindow customerWindow = (CustomerWindow)App.FindCustomerWindow();
                if (customerWindow == null)
                {
                    App.StartCustomerWindow(CustomerWindow.ScreenContent.Insurance);
                    customerWindow = (CustomerWindow)App.FindCustomerWindow();
                }
                else if (customerWindow.CurrentContent != CustomerWindow.ScreenContent.Insurance)
                {
                    customerWindow.SwitchContent(CustomerWindow.ScreenContent.Insurance);
                }
                if (customerWindow != null && customerWindow.contentMain.Content is CustomerInsuranceControl customerInsurance)
                {
                    customerInsurance.InsuranceItems = InsuranceItems;
                    customerInsurance.SelectedInsurance = SelectedInsurance;
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void listInsuranceOptions_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SelectedInsurance = listInsuranceOptions.SelectedItem as _Products;
            UpdateCustomerWindow();
        }

        /// <summary>
        /// A tenant with their own policy takes none of the facility's insurance products.
        /// </summary>
        private void checkSelfInsured_Click(object sender, RoutedEventArgs e)
        {
            if (contract.IsSelfInsured)
                listInsuranceOptions.SelectedIndex = -1;
        }

        /// <summary>
        /// The document window hands the file back unsent when it has no saved contract; it is
        /// uploaded by the owning window (UpdateBinaryObjectWithHistory) after the contract is saved.
        /// </summary>
        private void buttonSelfInsuredInsertDoc_Click(object sender, RoutedEventArgs e)
        {
            InsertDocumentWindow window = new InsertDocumentWindow { Owner = App.GetTopParent(this) };
            window.ShowDialog();
            if (window.UploadedDocument != null)
            {
                UploadedDocument = window.UploadedDocument;
                textBlockSelfInsuredInsertDocStatus.Text = UploadedDocument.FileName;
            }
        }

        /// <summary>
        /// The customer signs for the insurance in the signature window on the customer screen;
        /// the signature is kept on the cart and here.
        /// </summary>
        private void buttonSignOnCustomerScreen_Click(object sender, RoutedEventArgs e)
        {
            if (Cart == null)
                return;
            SignatureWindow signatureWindow = new SignatureWindow
            {
                Top = Properties.Settings.Default.CustomerWindowTop,
                Left = Properties.Settings.Default.CustomerWindowLeft,
                Cart = Cart,
                TranType = SignatureWindow.SignatureType.Insurance
            };
            if (signatureWindow.ShowDialog() ?? false)
            {
                signature_data = Cart.InsuranceSignature;
                textSignatureStatus.Text = "Signed";
            }
        }

        private void buttonCancelSignature_Click(object sender, RoutedEventArgs e)
        {
            signature_data = null;
            if (Cart != null)
                Cart.InsuranceSignature = null;
            textSignatureStatus.Text = string.Empty;
        }
    }
}
