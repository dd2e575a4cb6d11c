using System.Windows;
using System.Windows.Controls;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// The customer screen's insurance page: the facility's coverage choices, with the one the
    /// clerk picked on the Insurance tab highlighted. The InsuranceControl fills it.
    /// </summary>
    public partial class CustomerInsuranceControl : UserControl
    {
        public static DependencyProperty InsuranceItemsProperty = DependencyProperty.Register("InsuranceItems", typeof(_Products[]), typeof(CustomerInsuranceControl));
        public static DependencyProperty SelectedInsuranceProperty = DependencyProperty.Register("SelectedInsurance", typeof(_Products), typeof(CustomerInsuranceControl));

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

        public CustomerInsuranceControl()
        {
            InitializeComponent();
        }
    }
}
