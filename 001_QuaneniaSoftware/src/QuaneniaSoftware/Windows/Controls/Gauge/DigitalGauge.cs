using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
  /// <summary>
  /// Represents a gauge that displays segmented numeric characters.
  /// </summary>
  public class DigitalGauge : RectangularGaugeBase {

    private DigitalLabelBase digitalLabel;

    /// <summary>
    /// Identifies the <see cref="BlinkInterval"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty BlinkIntervalProperty = DigitalLabelBase.BlinkIntervalProperty.AddOwner(typeof(DigitalGauge));

    /// <summary>
    /// Identifies the <see cref="CharacterCasing"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty CharacterCasingProperty = DigitalLabelBase.CharacterCasingProperty.AddOwner(typeof(DigitalGauge));

    /// <summary>
    /// Identifies the <see cref="CharacterCount"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty CharacterCountProperty = DigitalLabelBase.CharacterCountProperty.AddOwner(typeof(DigitalGauge));

    /// <summary>
    /// Identifies the <see cref="CharacterHeight"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty CharacterHeightProperty = DigitalLabelBase.CharacterHeightProperty.AddOwner(typeof(DigitalGauge));

    /// <summary>
    /// Identifies the <see cref="CharacterPadding"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty CharacterPaddingProperty = DependencyProperty.Register("CharacterPadding", typeof(Thickness), typeof(DigitalGauge),
      new FrameworkPropertyMetadata(new Thickness(), FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange));

    /// <summary>
    /// Identifies the <see cref="CharacterOverflowAlignment"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty CharacterOverflowAlignmentProperty = DigitalLabelBase.CharacterOverflowAlignmentProperty.AddOwner(typeof(DigitalGauge));

    /// <summary>
    /// Identifies the <see cref="CharacterSpacing"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty CharacterSpacingProperty = DigitalLabelBase.CharacterSpacingProperty.AddOwner(typeof(DigitalGauge));

    /// <summary>
    /// Identifies the <see cref="CharacterType"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty CharacterTypeProperty = DependencyProperty.Register("CharacterType", typeof(DigitalCharacterType), typeof(DigitalGauge),
      new FrameworkPropertyMetadata(DigitalCharacterType.Segment14Normal, FrameworkPropertyMetadataOptions.AffectsRender, new PropertyChangedCallback(OnCharacterTypeChanged)));

    /// <summary>
    /// Identifies the <see cref="CharacterWidthRatio"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty CharacterWidthRatioProperty = DigitalLabelBase.CharacterWidthRatioProperty.AddOwner(typeof(DigitalGauge));

    /// <summary>
    /// Identifies the <see cref="DimmedBrush"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty DimmedBrushProperty = DigitalLabelBase.DimmedBrushProperty.AddOwner(typeof(DigitalGauge));

    /// <summary>
    /// Identifies the <see cref="Foreground"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty ForegroundProperty = DigitalLabelBase.ForegroundProperty.AddOwner(typeof(DigitalGauge));

    /// <summary>
    /// Identifies the <see cref="LedOffOpacity"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty LedOffOpacityProperty = DigitalLabelBase.LedOffOpacityProperty.AddOwner(typeof(DigitalGauge), new FrameworkPropertyMetadata(0d));

    /// <summary>
    /// Identifies the <see cref="LedOnOpacity"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty LedOnOpacityProperty = DigitalLabelBase.LedOnOpacityProperty.AddOwner(typeof(DigitalGauge));

    /// <summary>
    /// Identifies the <see cref="LedState"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty LedStateProperty = DigitalLabelBase.LedStateProperty.AddOwner(typeof(DigitalGauge));

    /// <summary>
    /// Identifies the <see cref="RefreshRate"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty RefreshRateProperty = DigitalLabelBase.RefreshRateProperty.AddOwner(typeof(DigitalGauge));

    /// <summary>
    /// Identifies the <see cref="ScrollInterval"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty ScrollIntervalProperty = DigitalLabelBase.ScrollIntervalProperty.AddOwner(typeof(DigitalGauge));

    /// <summary>
    /// Identifies the <see cref="ScrollState"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty ScrollStateProperty = DigitalLabelBase.ScrollStateProperty.AddOwner(typeof(DigitalGauge));

    /// <summary>
    /// Identifies the <see cref="SkewAngleX"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty SkewAngleXProperty = DigitalLabelBase.SkewAngleXProperty.AddOwner(typeof(DigitalGauge));

    /// <summary>
    /// Identifies the <see cref="SkewAngleY"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty SkewAngleYProperty = DigitalLabelBase.SkewAngleYProperty.AddOwner(typeof(DigitalGauge));

    /// <summary>
    /// Identifies the <see cref="Value"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty ValueProperty = DigitalLabelBase.ValueProperty.AddOwner(typeof(DigitalGauge));

    /// <summary>
    /// Initializes a new instance of the <see cref="DigitalGauge"/> class.
    /// </summary>
    public DigitalGauge() {
      this.CreateDigitalLabel();
    }

    private static void OnCharacterTypeChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e) {
      if (dependencyObject is DigitalGauge)
        ((DigitalGauge)dependencyObject).CreateDigitalLabel();
    }

    private void CreateDigitalLabel() {
      if (this.digitalLabel != null) {
        ((IVisualParent)this).RemoveVisualChild(this.digitalLabel);
        ((ILogicalParent)this).RemoveLogicalChild(digitalLabel);
        digitalLabel = null;
      }

      // Create the appropriate DigitalLabel child control
      switch (CharacterType) {
        case DigitalCharacterType.Segment7Normal:
          this.digitalLabel = new DigitalLabelSegment7Normal();
          break;
        case DigitalCharacterType.Segment7Trapezoid:
          this.digitalLabel = new DigitalLabelSegment7Trapezoid();
          break;
        case DigitalCharacterType.Segment14Normal:
          this.digitalLabel = new DigitalLabelSegment14Normal();
          break;
        case DigitalCharacterType.DotMatrix5By7Ellipse:
          this.digitalLabel = new DigitalLabelDotMatrix5by7(DotMatrixShapeType.Ellipse);
          break;
        case DigitalCharacterType.DotMatrix5By7Rectangle:
          this.digitalLabel = new DigitalLabelDotMatrix5by7(DotMatrixShapeType.Rectangle);
          break;
      }

      if (this.digitalLabel != null) {
        // Setup bindings
        this.digitalLabel.SetBinding(DigitalLabelBase.BlinkIntervalProperty, new System.Windows.Data.Binding("BlinkInterval") { Source = this });
        this.digitalLabel.SetBinding(DigitalLabelBase.CharacterCasingProperty, new System.Windows.Data.Binding("CharacterCasing") { Source = this });
        this.digitalLabel.SetBinding(DigitalLabelBase.CharacterCountProperty, new System.Windows.Data.Binding("CharacterCount") { Source = this });
        this.digitalLabel.SetBinding(DigitalLabelBase.CharacterHeightProperty, new System.Windows.Data.Binding("CharacterHeight") { Source = this });
        this.digitalLabel.SetBinding(DigitalLabelBase.CharacterOverflowAlignmentProperty, new System.Windows.Data.Binding("CharacterOverflowAlignment") { Source = this });
        this.digitalLabel.SetBinding(DigitalLabelBase.CharacterSpacingProperty, new System.Windows.Data.Binding("CharacterSpacing") { Source = this });
        this.digitalLabel.SetBinding(DigitalLabelBase.CharacterWidthRatioProperty, new System.Windows.Data.Binding("CharacterWidthRatio") { Source = this });
        this.digitalLabel.SetBinding(DigitalLabelBase.DimmedBrushProperty, new System.Windows.Data.Binding("DimmedBrush") { Source = this });
        this.digitalLabel.SetBinding(DigitalLabelBase.ForegroundProperty, new System.Windows.Data.Binding("Foreground") { Source = this });
        this.digitalLabel.SetBinding(DigitalLabelBase.LedOffOpacityProperty, new System.Windows.Data.Binding("LedOffOpacity") { Source = this });
        this.digitalLabel.SetBinding(DigitalLabelBase.LedOnOpacityProperty, new System.Windows.Data.Binding("LedOnOpacity") { Source = this });
        this.digitalLabel.SetBinding(DigitalLabelBase.LedStateProperty, new System.Windows.Data.Binding("LedState") { Source = this });
        this.digitalLabel.SetBinding(DigitalLabelBase.RefreshRateProperty, new System.Windows.Data.Binding("RefreshRate") { Source = this });
        this.digitalLabel.SetBinding(DigitalLabelBase.ScrollIntervalProperty, new System.Windows.Data.Binding("ScrollInterval") { Source = this });
        this.digitalLabel.SetBinding(DigitalLabelBase.ScrollStateProperty, new System.Windows.Data.Binding("ScrollState") { Source = this });
        this.digitalLabel.SetBinding(DigitalLabelBase.SkewAngleXProperty, new System.Windows.Data.Binding("SkewAngleX") { Source = this });
        this.digitalLabel.SetBinding(DigitalLabelBase.SkewAngleYProperty, new System.Windows.Data.Binding("SkewAngleY") { Source = this });
        this.digitalLabel.SetBinding(DigitalLabelBase.ValueProperty, new System.Windows.Data.Binding("Value") { Source = this });
        ((ILogicalParent)this).AddLogicalChild(this.digitalLabel);
        ((IVisualParent)this).AddVisualChild(this.digitalLabel);
      }
    }

    /// <summary>
    /// When implemented in a derived class, returns class-specific arrange behavior.
    /// </summary>
    /// <param name="finalSize">The final area within the parent that this object should use to arrange itself and its children.</param>
    /// <returns>
    /// The actual size that is used after the element is arranged in layout.
    /// </returns>
    protected override Size ArrangeOverride(Size finalSize) {
      if (this.digitalLabel != null) {
        double x = finalSize.Width / 2 - this.digitalLabel.DesiredSize.Width / 2;
        double y = finalSize.Height / 2 - this.digitalLabel.DesiredSize.Height / 2;
        this.digitalLabel.Arrange(new Rect(new Point(x, y), this.digitalLabel.DesiredSize));
      }
      return base.ArrangeOverride(finalSize);
    }

    /// <summary>
    /// Gets or sets how long each digit should take to blink on or off.
    /// </summary>
    /// <value>The amount of time between blinks.</value>
    public Duration BlinkInterval {
      get { return (Duration)GetValue(BlinkIntervalProperty); }
      set { SetValue(BlinkIntervalProperty, value); }
    }

    /// <summary>
    /// Gets or sets how the digital gauge's characters are cased upon rendering.
    /// </summary>
    /// <value>A <see cref="CharacterCasing"/> enumeration value.</value>
    public CharacterCasing CharacterCasing {
      get { return (CharacterCasing)GetValue(CharacterCasingProperty); }
      set { SetValue(CharacterCasingProperty, value); }
    }

    /// <summary>
    ///  Gets or sets the total number of character displayed in the gauge.
    /// </summary>
    /// <value>An <see cref="int"/>.</value>
    public int CharacterCount {
      get { return (int)GetValue(CharacterCountProperty); }
      set { SetValue(CharacterCountProperty, value); }
    }

    /// <summary>
    ///  Gets or sets the unscaled height of each digit in the gauge, in pixels.
    /// </summary>
    /// <value>A <see cref="double"/>.</value>
    public double CharacterHeight {
      get { return (double)GetValue(CharacterHeightProperty); }
      set { SetValue(CharacterHeightProperty, value); }
    }

    /// <summary>
    ///  Gets or sets the amount of space between the digital gauge borders and the digits being displayed.
    /// </summary>
    /// <value>A <see cref="Thickness"/>.</value>
    public Thickness CharacterPadding {
      get { return (Thickness)GetValue(CharacterPaddingProperty); }
      set { SetValue(CharacterPaddingProperty, value); }
    }

    /// <summary>
    ///  Gets or sets whether the digital gauge should use exactly <see cref="CharacterCount"/> when displaying its current value.
    /// </summary>
    /// <value>A <see cref="DigitalCharacterOverflowAlignment"/>.</value>
    public DigitalCharacterOverflowAlignment CharacterOverflowAlignment {
      get { return (DigitalCharacterOverflowAlignment)GetValue(CharacterOverflowAlignmentProperty); }
      set { SetValue(CharacterOverflowAlignmentProperty, value); }
    }

    /// <summary>
    ///  Gets or sets the amount of horizontal space between each rendered digit.
    /// </summary>
    /// <value>A <see cref="double"/>.</value>
    public double CharacterSpacing {
      get { return (double)GetValue(CharacterSpacingProperty); }
      set { SetValue(CharacterSpacingProperty, value); }
    }

    /// <summary>
    ///  Gets or sets the type of characters rendered in the gauge.
    /// </summary>
    /// <value>A <see cref="DigitalCharacterType"/>.</value>
    public DigitalCharacterType CharacterType {
      get { return (DigitalCharacterType)GetValue(CharacterTypeProperty); }
      set { SetValue(CharacterTypeProperty, value); }
    }

    /// <summary>
    ///  Gets or sets the ratio of character width to character height.
    /// </summary>
    /// <value>A <see cref="double"/>.</value>
    public double CharacterWidthRatio {
      get { return (double)GetValue(CharacterWidthRatioProperty); }
      set { SetValue(CharacterWidthRatioProperty, value); }
    }

    /// <summary>
    ///  Gets or sets the <see cref="Brush"/> to apply to dimmed characters.
    /// </summary>
    /// <value>A <see cref="Brush"/>.</value>
    public Brush DimmedBrush {
      get { return (Brush)GetValue(DigitalLabelBase.DimmedBrushProperty); }
      set { SetValue(DigitalLabelBase.DimmedBrushProperty, value); }
    }

    /// <summary>
    ///  Gets or sets the <see cref="Brush"/> to apply to displayed characters.
    /// </summary>
    /// <value>A <see cref="Brush"/>.</value>
    public Brush Foreground {
      get { return (Brush)GetValue(ForegroundProperty); }
      set { SetValue(ForegroundProperty, value); }
    }

    /// <summary>
    ///  Gets or sets the opacity of LEDs that are "off."
    /// </summary>
    /// <value>A <see cref="double"/>.</value>
    public double LedOffOpacity {
      get { return (double)GetValue(LedOffOpacityProperty); }
      set { SetValue(LedOffOpacityProperty, value); }
    }

    /// <summary>
    ///  Gets or sets the opacity of LEDs that are "on."
    /// </summary>
    /// <value>A <see cref="double"/>.</value>
    public double LedOnOpacity {
      get { return (double)GetValue(LedOnOpacityProperty); }
      set { SetValue(LedOnOpacityProperty, value); }
    }

    /// <summary>
    ///  Gets or sets the state of all LEDs in the gauge.
    /// </summary>
    /// <value>A <see cref="LedState"/>.</value>
    public LedState LedState {
      get { return (LedState)GetValue(LedStateProperty); }
      set { SetValue(LedStateProperty, value); }
    }

    /// <summary>
    /// Gets an enumerator to the logical child elements of this element.
    /// </summary>
    /// <returns>An enumerator to the logical child elements.</returns>
    protected override IEnumerator LogicalChildren {
      get {
        return LogicalTreeHelperExtended.Merge(base.LogicalChildren, this.digitalLabel);
      }
    }

    /// <summary>
    /// When overridden in a derived class, returns class-specific measurement behavior.
    /// </summary>
    /// <param name="availableSize">The available size that parent can give to the child. Can be infinity (a <see cref="Size"/> that contains Height and Width set to <see cref="System.Double.PositiveInfinity"/> Double) value as a "Canvas" does.</param>
    /// <returns>
    /// The class-specific measurement behavior result, which is used to set <see cref="FrameworkElement.DesiredSize"/>.
    /// </returns>
    protected override Size MeasureOverride(Size availableSize) {
      if (this.digitalLabel != null) {
        Thickness padding = this.CharacterPadding;
        Size measureSize = availableSize;
        measureSize.Width = Math.Max(measureSize.Width - (padding.Left + padding.Right), 0);
        measureSize.Height = Math.Max(measureSize.Height - (padding.Top + padding.Bottom), 0);
        this.digitalLabel.Measure(measureSize);
      }
      return base.MeasureOverride(availableSize);
    }

    /// <summary>
    ///  Gets or sets the amount of time between each refresh of the visual digits.
    /// </summary>
    /// <value>The time between refreshes.</value>
    public Duration RefreshRate {
      get { return (Duration)GetValue(RefreshRateProperty); }
      set { SetValue(RefreshRateProperty, value); }
    }

    /// <summary>
    /// Gets or sets how long each character should wait until scrolling to the next character.
    /// </summary>
    /// <value>The amount of time between scroll operations.</value>
    public Duration ScrollInterval {
      get { return (Duration)GetValue(ScrollIntervalProperty); }
      set { SetValue(ScrollIntervalProperty, value); }
    }

    /// <summary>
    ///  Gets or sets the direction to which the display should scroll.
    /// </summary>
    /// <value>A <see cref="DigitalCharacterScrollState"/>.</value>
    public DigitalCharacterScrollState ScrollState {
      get { return (DigitalCharacterScrollState)GetValue(ScrollStateProperty); }
      set { SetValue(ScrollStateProperty, value); }
    }

    /// <summary>
    ///  Gets or sets the horizontal tilt angle (in degrees) of the digital gauge's digits.
    /// </summary>
    /// <value>A <see cref="double"/>.</value>
    public double SkewAngleX {
      get { return (double)GetValue(SkewAngleXProperty); }
      set { SetValue(SkewAngleXProperty, value); }
    }

    /// <summary>
    ///  Gets or sets the vertical tilt angle (in degrees) of the digital gauge's digits.
    /// </summary>
    /// <value>A <see cref="double"/>.</value>
    public double SkewAngleY {
      get { return (double)GetValue(SkewAngleYProperty); }
      set { SetValue(SkewAngleYProperty, value); }
    }

    /// <summary>
    ///  Gets or sets the value of the digital gauge.
    /// </summary>
    /// <value>An <see cref="object"/>.</value>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods")]
    public object Value {
      get { return GetValue(ValueProperty); }
      set { SetValue(ValueProperty, value); }
    }

  }
}
