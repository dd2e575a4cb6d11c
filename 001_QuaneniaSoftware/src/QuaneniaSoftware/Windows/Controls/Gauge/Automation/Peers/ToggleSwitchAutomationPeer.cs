using System.Diagnostics.CodeAnalysis;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;

namespace QuaneniaSoftware.Windows.Controls.Gauge.Automation.Peers
{
	/// <summary>
	/// Exposes <see cref="ToggleSwitch"/> types to UI Automation.
	/// <remarks>
	/// This class does not presently provide a content model.
	/// </remarks>
	/// </summary>
	public class ToggleSwitchAutomationPeer : GaugeBaseAutomationPeer, IToggleProvider
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ToggleSwitchAutomationPeer"/> class.
		/// </summary>
		/// <param name="owner">The element that is associated with this <see cref="ToggleSwitchAutomationPeer"/>.</param>
		public ToggleSwitchAutomationPeer(ToggleSwitch owner) : base(owner)
		{
		}
		
		/// <summary>
		/// Gets a ToggleState value that can be used in a delegate event.
		/// </summary>
		/// <param name="isChecked">The state if the checked property.</param>
		/// <returns>
		/// The toggle state.
		/// </returns>
		private static ToggleState GetToggleStateForEvent(bool? isChecked)
		{
			if (isChecked.HasValue)
			{
				if (isChecked.Value)
					return ToggleState.On;
				
				return ToggleState.Off;
			}
			
			return ToggleState.Indeterminate;
		}

		internal virtual void RaiseToggleStatePropertyChangedEvent(bool? oldValue, bool? newValue)
		{
			if ((oldValue.HasValue != newValue.HasValue) || (oldValue != newValue))
				RaisePropertyChangedEvent(TogglePatternIdentifiers.ToggleStateProperty, GetToggleStateForEvent(oldValue), GetToggleStateForEvent(newValue));
		}

		/// <summary>
		/// Gets the object that supports the specified pattern.
		/// </summary>
		/// <param name="patternInterface">An enumeration value that specifies the pattern.</param>
		/// <returns>
		/// An object that implements the <see cref="T:System.Windows.Automation.Provider.IToggleProvider"/> interface and supports the <see cref="System.Windows.Automation.Peers.PatternInterface.Toggle"/> identifier; otherwise, null.
		/// </returns>
		public override object GetPattern(PatternInterface patternInterface)
		{
			if (PatternInterface.Toggle == patternInterface)
				return this;
			return null;
		}

		#region IToggleProvider Members

		[SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		void IToggleProvider.Toggle()
		{
			var owner = (ToggleSwitch) Owner;
			owner.OnToggle();
		}

		[SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		ToggleState IToggleProvider.ToggleState
		{
			get
			{
				var owner = (ToggleSwitch) Owner;
				return GetToggleStateForEvent(owner.IsChecked);
			}
		}

		#endregion
	}
}
