using System.Diagnostics.CodeAnalysis;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Gauge.Automation.Peers
{
	/// <summary>
	/// Exposes <see cref="PointerBase"/> types to UI Automation.
	/// <remarks>
	/// This class does not presently provide a content model.
	/// </remarks>
	/// </summary>
	public class PointerBaseAutomationPeer : FrameworkElementAutomationPeer, IRangeValueProvider
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PointerBaseAutomationPeer"/> class.
		/// </summary>
		/// <param name="owner">The element that is associated with this <see cref="PointerBaseAutomationPeer"/>.</param>
		public PointerBaseAutomationPeer(PointerBase owner) : base(owner)
		{
		}
		
		/// <summary>
		/// Gets the control type of the element that is associated with the automation peer.
		/// </summary>
		/// <returns>
		/// A value of the enumeration.
		/// </returns>
		protected override AutomationControlType GetAutomationControlTypeCore()
		{
			return AutomationControlType.Custom;
		}
		
		/// <summary>
		/// Gets the class name for this peer.
		/// </summary>
		/// <returns>
		/// The class name for this peer, which is the class name of the associated element minus the namespace.
		/// </returns>
		protected override string GetClassNameCore()
		{
			return Owner.GetType().Name;
		}

		#region Pattern Implementations
		
		/// <summary>
		/// Gets the object that supports the specified pattern.
		/// </summary>
		/// <param name="patternInterface">An enumeration value that specifies the pattern.</param>
		/// <returns>
		/// An object that implements the <see cref="T:System.Windows.Automation.Provider.IRangeValueProvider"/> interface and supports the <see cref="System.Windows.Automation.Peers.PatternInterface.RangeValue"/> identifier; otherwise, null.
		/// </returns>
		public override object GetPattern(PatternInterface patternInterface)
		{
			if (PatternInterface.RangeValue == patternInterface)
				return this;
			return null;
		}
		
		#endregion

		#region IRangeValueProvider Members

		[SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		bool IRangeValueProvider.IsReadOnly
		{
			get { return true; }
		}

		[SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		double IRangeValueProvider.LargeChange
		{
			get { return double.NaN; }
		}

		[SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		double IRangeValueProvider.Maximum
		{
			get { return ((PointerBase) Owner).Maximum; }
		}

		[SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		double IRangeValueProvider.Minimum
		{
			get { return ((PointerBase) Owner).Minimum; }
		}

		[SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		void IRangeValueProvider.SetValue(double value)
		{
		}

		[SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		double IRangeValueProvider.SmallChange
		{
			get { return double.NaN; }
		}

		[SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		double IRangeValueProvider.Value
		{
			get { return ((PointerBase) Owner).Value; }
		}

		#endregion

		#region Property Change Notifications

		internal void RaiseMaximumPropertyChanged(double oldValue, double newValue)
		{
			if (oldValue != newValue)
				RaisePropertyChangedEvent(RangeValuePatternIdentifiers.MaximumProperty, oldValue, newValue);
		}

		internal void RaiseMinimumPropertyChanged(double oldValue, double newValue)
		{
			if (oldValue != newValue)
				RaisePropertyChangedEvent(RangeValuePatternIdentifiers.MinimumProperty, oldValue, newValue);
		}

		internal void RaiseValuePropertyChanged(double oldValue, double newValue)
		{
			if (oldValue != newValue)
				RaisePropertyChangedEvent(RangeValuePatternIdentifiers.ValueProperty, oldValue, newValue);
		}
		
		#endregion
	}
}
