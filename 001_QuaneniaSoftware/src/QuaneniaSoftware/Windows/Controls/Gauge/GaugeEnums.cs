namespace QuaneniaSoftware.Windows.Controls.Gauge
{
	/// <summary>The side of a marker shape where its point (or anchor) lies.</summary>
	public enum AnchorPosition { Left, Top, Right, Bottom }

	/// <summary>Whether a marker shape ends in a sharp point or a blunt edge.</summary>
	public enum MarkerFill { Sharp, Blunt }

	/// <summary>Where a child is placed relative to the scale bar.</summary>
	public enum ScalePlacement { Inside, Outside, Overlay }

	/// <summary>When the tick at the minimum or maximum of a scale is shown.</summary>
	public enum TickVisibility { Always, OnInterval, Never }

	/// <summary>How a tick interval is walked; Auto and Default both follow the scale's logarithmic setting.</summary>
	public enum IntervalType { Default, Auto = Default, Logarithmic }

	/// <summary>Where the tick interval starts counting.</summary>
	public enum IntervalOrigin { Minimum, Maximum, Zero }

	/// <summary>The coordinate origin of a child placed in a gauge.</summary>
	public enum CoordinateOrigin { Center, TopLeft, TopRight, BottomLeft, BottomRight, CenterTop, CenterBottom, MiddleLeft, MiddleRight }

	/// <summary>How a circular pointer moves when the scale is a full circle.</summary>
	public enum CircularPointerDirection { Normal, Clockwise, CounterClockwise, ShortestDistance }

	/// <summary>Where a pointer bar starts.</summary>
	public enum PointerBarOrigin { Minimum, Maximum, Zero }

	public enum PointerBarType { Rectangle, RoundedRectangle, SegmentedRectangle, SegmentedRoundedRectangle, CircleBulbRectangle, CircleBulbRoundedRectangle }

	public enum PointerCapType { CircleFlat, CircleConvex, CircleConcave, CircleShiny, GearFlat, GearConvex, GearConcave, GearShiny, CustomGeometry, CustomImage }

	public enum PointerMarkerType { Rectangle, RoundedRectangle, Ellipse, Circle, Diamond, TriangleSharp, TriangleBlunt, SwordSharp, SwordBlunt, DoubleCircleBar, DoubleRectangleBar, DoubleTriangleBar, CustomGeometry, CustomImage }

	public enum PointerNeedleType { Rectangle, RoundedRectangle, Teardrop, TriangleSharp, TriangleBlunt, SwordSharp, SwordBlunt, PivotRectangle, PivotRoundedRectangle, PivotTeardrop, PivotTriangleSharp, PivotTriangleBlunt, PivotSwordSharp, PivotSwordBlunt, Knob, CustomGeometry, CustomImage }

	public enum TickMarkType { Rectangle, RoundedRectangle, Ellipse, Diamond, TriangleSharp, TriangleBlunt, SwordSharp, SwordBlunt, CustomGeometry, CustomImage }

	/// <summary>How label text is turned relative to the scale.</summary>
	public enum TextOrientation { Normal, Rotated, RotatedAdjusted }

	public enum ToggleSwitchType { Circular, Flat }

	/// <summary>The state of an LED; Blink alternates between on and off.</summary>
	public enum LedState { Off, On, Blink }

	public enum LedType { Circle, Rectangle, RoundedRectangle, ClippedRectangle, Diamond, Semicircular, Fan, ArrowUp, ArrowDown, ArrowLeft, ArrowRight, SwordBluntUp, SwordBluntDown, SwordBluntLeft, SwordBluntRight, SwordSharpUp, SwordSharpDown, SwordSharpLeft, SwordSharpRight, TeardropUp, TeardropDown, TeardropLeft, TeardropRight, TriangleBluntUp, TriangleBluntDown, TriangleBluntLeft, TriangleBluntRight, TriangleSharpUp, TriangleSharpDown, TriangleSharpLeft, TriangleSharpRight, CustomGeometry }

	public enum CircularBackgroundType { None, CircularTopGradient, CircularSideGradient, CircularOrb, CircularDarkEdge, CircularEclipseShade, SemicircularTopGradient, SemicircularSideGradient, SemicircularOrb, FanTopGradient, FanSideGradient, CustomBackgroundGeometry, CustomBackgroundImage }

	public enum CircularFrameType { None, CircularTopGradient, CircularThickRim, CircularThickRimEclipse, CircularOrb, CircularDarkEdge, CircularEclipseShade, CircularGear, SemicircularThickRim, SemicircularThinRim, SemicircularRoundedRectangle, SemicircularClippedRectangle, FanRoundedRectangle, FanClippedRectangle, RoundedRectangle, ClippedRectangle }

	public enum CircularGlassType { None, Circular, CircularGear, Semicircular, Fan }

	public enum CircularRimType { None, CircularThinRim, CircularMediumRim, CircularThickRim, CircularGearRim, CircularNoRimMediumGradient, CircularNoRimSideGradient, SemicircularThinRim, SemicircularThickRim, SemicircularRoundedRectangle, SemicircularClippedRectangle, FanRoundedRectangle, FanClippedRectangle, RoundedRectangle, ClippedRectangle, CustomRimGeometry, CustomRimImage }

	public enum RectangularBackgroundType { None, RoundedRectangleLightGradient, RoundedRectangleDarkGradient, RoundedSide, ClippedRectangle, CustomBackgroundGeometry, CustomBackgroundImage }

	public enum RectangularFrameType { None, RectangleGradient, RoundedRectangleLightGradient, RoundedRectangleDarkerGradient, RoundedRectangleThinRim, RoundedSideThinRim, RoundedSideThickRim, ClippedRectangle }

	public enum RectangularGlassType { None, Rectangle, RoundedRectangle, RoundedSideRectangle, ClippedRectangle }

	public enum RectangularRimType { None, RectangleGradient, RoundedRectangleLightGradient, RoundedRectangleDarkerGradient, RoundedRectangleThinRim, RoundedSideThinRim, RoundedSideThickRim, ClippedRectangle, CustomRimGeometry, CustomRimImage }

	/// <summary>The kind of characters a digital gauge draws.</summary>
	public enum DigitalCharacterType { Segment7Normal, Segment7Trapezoid, Segment14Normal, DotMatrix5By7Ellipse, DotMatrix5By7Rectangle }

	/// <summary>Which way the characters of a digital label scroll.</summary>
	public enum DigitalCharacterScrollState { None, Left, Right }

	/// <summary>Which characters a digital label shows when its text is longer than its character count.</summary>
	public enum DigitalCharacterOverflowAlignment { Left, Right }

	/// <summary>
	/// The shape of a dot-matrix dot. Ellipse names the same round dot as Circular (the gauge builds
	/// its "Ellipse" matrix with Ellipse while the dot drawing rounds only Circular).
	/// </summary>
	public enum DotMatrixShapeType { Rectangle, Circular, Ellipse = Circular }
}
