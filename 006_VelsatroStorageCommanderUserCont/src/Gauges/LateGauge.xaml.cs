using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.UserControls.Gauges
{
    /// <summary>
    /// Interaction logic for LateGauge.xaml
    /// </summary>
    public partial class LateGauge : UserControl
    {
        public LateGauge()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Shown on a 0 to 100 scale with major ticks every 10, so it is expected as a percentage;
        /// it is 0 until set.
        /// </summary>
        public double LateValue
        {
            get { return (double)GetValue(LateValueProperty); }
            set { SetValue(LateValueProperty, value); }
        }

        // Using a DependencyProperty as the backing store for LateValue.  This enables animation, styling, binding, etc...
        public static DependencyProperty LateValueProperty =
            DependencyProperty.Register("LateValue", typeof(double), typeof(LateGauge));

        public double LateGoal
        {
            get { return (double)GetValue(LateGoalProperty); }
            set { SetValue(LateGoalProperty, value); }
        }

        // Using a DependencyProperty as the backing store for LateGoal.  This enables animation, styling, binding, etc...
        public static DependencyProperty LateGoalProperty =
            DependencyProperty.Register("LateGoal", typeof(double), typeof(LateGauge));
    }
}
