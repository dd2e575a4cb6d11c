/*
 * Chooses the WPF data template for each item in a product list. Service products get
 * NonInventoryTemplate, and merchandise or any other product type gets InventoryTemplate.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    public class InventoryTemplateSelector : DataTemplateSelector
    {
        public DataTemplate InventoryTemplate { get; set; }
        public DataTemplate NonInventoryTemplate { get; set; }

        /// <summary>
        /// Each item must be a _Products, because the cast is unchecked. For example, a Service
        /// item returns NonInventoryTemplate, while a type not listed falls to default and returns
        /// InventoryTemplate.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            _Products product = (_Products)item;
            switch (product.Type)
            {
                case EnumProductTypes.Merchandise:
                    return InventoryTemplate;
                case EnumProductTypes.Service:
                    return NonInventoryTemplate;
                default:
                    return InventoryTemplate;
            }
        }
    }
}
