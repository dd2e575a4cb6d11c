/*
 * WPF user control that takes move-in and move-out figures as bindable doubles and keeps NetValue
 * equal to move-in minus move-out. Each input's change callback recomputes the difference from its
 * new value and the other input's current value, so the inputs can be set in either order.
 */
using System.Windows;
using System.Windows.Controls;


namespace Velsatro.StorageCommander.UserControls.Gauges
{
	/// <summary>
	/// Interaction logic for NetRentalActivity.xaml
	/// </summary>
	public partial class NetRentalActivity : UserControl
	{
		public static DependencyProperty MoveInValueProperty = DependencyProperty.Register("MoveInValue", typeof(double), typeof(NetRentalActivity),
new PropertyMetadata(new PropertyChangedCallback(MoveInChanged)));
		public static DependencyProperty MoveOutValueProperty = DependencyProperty.Register("MoveOutValue", typeof(double), typeof(NetRentalActivity),
		new PropertyMetadata(new PropertyChangedCallback(MoveOutChanged)));
		public static DependencyProperty NetValueProperty = DependencyProperty.Register("NetValue", typeof(double), typeof(NetRentalActivity));

		public NetRentalActivity()
		{
			this.InitializeComponent();
		}

		static void MoveInChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			// For example, a new move-in of 12 with a move-out of 5 sets NetValue to 7; the
			// callback fires only when the value actually changes.
			d.SetValue(NetValueProperty, (((double) e.NewValue) - ((double)d.GetValue(MoveOutValueProperty))));
		}

		public double MoveInValue
		{
			get { return (double)this.GetValue(MoveInValueProperty); }
			set { this.SetValue(MoveInValueProperty, value); }
		}

		static void MoveOutChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			// The operands stay in the same order as in MoveInChanged, so NetValue goes negative
			// when move-outs exceed move-ins.
			d.SetValue(NetValueProperty, (((double)d.GetValue(MoveInValueProperty)) - ((double)e.NewValue)));
		}

		public double MoveOutValue
		{
			get { return (double)this.GetValue(MoveOutValueProperty); }
			set { this.SetValue(MoveOutValueProperty, value); }
		}

		public double NetValue
		{
			get { return (double)this.GetValue(NetValueProperty); }
			// NetValue can be set directly, but the next change to either input overwrites it.
			set { this.SetValue(NetValueProperty, value); }
		}
	}
}
