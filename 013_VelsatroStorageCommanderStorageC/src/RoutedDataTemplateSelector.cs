using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Lets the control that shows a list pick each item's template: SelectTemplate raises the
    /// bubbling TemplateRequestedEvent from the item's container, a handler on the list sets
    /// TemplateToUse, and that template is returned (null leaves WPF's default).
    /// </summary>
    public class RoutedDataTemplateSelector : DataTemplateSelector
    {
        public static readonly RoutedEvent TemplateRequestedEvent = EventManager.RegisterRoutedEvent("TemplateRequested", RoutingStrategy.Bubble, typeof(TemplateRequestedEventHandler), typeof(RoutedDataTemplateSelector));

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            UIElement element = container as UIElement;
            if (element == null)
                return base.SelectTemplate(item, container);

            TemplateRequestedEventArgs args = new TemplateRequestedEventArgs(TemplateRequestedEvent, element, item);
            element.RaiseEvent(args);
            return args.TemplateToUse;
        }
    }
}
