/// CustomerTransactionControl.xaml.cs - To show the customer transactions on their second display

using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Media;
using System.Windows.Threading;

using Brushes = System.Windows.Media.Brushes;
using ComboBox = System.Windows.Controls.ComboBox;
using Control = System.Windows.Controls.Control;
using MessageBox = System.Windows.MessageBox;
using PhoneNumberTypeSelection = Velsatro.StorageCommander.StorageCommanderV5.Controls.PhoneNumberTypeSelection;
using TextBox = System.Windows.Controls.TextBox;
using UserControl = System.Windows.Controls.UserControl;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for CustomerTransactionControl.xaml
    /// </summary>
    public partial class CustomerTransactionControl : UserControl
    {
        public static DependencyProperty TransactionCartProperty = DependencyProperty.Register("TransactionCart", typeof(ESTServices._TransactionCart), typeof(CustomerTransactionControl));
        public ESTServices._TransactionCart TransactionCart
        {
            get { return (ESTServices._TransactionCart)GetValue(TransactionCartProperty); }
            set { SetValue(TransactionCartProperty, value); }
        }

        public CustomerTransactionControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Walks up the logical tree, starting at this control's parent, to the first Window and
        /// paints it AliceBlue. Without such an ancestor nothing is painted.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            DependencyObject parent = this.Parent;
            while (parent != null && !(parent is Window))
            {
                parent = LogicalTreeHelper.GetParent(parent);
            }
            if (parent is Window window)
                window.Background = Brushes.AliceBlue;
        }

    }
}
