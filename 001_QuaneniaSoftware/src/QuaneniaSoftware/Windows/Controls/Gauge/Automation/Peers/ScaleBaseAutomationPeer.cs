using System.Windows.Automation;
using System.Windows.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Gauge.Automation.Peers
{
	/// <summary>
	/// Exposes <see cref="ScaleBase"/> types to UI Automation.
	/// <remarks>
	/// This class does not presently provide a content model.
	/// </remarks>
	/// </summary>
	public class ScaleBaseAutomationPeer : FrameworkElementAutomationPeer
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ScaleBaseAutomationPeer"/> class.
		/// </summary>
		/// <param name="owner">The element that is associated with this <see cref="ScaleBaseAutomationPeer"/>.</param>
		public ScaleBaseAutomationPeer(ScaleBase owner) : base(owner)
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
	}
}
