using System.Windows;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
    /// <summary>
    /// Represents a range of values on a circular scale.
    /// </summary>
    [System.ComponentModel.DesignTimeVisible(false)]
    public class CircularRange : RangeBase {

        /// <summary>Identifies the <see cref="P:EndExtent"/> dependency property.</summary>
        public static readonly DependencyProperty EndExtentProperty = DependencyProperty.Register(
            "EndExtent",
            typeof(QuaneniaSoftware.Windows.Unit),
            typeof(CircularRange), 
            new FrameworkPropertyMetadata(QuaneniaSoftware.Windows.Unit.Pixel(5d), FrameworkPropertyMetadataOptions.AffectsRender)
        );

        /// <summary>Identifies the <see cref="P:StartExtent"/> dependency property.</summary>
        public static readonly DependencyProperty StartExtentProperty = DependencyProperty.Register(
            "StartExtent",
            typeof(QuaneniaSoftware.Windows.Unit),
            typeof(CircularRange), 
            new FrameworkPropertyMetadata(QuaneniaSoftware.Windows.Unit.Pixel(5d), FrameworkPropertyMetadataOptions.AffectsRender)
        );

        /// <summary>
        /// Calculates the angle based on the given value. 
        /// </summary>
        /// <param name="value">The input value.</param>
        /// <returns>Angle of the range type considering it is Logarithmic or Ordinary.</returns>
        protected double CalculateAngle(double value) {
            // Verify the value is within minimum < value < maximum boundaries
            double minimum = this.Minimum;
            double maximum = this.Maximum;

            // Short circuit if the minimum equals maximum
            if (minimum == maximum) {
                return (this.IsReversed ? AlgorithmHelper.NormalizeAngle(this.StartAngle + this.SweepAngle) : AlgorithmHelper.NormalizeAngle(this.StartAngle));
            }

            if (value < minimum)
                value = minimum;
            else if (value > maximum)
                value = maximum;

            // Get properties
            double startAngle = this.StartAngle;
            double sweepAngle = this.SweepAngle;
            
            // Calculate angle differently based on scaletype
            double angleOffset;
            if (this.IsLogarithmic) {
                double logarithmicBase = this.LogarithmicBase;

                // Calculate angle offset based on valid log() values
                if (0 == value) 
                    angleOffset = 0;
                else if (0 == minimum)
                    angleOffset = sweepAngle * System.Math.Log(value, logarithmicBase) / System.Math.Log(maximum, logarithmicBase);
                else
                    angleOffset = sweepAngle * (System.Math.Log(value, logarithmicBase) - System.Math.Log(minimum, logarithmicBase)) / (System.Math.Log(maximum, logarithmicBase) - System.Math.Log(minimum, logarithmicBase));
            }
            else {
                // Get angle offset and handle direction
                double offsetAngleRatio = sweepAngle / (maximum - minimum);
                return (this.IsReversed ? AlgorithmHelper.NormalizeAngle(startAngle + ((maximum - value) * offsetAngleRatio)) : AlgorithmHelper.NormalizeAngle(startAngle + ((value - minimum) * offsetAngleRatio)));
            }            

            // Return the angle            
            return (this.IsReversed ? AlgorithmHelper.NormalizeAngle(startAngle + sweepAngle - angleOffset) : AlgorithmHelper.NormalizeAngle(startAngle + angleOffset));
        }        

        /// <summary>
        /// Gets or sets the extent of the shape that marks the end of the range.
        /// </summary>
        /// <value>
        /// The extent of the shape that marks the end of the range. The default value is 5 points.
        /// </value>
        public QuaneniaSoftware.Windows.Unit EndExtent {
            get { return (QuaneniaSoftware.Windows.Unit)this.GetValue(EndExtentProperty); }
            set { this.SetValue(EndExtentProperty, value); }
        }

        /// <summary>
        /// Draws the content of a <see cref="T:System.Windows.Media.DrawingContext"/> object during the render pass of a <see cref="T:System.Windows.Controls.Panel"/> element.
        /// </summary>
        /// <param name="drawingContext">The <see cref="T:System.Windows.Media.DrawingContext"/> object to draw.</param>
        /// <exception cref="T:System.ArgumentNullException">
        ///   <paramref name="drawingContext"/> is null.</exception>
        protected override void OnRender(DrawingContext drawingContext) {
            // Verify arguments
            if (drawingContext == null)
                throw new System.ArgumentNullException("drawingContext");

            // Get properties
            double start = this.StartValue;
            double end = this.EndValue;
            if (start == end)
                return;

            // Get extents
            double startExtent = this.StartExtent.GetPixels(this.Radius);
            double endExtent = this.EndExtent.GetPixels(this.Radius);

            // Handle an end value that precedes the start value
            if (end < start) {
                double swapValue = start;
                start = end;
                end = swapValue;
                swapValue = startExtent;
                startExtent = endExtent;
                endExtent = swapValue;
            }

            // Create pen
            Pen pen;
            if ((this.BorderBrush == null) || (this.BorderWidth == 0d))
                pen = null;
            else {
                pen = new System.Windows.Media.Pen();
                pen.Brush = this.BorderBrush;
                pen.DashStyle = this.BorderDashStyle;
                pen.Thickness = this.BorderWidth;
            }

            // Handle IsReversed
            double angle1 = AlgorithmHelper.NormalizeAngle(this.CalculateAngle(start));
            double angle2 = AlgorithmHelper.NormalizeAngle(this.CalculateAngle(end));
            if (this.IsReversed) {
                var switchAngle = angle1;
                angle1 = angle2;
                angle2 = switchAngle;                
            }

            // Get the angle difference
            double angleDifference = angle2 - angle1;
            if (angleDifference == 0d)
                return;

            // Handle Placement
            ScalePlacement scalePlacement = this.ScalePlacement;
            QuaneniaSoftware.Windows.Unit scaleOffset = this.ScaleOffset;
            double offset = scaleOffset.GetPixels(this.Radius);

            // Calculate the inner and outer radii at the start and end
            double startInner, startOuter, endInner, endOuter;
            switch (scalePlacement) {
                case ScalePlacement.Inside :
                    double innerEdge =  this.Radius - this.ScaleBarExtent - offset;
                    startInner = innerEdge - startExtent;
                    startOuter = innerEdge;
                    endInner = innerEdge - endExtent;
                    endOuter = innerEdge;
                    break;

                case ScalePlacement.Outside :
                    double outerEdge = this.Radius + offset;
                    startInner = outerEdge;
                    startOuter = outerEdge + startExtent;
                    endInner = outerEdge;
                    endOuter = outerEdge + endExtent;
                    break;

                case ScalePlacement.Overlay :
                    double offsetOverlay = (this.Radius - (this.ScaleBarExtent / 2d)) + offset;
                    startInner = offsetOverlay - (startExtent / 2d);
                    startOuter = offsetOverlay + (startExtent / 2d);
                    endInner = offsetOverlay - (endExtent / 2d);
                    endOuter = offsetOverlay + (endExtent / 2d);
                    break;
                default :
                    startInner = 0;
                    startOuter = 0;
                    endInner = 0;
                    endOuter = 0;
                    break;
            }

            // Prevent negative radii
            if (startOuter < 0d)
                startOuter = 0d;
            if (startInner < 0d)
                startInner = 0d;
            if (endOuter < 0d)
                endOuter = 0d;
            if (endInner < 0d)
                endInner = 0d;

            // Handle drop shadow
            System.Windows.Point centerPoint = new System.Windows.Point(this.ActualWidth / 2d, this.ActualHeight / 2d);
            Geometry areaGeometry = GeometryBase.GetGeometry(new RadialArcGeometry(centerPoint, startOuter, startInner, endOuter, endInner, angle1, angleDifference));
            if (this.HasDropShadow)
                ShadowHelper.DrawShadow(drawingContext, areaGeometry, 2d, 2d);

            // Draw the area            
            drawingContext.DrawGeometry(this.Background, pen, areaGeometry);

            // Render base content
            base.OnRender(drawingContext);
        }

        /// <summary>
        /// Gets the current radius in pixels.
        /// </summary>
        /// <value>The current radius in pixels.</value>
        protected double Radius {
            get {
                return ((QuaneniaSoftware.Windows.Unit)this.GetValue(CircularScale.RadiusProperty)).GetPixels(System.Math.Min(this.ActualWidth / 2d, this.ActualHeight / 2d));
            }
        }

        /// <summary>
        /// Gets the bar extent in pixels.
        /// </summary>
        /// <value>The bar extent in pixels.</value>
        protected double ScaleBarExtent {
            get { return ScaleBase.GetBarExtent(this).GetPixels(this.Radius); }
        }

        /// <summary>
        /// Gets the angle at which to position the 0 value on the scale.
        /// </summary>
        /// <value>
        /// A value in the range of -360 through 360 representing the angle at which to position 
        /// the 0 value on the scale. The default value is 135.
        /// </value>
        protected double StartAngle {
            get { return (double)this.GetValue(CircularScale.StartAngleProperty); }
        }

        /// <summary>
        /// Gets or sets the extent of the shape that marks the beginning of the range.
        /// </summary>
        /// <value>
        /// The extent of the shape that marks the beginning of the range. The default value is 5 points.
        /// </value>
        public QuaneniaSoftware.Windows.Unit StartExtent {
            get { return (QuaneniaSoftware.Windows.Unit)this.GetValue(StartExtentProperty); }
            set { this.SetValue(StartExtentProperty, value); }
        }

        /// <summary>
        /// Gets the total sweep, in degrees, stretching over the circle.
        /// </summary>
        /// <value>
        /// A value in the range of -360 through 360 representing the total sweep in degrees.
        /// The default value is 270.
        /// </value>
        protected double SweepAngle {
            get { return (double)this.GetValue(CircularScale.SweepAngleProperty); }
        }

        /// <summary>Initializes the <see cref="T:CircularRange"/> type.</summary>
        static CircularRange() {
        }
    }
}
