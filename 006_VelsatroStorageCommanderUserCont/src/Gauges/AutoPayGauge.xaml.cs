/*
 * WPF user control holding one bindable double, AutoPayValue, kept in the dependency property
 * system so bindings and the markup can read and set it.
 */
using System.Windows;
using System.Windows.Controls;


namespace Velsatro.StorageCommander.UserControls.Gauges
{
	/// <summary>
	/// Interaction logic for AutoPayGauge.xaml
	/// </summary>
	public partial class AutoPayGauge : UserControl
	{
		/// <summary>
		/// Registered without metadata, so the default is 0.0 and no change callback runs.
		/// </summary>
		public static DependencyProperty AutoPayValueProperty = DependencyProperty.Register("AutoPayValue", typeof(double), typeof(AutoPayGauge));

		public AutoPayGauge()
		{
			this.InitializeComponent();
		}

		public double AutoPayValue
		{
			get { return (double)this.GetValue(AutoPayValueProperty); }
			set { this.SetValue(AutoPayValueProperty, value); }
		}
	}
}
