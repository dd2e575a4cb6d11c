/*
 * Holds one address for display: the Address dependency property stores an ESTServices._Address
 * that the control's XAML can bind to, and FacilityInfoWindow creates one of these per address
 * tab.
 */
using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for BasicAddressControl.xaml
    /// </summary>
    public partial class BasicAddressControl : UserControl
    {
        /// <summary>
        /// Registered without metadata, so Address is null until a caller sets it.
        /// </summary>
        public static DependencyProperty AddressProperty = DependencyProperty.Register("Address", typeof(ESTServices._Address), typeof(BasicAddressControl));

        public ESTServices._Address Address
        {
            get
            {
                return (ESTServices._Address)GetValue(AddressProperty);
            }
            set
            {
                SetValue(AddressProperty, value);
            }
        }

        public BasicAddressControl()
        {
            InitializeComponent();
        }
    }
}
