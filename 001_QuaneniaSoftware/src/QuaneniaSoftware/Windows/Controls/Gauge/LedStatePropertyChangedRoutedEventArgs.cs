using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
	/// <summary>
	/// Provides the data of the <see cref="Led.LedStateChanged"/> routed event.
	/// </summary>
	public class LedStatePropertyChangedRoutedEventArgs : RoutedEventArgs {
		private readonly LedState oldValue;
		private readonly LedState newValue;

		/// <summary>
		/// Initializes a new instance of the <see cref="LedStatePropertyChangedRoutedEventArgs"/> class.
		/// </summary>
		/// <param name="routedEvent">The routed event.</param>
		/// <param name="oldValue">The state before the change.</param>
		/// <param name="newValue">The state after the change.</param>
		public LedStatePropertyChangedRoutedEventArgs(RoutedEvent routedEvent, LedState oldValue, LedState newValue)
			: base(routedEvent) {
			this.oldValue = oldValue;
			this.newValue = newValue;
		}

		/// <summary>Gets the state before the change.</summary>
		public LedState OldValue {
			get { return this.oldValue; }
		}

		/// <summary>Gets the state after the change.</summary>
		public LedState NewValue {
			get { return this.newValue; }
		}
	}
}
