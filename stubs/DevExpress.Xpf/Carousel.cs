// Stand-in for the DevExpress WPF carousel (DevExpress.Xpf.Carousel), which no registry serves;
// 013's ImageCarouselControl places dxca:CarouselItemsControl and dxca:CarouselNavigator in XAML
// and sets ItemsSource, ItemTemplate and SelectedIndex. The items control lays its items out in a row
// that scrolls sideways and, like a carousel, always has an active item (the first until moved);
// the navigator moves its Carousel's selection back and forth.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace DevExpress.Xpf.Carousel
{
    public class CarouselItemsControl : ListBox
    {
        public CarouselItemsControl()
        {
            var panel = new FrameworkElementFactory(typeof(VirtualizingStackPanel));
            panel.SetValue(VirtualizingStackPanel.OrientationProperty, Orientation.Horizontal);
            ItemsPanel = new ItemsPanelTemplate(panel);
            ScrollViewer.SetHorizontalScrollBarVisibility(this, ScrollBarVisibility.Auto);
            ScrollViewer.SetVerticalScrollBarVisibility(this, ScrollBarVisibility.Disabled);
            IsSynchronizedWithCurrentItem = true;
        }
    }

    public class CarouselNavigator : UniformGrid
    {
        public static readonly DependencyProperty CarouselProperty =
            DependencyProperty.Register("Carousel", typeof(Selector), typeof(CarouselNavigator));

        public CarouselNavigator()
        {
            Rows = 1;
            var previous = new Button { Content = "<" };
            var next = new Button { Content = ">" };
            previous.Click += (s, e) => Move(-1);
            next.Click += (s, e) => Move(1);
            Children.Add(previous);
            Children.Add(next);
        }

        public Selector Carousel
        {
            get { return (Selector)GetValue(CarouselProperty); }
            set { SetValue(CarouselProperty, value); }
        }

        private void Move(int step)
        {
            var carousel = Carousel;
            if (carousel == null || carousel.Items.Count == 0) return;
            carousel.SelectedIndex = (carousel.SelectedIndex + step + carousel.Items.Count) % carousel.Items.Count;
        }
    }
}
