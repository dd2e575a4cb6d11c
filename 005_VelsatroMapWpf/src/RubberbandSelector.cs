using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace Velsatro.Map.Wpf
{
    /// <summary>
    /// Adorner over the map page that draws the selection rectangle from the drag's start point to
    /// the mouse. On release it selects every map object and free text lying wholly inside the
    /// rectangle and removes itself.
    /// </summary>
    public class RubberbandSelector : Adorner
    {
        private Point? start_point;
        private Point? end_point;
        private Pen rubberband_pen = new Pen(Brushes.LightSlateGray, 1) { DashStyle = DashStyles.Dash };

        public RubberbandSelector(UIElement adornedElement, Point? dragStartPoint)
            : base(adornedElement)
        {
            start_point = dragStartPoint;
        }

        /// <summary>
        /// Capture keeps the moves coming while the pointer leaves the page. A move with the button
        /// already up ends the selector.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                if (!IsMouseCaptured)
                    CaptureMouse();
                end_point = e.GetPosition(AdornedElement);
                InvalidateVisual();
            }
            else
            {
                Finish();
            }
            e.Handled = true;
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            if (start_point.HasValue && end_point.HasValue)
                SelectInside(new Rect(start_point.Value, end_point.Value));
            Finish();
            e.Handled = true;
        }

        /// <summary>
        /// The transparent fill makes the whole page area take the mouse while the selector is
        /// shown.
        /// </summary>
        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);
            dc.DrawRectangle(Brushes.Transparent, null, new Rect(RenderSize));
            if (start_point.HasValue && end_point.HasValue)
                dc.DrawRectangle(Brushes.Transparent, rubberband_pen, new Rect(start_point.Value, end_point.Value));
        }

        /// <summary>
        /// Selects as SelectAll does, map objects and text not linked to an object, but only those
        /// whose Left, Top and DesiredSize box lies inside the rectangle.
        /// </summary>
        private void SelectInside(Rect band)
        {
            VelsatroMapPage mapPage = AdornedElement as VelsatroMapPage;
            foreach (UIElement uie in mapPage.Children)
            {
                if (!band.Contains(new Rect(new Point(Canvas.GetLeft(uie), Canvas.GetTop(uie)), uie.DesiredSize)))
                    continue;
                if (uie is VelsatroMapObject)
                    (uie as VelsatroMapObject).IsSelected = true;
                else if (uie is VelsatroMapText && string.IsNullOrEmpty((uie as VelsatroMapText).LinkedMapObject))
                    (uie as VelsatroMapText).IsSelected = true;
            }
        }

        private void Finish()
        {
            if (IsMouseCaptured)
                ReleaseMouseCapture();
            AdornerLayer layer = AdornerLayer.GetAdornerLayer(AdornedElement);
            if (layer != null)
                layer.Remove(this);
        }
    }
}
