using System.Windows.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Gauge.Automation.Peers
{
	/// <summary>
	/// Exposes <see cref="GaugeBase"/> types to UI Automation.
	/// </summary>
	public class GaugeBaseAutomationPeer : FrameworkElementAutomationPeer
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="GaugeBaseAutomationPeer"/> class.
		/// </summary>
		/// <param name="owner">The element that is associated with this peer.</param>
		public GaugeBaseAutomationPeer(GaugeBase owner) : base(owner)
		{
		}

		/// <summary>
		/// Gets the control type of the element that is associated with the automation peer.
		/// </summary>
		protected override AutomationControlType GetAutomationControlTypeCore()
		{
			return AutomationControlType.Custom;
		}

		/// <summary>
		/// Gets the class name for this peer, which is the class name of the associated element minus the namespace.
		/// </summary>
		protected override string GetClassNameCore()
		{
			return Owner.GetType().Name;
		}
	}
}
