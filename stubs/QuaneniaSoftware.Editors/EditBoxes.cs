// Stand-in for the third-party Quanenia WPF editors library (assembly QuaneniaSoftware.Editors.Wpf351),
// which no registry serves: the numeric and date edit boxes 010 and 013 use, with only the members
// they use. Typing a value and leaving the box (or pressing Enter) sets Value; setting Value shows it
// in Format; a value outside Minimum..Maximum is refused; ValueChanging can cancel a change and
// ValueChanged reports the old and new values.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Editors.Primitives;

[assembly: XmlnsDefinition("http://schemas.quaneniasoftware.com/winfx/xaml/editors", "QuaneniaSoftware.Windows.Controls.Editors")]
[assembly: XmlnsDefinition("http://schemas.quaneniasoftware.com/winfx/xaml/editors", "QuaneniaSoftware.Windows.Controls.Editors.Primitives")]

namespace QuaneniaSoftware.Windows.Controls.Editors.Primitives
{
    public abstract class TypeSpecificEditBoxBase<T> : TextBox
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(T), typeof(TypeSpecificEditBoxBase<T>),
            new FrameworkPropertyMetadata(default(T), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged, CoerceValue));
        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum", typeof(T), typeof(TypeSpecificEditBoxBase<T>));
        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum", typeof(T), typeof(TypeSpecificEditBoxBase<T>));
        public static readonly DependencyProperty FormatProperty = DependencyProperty.Register("Format", typeof(string), typeof(TypeSpecificEditBoxBase<T>),
            new FrameworkPropertyMetadata(null, (d, e) => ((TypeSpecificEditBoxBase<T>)d).ShowValue()));
        public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent("ValueChanged", RoutingStrategy.Bubble,
            typeof(EventHandler<PropertyChangedRoutedEventArgs<T>>), typeof(TypeSpecificEditBoxBase<T>));
        public static readonly RoutedEvent ValueChangingEvent = EventManager.RegisterRoutedEvent("ValueChanging", RoutingStrategy.Bubble,
            typeof(EventHandler<PropertyChangingRoutedEventArgs<T>>), typeof(TypeSpecificEditBoxBase<T>));

        public T Value { get { return (T)GetValue(ValueProperty); } set { SetValue(ValueProperty, value); } }
        public T Minimum { get { return (T)GetValue(MinimumProperty); } set { SetValue(MinimumProperty, value); } }
        public T Maximum { get { return (T)GetValue(MaximumProperty); } set { SetValue(MaximumProperty, value); } }
        public string Format { get { return (string)GetValue(FormatProperty); } set { SetValue(FormatProperty, value); } }

        public event EventHandler<PropertyChangedRoutedEventArgs<T>> ValueChanged { add { AddHandler(ValueChangedEvent, value); } remove { RemoveHandler(ValueChangedEvent, value); } }
        public event EventHandler<PropertyChangingRoutedEventArgs<T>> ValueChanging { add { AddHandler(ValueChangingEvent, value); } remove { RemoveHandler(ValueChangingEvent, value); } }

        protected abstract bool TryParse(string text, out T value);
        protected abstract string FormatValue(T value, string format);

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            Commit();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Key == Key.Enter) Commit();
        }

        // Takes the typed text as the new value when it parses, is in range and no handler cancels it;
        // otherwise the box shows the value it had.
        void Commit()
        {
            T typed;
            if (TryParse(Text, out typed) && InRange(typed) && !EqualityComparer<T>.Default.Equals(typed, Value))
            {
                var changing = new PropertyChangingRoutedEventArgs<T>(ValueChangingEvent, Value, typed);
                RaiseEvent(changing);
                if (!changing.Cancel) Value = typed;
            }
            ShowValue();
        }

        bool InRange(T value)
        {
            var compare = Comparer<T>.Default;
            return value == null
                || (Minimum == null || compare.Compare(value, Minimum) >= 0) && (Maximum == null || compare.Compare(value, Maximum) <= 0);
        }

        void ShowValue()
        {
            Text = Value == null ? "" : FormatValue(Value, Format);
        }

        static object CoerceValue(DependencyObject d, object value)
        {
            var box = (TypeSpecificEditBoxBase<T>)d;
            return box.InRange((T)value) ? value : box.Value;
        }

        static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = (TypeSpecificEditBoxBase<T>)d;
            box.ShowValue();
            box.RaiseEvent(new PropertyChangedRoutedEventArgs<T>(ValueChangedEvent, (T)e.OldValue, (T)e.NewValue));
        }
    }
}

namespace QuaneniaSoftware.Windows.Controls.Editors
{
    public class DoubleEditBox : TypeSpecificEditBoxBase<double?>
    {
        protected override bool TryParse(string text, out double? value)
        {
            double parsed;
            value = null;
            if (string.IsNullOrWhiteSpace(text)) return true;
            if (!double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out parsed)) return false;
            value = text.Trim().EndsWith("%") ? parsed / 100 : parsed;
            return true;
        }

        protected override string FormatValue(double? value, string format)
        {
            return value.Value.ToString(format ?? "G", CultureInfo.CurrentCulture);
        }
    }

    public class Int32EditBox : TypeSpecificEditBoxBase<int?>
    {
        protected override bool TryParse(string text, out int? value)
        {
            int parsed;
            value = null;
            if (string.IsNullOrWhiteSpace(text)) return true;
            if (!int.TryParse(text, NumberStyles.Integer | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out parsed)) return false;
            value = parsed;
            return true;
        }

        protected override string FormatValue(int? value, string format)
        {
            return value.Value.ToString(format ?? "D", CultureInfo.CurrentCulture);
        }
    }

    public class DateTimeEditBox : TypeSpecificEditBoxBase<DateTime?>
    {
        public static readonly DependencyProperty IsDropDownOpenProperty = DependencyProperty.Register("IsDropDownOpen", typeof(bool), typeof(DateTimeEditBox),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((DateTimeEditBox)d).dropDown.IsOpen = (bool)e.NewValue));

        readonly Popup dropDown;

        public DateTimeEditBox()
        {
            var calendar = new System.Windows.Controls.Calendar();
            calendar.SelectedDatesChanged += (s, e) =>
            {
                if (calendar.SelectedDate.HasValue) Value = calendar.SelectedDate;
                IsDropDownOpen = false;
            };
            dropDown = new Popup { Child = calendar, PlacementTarget = this, StaysOpen = false };
            dropDown.Opened += (s, e) =>
            {
                calendar.SelectedDate = Value;
                calendar.DisplayDate = Value ?? DateTime.Today;
            };
            dropDown.Closed += (s, e) => IsDropDownOpen = false;
        }

        public bool IsDropDownOpen { get { return (bool)GetValue(IsDropDownOpenProperty); } set { SetValue(IsDropDownOpenProperty, value); } }

        /// <summary>The date part of Value.</summary>
        public DateTime? DateValue { get { return Value.HasValue ? Value.Value.Date : (DateTime?)null; } }

        protected override bool TryParse(string text, out DateTime? value)
        {
            DateTime parsed;
            value = null;
            if (string.IsNullOrWhiteSpace(text)) return true;
            if (!DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out parsed)) return false;
            value = parsed;
            return true;
        }

        protected override string FormatValue(DateTime? value, string format)
        {
            return value.Value.ToString(format ?? "d", CultureInfo.CurrentCulture);
        }
    }
}
