using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace Velsatro.Map.Wpf
{
    /// <summary>
    /// Adorner over the map page that draws the line being dragged from Beginning to Ending. On
    /// release it lets go of the mouse, which raises LostMouseCapture for the page to build the
    /// line, and removes itself.
    /// </summary>
    public class RubberlineCreator : Adorner
    {
        private Pen rubberline_pen = new Pen(Brushes.Black, 4.0);

        /// <summary>
        /// With no start point, the line begins where the first drag move is seen.
        /// </summary>
        public RubberlineCreator(UIElement adornedElement, Point? dragStartPoint)
            : base(adornedElement)
        {
            Beginning = Ending = dragStartPoint ?? Mouse.GetPosition(adornedElement);
        }

        public Point Beginning { get; private set; }

        public Point Ending { get; private set; }

        /// <summary>
        /// A move with the button already up, before any capture, removes the creator without
        /// making a line.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                if (!IsMouseCaptured)
                    CaptureMouse();
                Ending = e.GetPosition(AdornedElement);
                InvalidateVisual();
            }
            else if (!IsMouseCaptured)
            {
                Remove();
            }
            e.Handled = true;
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            Ending = e.GetPosition(AdornedElement);
            if (IsMouseCaptured)
                ReleaseMouseCapture();
            Remove();
            e.Handled = true;
        }

        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);
            dc.DrawRectangle(Brushes.Transparent, null, new Rect(RenderSize));
            dc.DrawLine(rubberline_pen, Beginning, Ending);
        }

        private void Remove()
        {
            AdornerLayer layer = AdornerLayer.GetAdornerLayer(AdornedElement);
            if (layer != null)
                layer.Remove(this);
        }
    }
}
