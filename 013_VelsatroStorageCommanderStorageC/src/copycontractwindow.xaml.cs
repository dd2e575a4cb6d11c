/*
 * A dialog that exposes a contract and an autopay flag as dependency properties for the caller to
 * set before showing it. When it loads, it copies the flag into its checkbox. On OK it posts a
 * page view through the insight window made in the constructor, then closes with a true result.
 */
using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for CopyContractWindow.xaml
    /// </summary>
    public partial class CopyContractWindow : Window
    {
        public static DependencyProperty ContractProperty = DependencyProperty.Register("Contract", typeof(ESTServices._Contract), typeof(CopyContractWindow));
        public ESTServices._Contract Contract { get { return (ESTServices._Contract)GetValue(ContractProperty); } set { SetValue(ContractProperty, value); } }

        public static DependencyProperty HasAutoPayProperty = DependencyProperty.Register("HasAutoPay", typeof(bool), typeof(CopyContractWindow));
        public bool HasAutoPay { get { return (bool)GetValue(HasAutoPayProperty); } set { SetValue(HasAutoPayProperty, value); } }
        /// <summary>
        /// Created once in the constructor, so it already exists when OK uses it.
        /// </summary>
        ApplicationInsightWindow aiw;

        public CopyContractWindow()
        {
            InitializeComponent();
            aiw = new ApplicationInsightWindow("Copy Contract");
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            // Cancel or the close box skips this, so only confirmed copies are posted.
            aiw.PostPageView();
            DialogResult = true;
            Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The copy goes one way only: ticking or clearing the checkbox here does not write
            // back to HasAutoPay, so the caller has to read the control's state in some other way.
            checkAutopay.IsChecked = HasAutoPay;
        }
    }
}
