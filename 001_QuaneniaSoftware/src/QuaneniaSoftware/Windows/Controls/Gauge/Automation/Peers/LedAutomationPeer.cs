using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;

namespace QuaneniaSoftware.Windows.Controls.Gauge.Automation.Peers
{
	/// <summary>
	/// Exposes <see cref="Led"/> types to UI Automation; the LED state is its read-only value.
	/// </summary>
	public class LedAutomationPeer : GaugeBaseAutomationPeer, IValueProvider
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="LedAutomationPeer"/> class.
		/// </summary>
		/// <param name="owner">The element that is associated with this peer.</param>
		public LedAutomationPeer(Led owner) : base(owner)
		{
		}

		/// <summary>
		/// Raises the value changed event for a change of the LED state.
		/// </summary>
		internal void RaiseLedStateChangedEvents(LedState oldValue, LedState newValue)
		{
			if (oldValue != newValue)
				RaisePropertyChangedEvent(ValuePatternIdentifiers.ValueProperty, oldValue.ToString(), newValue.ToString());
		}

		/// <summary>
		/// Gets the object that supports the specified pattern.
		/// </summary>
		public override object GetPattern(PatternInterface patternInterface)
		{
			if (PatternInterface.Value == patternInterface)
				return this;
			return null;
		}

		#region IValueProvider Members

		[SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		bool IValueProvider.IsReadOnly
		{
			get { return true; }
		}

		[SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		void IValueProvider.SetValue(string value)
		{
		}

		[SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		string IValueProvider.Value
		{
			get { return ((Led)Owner).LedState.ToString(); }
		}

		#endregion
	}
}
