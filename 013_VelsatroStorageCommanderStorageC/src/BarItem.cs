/*
 * Holds what one bar item displays (a name, a delinquency status, an object array, and a space
 * condition and status) as WPF dependency properties, so each can be the target of data binding
 * and styling. Each CLR property only wraps GetValue and SetValue on its registered field. Any
 * logic belongs in property metadata rather than in the accessors, because bindings set the value
 * without going through the wrappers.
 */
using System;
using System.Windows;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class BarItem : DependencyObject
    {
        public static DependencyProperty BarItemNameProperty = DependencyProperty.Register("BarItemName", typeof(String), typeof(BarItem));
        public static DependencyProperty DelinquencyStatusProperty = DependencyProperty.Register("DelinquencyStatus", typeof(EnumDelinquencyTypes), typeof(BarItem));
        /// <summary>
        /// Registered without metadata, so the default is null. The array is stored by reference,
        /// so changing its elements raises no property change.
        /// </summary>
        public static DependencyProperty ItemListProperty = DependencyProperty.Register("ItemList", typeof(object[]), typeof(BarItem));
        public static DependencyProperty SpaceConditionProperty = DependencyProperty.Register("SpaceCondition", typeof(EnumUnitConditions), typeof(BarItem));
        public static DependencyProperty SpaceStatusProperty = DependencyProperty.Register("SpaceStatus", typeof(EnumUnitStatus), typeof(BarItem));

        public string BarItemName
        {
            get { return (string)GetValue(BarItemNameProperty); }
            set { SetValue(BarItemNameProperty, value); }
        }

        public EnumDelinquencyTypes DelinquencyStatus
        {
            get { return (EnumDelinquencyTypes)GetValue(DelinquencyStatusProperty); }
            set { SetValue(DelinquencyStatusProperty, value); }
        }

        public object[] ItemList
        {
            get { return (object[])GetValue(ItemListProperty); }
            set { SetValue(ItemListProperty, value); }
        }

        public EnumUnitConditions SpaceCondition
        {
            get { return (EnumUnitConditions)GetValue(SpaceConditionProperty); }
            set { SetValue(SpaceConditionProperty, value); }
        }

        public EnumUnitStatus SpaceStatus
        {
            get { return (EnumUnitStatus)GetValue(SpaceStatusProperty); }
            set { SetValue(SpaceStatusProperty, value); }
        }
    }
}
