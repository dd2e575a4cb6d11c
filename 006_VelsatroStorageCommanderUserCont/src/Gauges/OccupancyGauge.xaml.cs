/*
 * WPF user control exposing two independent bindable doubles, the current occupancy and an
 * occupancy goal, for its markup to display; neither property validates, coerces or reacts to the
 * other.
 */
using System.Windows;
using System.Windows.Controls;


namespace Velsatro.StorageCommander.UserControls.Gauges
{
	/// <summary>
	/// Interaction logic for OccupancyGauge.xaml
	/// </summary>
	public partial class OccupancyGauge : UserControl
	{
		public static DependencyProperty OccupancyValueProperty = DependencyProperty.Register("OccupancyValue", typeof(double), typeof(OccupancyGauge));
		/// <summary>
		/// Like OccupancyValue, this is registered without metadata, so both default to 0.0 and
		/// have no change callback.
		/// </summary>
		public static DependencyProperty OccupancyGoalProperty = DependencyProperty.Register("OccupancyGoal", typeof(double), typeof(OccupancyGauge));

		public OccupancyGauge()
		{
			this.InitializeComponent();
		}

		public double OccupancyValue
		{
			get { return (double)this.GetValue(OccupancyValueProperty); }
			set { this.SetValue(OccupancyValueProperty, value); }
		}

		public double OccupancyGoal
		{
			get { return (double)this.GetValue(OccupancyGoalProperty); }
			set { this.SetValue(OccupancyGoalProperty, value); }
		}
	}
}
