/// CustomerWindow.xaml.cs - To show the customer Transactions, Move In Contract or Insurance Policy
/// for them to read and sign/initial on the signature pad at the kiosk

using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Button = System.Windows.Controls.Button;
using ComboBox = System.Windows.Controls.ComboBox;
using Control = System.Windows.Controls.Control;
using Image = System.Windows.Controls.Image;
using MessageBox = System.Windows.MessageBox;
using TextBox = System.Windows.Controls.TextBox;
using ToolTip = System.Windows.Controls.ToolTip;
using TreeView = System.Windows.Controls.TreeView;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for CustomerWindow.xaml
    /// </summary>
    public partial class CustomerWindow : Window
    {
        /// <summary>
        /// Each value maps to one control type that SwitchContent creates; CurrentContent records
        /// the value last chosen.
        /// </summary>
        public enum ScreenContent
        {
            ImageMarquee,
            Transactions,
            Contract,
            Insurance,
            Payment,
            CCSignature,
        };

        public bool bIsCcPayment = false;
        public ScreenContent CurrentContent { get; set; }

        public CustomerWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each call puts a new control in the content area, so nothing carries over from an
        /// earlier control of the same kind. A value outside the listed cases leaves the area empty
        /// and CurrentContent unchanged.
        /// </summary>
        public void SwitchContent(ScreenContent s)
        {
            //fix for marquee timer left running
            if (this.CurrentContent == ScreenContent.ImageMarquee)
            {
                // CurrentContent starts at ImageMarquee, the first value, before anything is
                // shown, so the content can still be null here, and the type check guards the
                // cast.
                if (this.contentMain.Content != null)
                {
                    if (this.contentMain.Content.GetType() == typeof(CustomerMarqueeControl))
                    {
                        ((CustomerMarqueeControl)this.contentMain.Content).StopTimer();
                    }
                }

                               
            }
            // Clearing first means that a value with no case below leaves the area empty, not
            // showing the old control.
            this.contentMain.Content = null;
            switch (s)
            {
                case ScreenContent.ImageMarquee:
                    this.contentMain.Content = new CustomerMarqueeControl();
                    this.CurrentContent = ScreenContent.ImageMarquee;
                    break;
                case ScreenContent.Transactions:
                    this.contentMain.Content = new CustomerTransactionControl();
                    this.CurrentContent = ScreenContent.Transactions;
                    break;
                case ScreenContent.Insurance:
                    this.contentMain.Content = new CustomerInsuranceControl();
                    this.CurrentContent = ScreenContent.Insurance;
                    break;
                case ScreenContent.Contract:
                    // The new control starts with defaults, so whoever switches to it must still
                    // set its documentPath and Cart through contentMain.Content before it loads,
                    // because its Loaded handler reads the file.
                    this.contentMain.Content = new CustomerDocumentControl();
                    this.CurrentContent = ScreenContent.Contract;
                    break;
                case ScreenContent.Payment:
                    this.contentMain.Content = new CustomerPaymentControl();
                    this.CurrentContent = ScreenContent.Payment;
                    break;
                case ScreenContent.CCSignature:
                    // Like the other cases, this creates the control without data; anything it
                    // needs is set by the caller afterwards.
                    this.contentMain.Content = new CustomerCCSignatureControl();
                    this.CurrentContent = ScreenContent.CCSignature;
                    break;
            }
        }


    }

}
