namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives
{
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	using QuaneniaSoftware.Windows;

	/// <summary>
	/// Represents a range on a gauge.
	/// </summary>
	[DesignTimeVisible(false)]
	public abstract class RangeBase : GaugeElement
	{
		/// <summary>Identifies the Background dependency property.</summary>
		public static readonly DependencyProperty BackgroundProperty = 
			ScaleBase.BackgroundProperty.AddOwner(
				typeof(RangeBase),
				new FrameworkPropertyMetadata(
					Brushes.DarkGoldenrod,
					FrameworkPropertyMetadataOptions.AffectsRender));
	
		/// <summary>Identifies the BorderBrush dependency property.</summary>
		public static readonly DependencyProperty BorderBrushProperty = 
			ScaleBase.BorderBrushProperty.AddOwner(
				typeof(RangeBase), 
				new FrameworkPropertyMetadata(
					Brushes.Black,
					FrameworkPropertyMetadataOptions.AffectsRender));
	
		/// <summary>Identifies the BorderDashStyle dependency property.</summary>
		public static readonly DependencyProperty BorderDashStyleProperty =
			 ScaleBase.BorderDashStyleProperty.AddOwner(
				 typeof(RangeBase),
				 new FrameworkPropertyMetadata(
					 DashStyles.Solid,
					 FrameworkPropertyMetadataOptions.AffectsRender));
	
		/// <summary>Identifies the BorderWidth dependency property.</summary>
		public static readonly DependencyProperty BorderWidthProperty = 
			ScaleBase.BorderWidthProperty.AddOwner(
				typeof(RangeBase), 
				new FrameworkPropertyMetadata(
					0.0,
					FrameworkPropertyMetadataOptions.AffectsRender));
				
		/// <summary>Identifies the EndValue dependency property.</summary>
		public static readonly DependencyProperty EndValueProperty = 
			 DependencyProperty.Register(
				"EndValue",
				typeof(double),
				typeof(RangeBase),
				new FrameworkPropertyMetadata(
					0.0,
					FrameworkPropertyMetadataOptions.AffectsRender));
	
		/// <summary>Identifies the HasDropShadow dependency property.</summary>
		///  <remarks>
		/// <para>This dependency property wraps around the dependency property of the same name on the <see cref="ToolTipService"/> control.</para>
		/// </remarks>
		public static readonly DependencyProperty HasDropShadowProperty = 
			 ToolTipService.HasDropShadowProperty.AddOwner(typeof(RangeBase), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsRender)); 
	
		/// <summary>Identifies the ScaleOffset dependency property.</summary>
		public static readonly DependencyProperty ScaleOffsetProperty = 
			 TickBase.ScaleOffsetProperty.AddOwner(
				typeof(RangeBase),
				new FrameworkPropertyMetadata(
					Unit.Pixel(0),
					FrameworkPropertyMetadataOptions.AffectsRender));
	
		/// <summary>Identifies the ScalePlacement dependency property.</summary>
		public static readonly DependencyProperty ScalePlacementProperty = 
			 TickBase.ScalePlacementProperty.AddOwner(
				typeof(RangeBase),
				new FrameworkPropertyMetadata(
					ScalePlacement.Overlay,
					FrameworkPropertyMetadataOptions.AffectsRender));
				
		/// <summary>Identifies the StartValue dependency property.</summary>
		public static readonly DependencyProperty StartValueProperty = 
			 DependencyProperty.Register(
				"StartValue",
				typeof(double),
				typeof(RangeBase),
				new FrameworkPropertyMetadata(
					0.0,
					FrameworkPropertyMetadataOptions.AffectsRender));

		#region Properties
		
		/// <summary>
		/// Gets or sets the <see cref="Brush"/> which fills the range.
		/// </summary>
		public Brush Background
		{
			get { return (Brush)this.GetValue(RangeBase.BackgroundProperty); }
			set { this.SetValue(RangeBase.BackgroundProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets the <see cref="Brush"/> which paints the border of the range.
		/// </summary>
		public Brush BorderBrush
		{
			get { return (Brush)this.GetValue(RangeBase.BorderBrushProperty); }
			set { this.SetValue(RangeBase.BorderBrushProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets a <see cref="DashStyle"/> object that defines the border of this <see cref="CircularRange"/>.
		/// </summary>
		public DashStyle BorderDashStyle
		{
			get { return (DashStyle)this.GetValue(RangeBase.BorderDashStyleProperty); }
			set { this.SetValue(RangeBase.BorderDashStyleProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets the width of the rangeBar border.
		/// </summary>
		public double BorderWidth
		{
			get { return (double)this.GetValue(RangeBase.BorderWidthProperty); }
			set { this.SetValue(RangeBase.BorderWidthProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets the value marking the end of the range.
		/// </summary>
		public double EndValue
		{
			get { return (double)this.GetValue(RangeBase.EndValueProperty); }
			set { this.SetValue(RangeBase.EndValueProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets whether the tool tip of the range has a drop shadow.
		/// </summary>
		public bool HasDropShadow
		{
			get { return (bool)this.GetValue(RangeBase.HasDropShadowProperty); }
			set { this.SetValue(RangeBase.HasDropShadowProperty, value); }
		}
		
		/// <summary>
		/// Gets whether the range is displayed using a logarithmically scaled axis.
		/// </summary>
		protected bool IsLogarithmic
		{
			get { return (bool)GetValue(TickSetBase.IsLogarithmicProperty); }
		}
		
		/// <summary>
		/// Gets whether the range is displayed in reverse order.
		/// </summary>
		protected bool IsReversed
		{
			get { return (bool)GetValue(TickSetBase.IsReversedProperty); }
		}
		
		/// <summary>
		/// Gets the base of the range's logarithmic scale.
		/// </summary>
		protected double LogarithmicBase
		{
			get { return (double)GetValue(TickSetBase.LogarithmicBaseProperty); }
		}
		
		/// <summary>
		/// Gets the maximum value of the range.
		/// </summary>
		protected double Maximum
		{
			get { return (double)GetValue(TickSetBase.MaximumProperty); }
		}

		/// <summary>
		/// Gets the minimum value of the range.
		/// </summary>
		protected double Minimum
		{
			get { return (double)GetValue(TickSetBase.MinimumProperty); }
		}
		
		/// <summary>
		/// Gets or sets the offset of the range (either positive or negative) from the center line of the scale.
		/// </summary>
		public Unit ScaleOffset
		{
			get { return (Unit)this.GetValue(RangeBase.ScaleOffsetProperty); }
			set { this.SetValue(RangeBase.ScaleOffsetProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets the placement of the range relative to the axis.
		/// </summary>
		public ScalePlacement ScalePlacement
		{
			get { return (ScalePlacement)this.GetValue(RangeBase.ScalePlacementProperty); }
			set { this.SetValue(RangeBase.ScalePlacementProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets the value marking the start of the range.
		/// </summary>
		public double StartValue
		{
			get { return (double)this.GetValue(RangeBase.StartValueProperty); }
			set { this.SetValue(RangeBase.StartValueProperty, value); }
		}
		
		#endregion
	}
}
