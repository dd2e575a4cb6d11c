using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.UserControls.Gauges
{
    /// <summary>
    /// Interaction logic for InsuranceSaturation.xaml
    /// </summary>
    public partial class InsuranceSaturation : UserControl
    {
        public InsuranceSaturation()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Shown on a 0 to 100 scale with major ticks every 10, so it is expected as a percentage;
        /// the needle rests at 0 until this is set.
        /// </summary>
        public double InsuranceValue
        {
            get { return (double)GetValue(InsuranceValueProperty); }
            set { SetValue(InsuranceValueProperty, value); }
        }

        // Using a DependencyProperty as the backing store for InsuranceValue.  This enables animation, styling, binding, etc...
        public static DependencyProperty InsuranceValueProperty =
            DependencyProperty.Register("InsuranceValue", typeof(double), typeof(InsuranceSaturation));

        public double InsuranceGoal
        {
            get { return (double)GetValue(InsuranceGoalProperty); }
            set { SetValue(InsuranceGoalProperty, value); }
        }

        // Using a DependencyProperty as the backing store for InsuranceGoal.  This enables animation, styling, binding, etc...
        public static DependencyProperty InsuranceGoalProperty =
            DependencyProperty.Register("InsuranceGoal", typeof(double), typeof(InsuranceSaturation));
    }
}
