using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.UserControls.Gauges
{
    /// <summary>
    /// Interaction logic for ContactClosure.xaml
    /// </summary>
    public partial class ContactClosure : UserControl
    {
        /// <summary>
        /// Shown on a 0 to 100 scale with major ticks every 10, so it is expected as a percentage.
        /// </summary>
        public double ClosureRateValue
        {
            get { return (double)GetValue(ClosureRateValueProperty); }
            set { SetValue(ClosureRateValueProperty, value); }
        }

        // Using a DependencyProperty as the backing store for ClosureRateValue.  This enables animation, styling, binding, etc...
        public static DependencyProperty ClosureRateValueProperty =
            DependencyProperty.Register("ClosureRateValue", typeof(double), typeof(ContactClosure));

        public ContactClosure()
        {
            InitializeComponent();
        }
    }
}
