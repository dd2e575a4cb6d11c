using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Media;
using System.Windows.Media.Effects;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives
{
	/// <summary>Represents an element that requires custom third-dimension (z-axis) hit-testing.</summary>
	[System.ComponentModel.DesignTimeVisible(false)]
	public abstract class GaugeElement : System.Windows.FrameworkElement, QuaneniaSoftware.Windows.ILogicalParent, QuaneniaSoftware.Windows.Media.IVisualParent
	{
		#region Attached Dependency Properties

		/// <summary>Identifies the ZIndex attached dependency property when attached to any <see cref="System.Windows.UIElement"/> object.</summary>
		public static readonly System.Windows.DependencyProperty ZIndexProperty = System.Windows.DependencyProperty.RegisterAttached("ZIndex", typeof(int), typeof(GaugeElement), new System.Windows.FrameworkPropertyMetadata(0, new System.Windows.PropertyChangedCallback(ZIndex_Changed)));

		#endregion

		// VisualChildren - System.Windows.Media.VisualCollection
		private System.Windows.Media.VisualCollection visualChildren;

		/// <summary>
		/// Initializes a new instance of the <see cref="GaugeElement"/> class.
		/// </summary>
		protected GaugeElement()
		{
			// Initialize
			this.visualChildren = new VisualCollection(this);
		}
		
		#region Static Methods

		/// <summary>
		/// Called when ZIndex value changes on a Visual object.
		/// </summary>
		private static void ZIndex_Changed(System.Windows.DependencyObject element, System.Windows.DependencyPropertyChangedEventArgs e)
		{
			if ((int)e.OldValue == (int)e.NewValue)
				return;

			UIElement visual = element as UIElement;
			if (visual == null)
				return;

			GaugeElement item = VisualTreeHelper.GetParent(visual) as GaugeElement;
			if (item == null)
				return;
			
			item.UpdateZIndex(visual);
		}
	
		#endregion

		/// <summary>
		/// Invalidates and updates the visuals.
		/// </summary>
		private void InvalidateAndUpdate()
		{
			this.InvalidateArrange();
			this.InvalidateMeasure();
			InvalidateVisual();
			UpdateLayout();
		}
		
		/// <summary>
		/// Updates the ZIndex visual state.
		/// </summary>
		/// <param name="visual">The <see cref="Visual"/>.</param>
		private void UpdateZIndex(Visual visual)
		{
			if (visual == null)
				return;
			
			((IVisualParent)this).RemoveVisualChild(visual);
			((IVisualParent)this).AddVisualChild(visual);
		}

		#region ILogicalParent Members

		/// <summary>
		/// Adds the provided object to the logical tree of this element.
		/// </summary>
		/// <param name="child">The child element to add.</param>
		void ILogicalParent.AddLogicalChild(object child)
		{
			this.AddLogicalChild(child);
		}

		/// <summary>
		/// Removes the provided object from the logical tree of this element.
		/// </summary>
		/// <param name="child">The child element to remove.</param>
		void ILogicalParent.RemoveLogicalChild(object child)
		{
			this.RemoveLogicalChild(child);
		}

		#endregion

		#region IVisualParent Members

		/// <summary>
		/// Adds the provided <see cref="Visual"/> object to this element's child visuals.
		/// </summary>
		/// <param name="child">The <see cref="Visual"/> to add.</param>
		void IVisualParent.AddVisualChild(Visual child)
		{
			// Get the z-order of the child
			int thisZIndex = 0;
			UIElement childElement = child as UIElement;
			if (childElement != null)
				thisZIndex = GetZIndex(childElement);

			// Find the z-order
			int index = -1;
			for (int i = 0; i < VisualChildren.Count; i++) {
				UIElement e = VisualChildren[i] as UIElement;
				int otherZIndex = 0;
				if (e != null)
					otherZIndex = GetZIndex(e);
				if (thisZIndex < otherZIndex) {
					index = i;
					break;
				}
			}
			
			// Determine the index to insert at
			if ((index < 0) || (index >= VisualChildren.Count)) {
				// No index was detected, so just add at the end
				this.VisualChildren.Add(child);
			}
			else {
				// An index was detected, so insert at the appropriate location
				this.VisualChildren.Insert(index, child);
			}

			this.InvalidateAndUpdate();
		}
		
		/// <summary>
		/// Removes the supplied <see cref="Visual"/> object from this element's child visuals.
		/// </summary>
		/// <param name="child">The <see cref="Visual"/> to remove.</param>
		void IVisualParent.RemoveVisualChild(Visual child)
		{
			this.VisualChildren.Remove(child);
			this.InvalidateAndUpdate();
		}

		#endregion
		
		/// <summary>
		/// Returns the child at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index of the child.</param>
		/// <returns>The child at the specified index.</returns>
		protected override System.Windows.Media.Visual GetVisualChild(int index)
		{
			if ((index < 0) || (index >= VisualChildren.Count))
				throw new ArgumentOutOfRangeException("index");

			return VisualChildren[index];
		}

		/// <summary>
		/// Gets the <see cref="Int32"/> z-order value for the specified element.
		/// </summary>
		/// <param name="element">The element for which to retrieve the value.</param>
		/// <returns>The value for the ZIndex attached dependency property.</returns>
		[SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
		public static int GetZIndex(System.Windows.UIElement element)
		{
			if (element == null)
				throw new ArgumentNullException("element");
				
			return (int)element.GetValue(GaugeElement.ZIndexProperty);
		}

		/// <summary>
		/// Sets the <see cref="Int32"/> z-order value for the specified element.
		/// </summary>
		/// <param name="element">The element for which to set the value.</param>
		/// <param name="value">The new value for the ZIndex attached dependency property.</param>
		[SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
		public static void SetZIndex(System.Windows.UIElement element, int value)
		{
			if (element == null)
				throw new ArgumentNullException("element");
				
			element.SetValue(GaugeElement.ZIndexProperty, value);   
		}
		
		#region Properties

		/// <summary>
		/// Gets the <see cref="VisualCollection"/> of visual child elements.
		/// </summary>
		/// <value>The <see cref="VisualCollection"/> of visual child elements.</value>
		protected virtual System.Windows.Media.VisualCollection VisualChildren
		{
			get { return this.visualChildren; }
		}

		/// <summary>
		/// Gets the number of visual child elements.
		/// </summary>
		/// <value>The number of visual children in the collection.</value>
		protected override int VisualChildrenCount
		{
			get { return this.VisualChildren.Count; }
		}

		/// <summary>
		/// Gets or sets the z-order value of this element.
		/// </summary>
		/// <value>The z-order value of this element.</value>
		public int ZIndex
		{
			get { return (int)this.GetValue(GaugeElement.ZIndexProperty); }
			[global::System.Diagnostics.DebuggerStepThrough]
			set { this.SetValue(GaugeElement.ZIndexProperty, value); }
		}

		#endregion

	}
}
