using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.UserControls.Gauges
{
    /// <summary>
    /// Interaction logic for AgingVSPrepaid.xaml
    /// </summary>
    public partial class AgingVSPrepaidGauge : UserControl
    {
        public AgingVSPrepaidGauge()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Drawn by the red needle on the same scale as PrepaidValue, from 0 to Maximum.
        /// </summary>
        public double AgingValue
        {
            get { return (double)GetValue(AgingValueProperty); }
            set { SetValue(AgingValueProperty, value); }
        }


        // Using a DependencyProperty as the backing store for AgingValue.  This enables animation, styling, binding, etc...
        public static DependencyProperty AgingValueProperty =
            DependencyProperty.Register("AgingValue", typeof(double), typeof(AgingVSPrepaidGauge));

        /// <summary>
        /// Drawn by the green needle; both needles share one scale, so they can be compared
        /// directly.
        /// </summary>
        public double PrepaidValue
        {
            get { return (double)GetValue(PrepaidValueProperty); }
            set { SetValue(PrepaidValueProperty, value); }
        }

        // Using a DependencyProperty as the backing store for PrepaidValue.  This enables animation, styling, binding, etc...
        public static DependencyProperty PrepaidValueProperty =
            DependencyProperty.Register("PrepaidValue", typeof(double), typeof(AgingVSPrepaidGauge));

        /// <summary>
        /// Upper end of the shared tick scale, 1000 by default. Values above it fall outside the
        /// dial's labelled range, so set it at least as large as the bigger of the two values.
        /// </summary>
        public double Maximum
        {
            get { return (double)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Maximum.  This enables animation, styling, binding, etc...
        public static DependencyProperty MaximumProperty =
            DependencyProperty.Register("Maximum", typeof(double), typeof(AgingVSPrepaidGauge), new PropertyMetadata(1000.0));

        public string TickStringFormat
        {
            get { return (string)GetValue(TickStringFormatProperty); }
            set { SetValue(TickStringFormatProperty, value); }
        }

        // Using a DependencyProperty as the backing store for TickStringFormat.  This enables animation, styling, binding, etc...
        public static DependencyProperty TickStringFormatProperty =
            DependencyProperty.Register("TickStringFormat", typeof(string), typeof(AgingVSPrepaidGauge), new PropertyMetadata(""));

    }
}
