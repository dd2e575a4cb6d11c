using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.UserControls.Gauges
{
    /// <summary>
    /// Interaction logic for ContactsBreakout.xaml
    /// </summary>
    public partial class ContactsBreakout : UserControl
    {
        public ContactsBreakout()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each channel fills a bar whose Maximum is 100, so values are read as percentages. WPF
        /// clamps anything above 100 to a full bar.
        /// </summary>
        public double InternetValue
        {
            get { return (double)GetValue(InternetValueProperty); }
            set { SetValue(InternetValueProperty, value); }
        }

        // Using a DependencyProperty as the backing store for InternetValue.  This enables animation, styling, binding, etc...
        public static DependencyProperty InternetValueProperty =
            DependencyProperty.Register("InternetValue", typeof(double), typeof(ContactsBreakout));

        public double PhoneValue
        {
            get { return (double)GetValue(PhoneValueProperty); }
            set { SetValue(PhoneValueProperty, value); }
        }

        // Using a DependencyProperty as the backing store for PhoneValue.  This enables animation, styling, binding, etc...
        public static DependencyProperty PhoneValueProperty =
            DependencyProperty.Register("PhoneValue", typeof(double), typeof(ContactsBreakout));

        public double WalkInValue
        {
            get { return (double)GetValue(WalkInValueProperty); }
            set { SetValue(WalkInValueProperty, value); }
        }

        // Using a DependencyProperty as the backing store for WalkInValue.  This enables animation, styling, binding, etc...
        public static DependencyProperty WalkInValueProperty =
            DependencyProperty.Register("WalkInValue", typeof(double), typeof(ContactsBreakout));

        public double CallCenterValue
        {
            get { return (double)GetValue(CallCenterValueProperty); }
            set { SetValue(CallCenterValueProperty, value); }
        }

        // Using a DependencyProperty as the backing store for CallCenterValue.  This enables animation, styling, binding, etc...
        public static DependencyProperty CallCenterValueProperty =
            DependencyProperty.Register("CallCenterValue", typeof(double), typeof(ContactsBreakout));

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The sample values, which add up to 100, are set only inside the designer; at run
            // time every bar stays at 0 until the caller sets it.
            if (System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                this.InternetValue = 30;
                this.CallCenterValue = 10;
                this.PhoneValue = 50;
                this.WalkInValue = 10;
            }
        }
    }
}
