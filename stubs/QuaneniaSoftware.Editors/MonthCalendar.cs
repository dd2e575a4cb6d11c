// Stand-in for the Quanenia month calendar (part of the same editors library as EditBoxes.cs): the
// members 013's ScheduleMoveOutWindow uses. SelectedDate is the WPF calendar's own; MinDate is the
// earliest date shown and selectable.
using System;
using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Editors
{
    public class MonthCalendar : Calendar
    {
        public static readonly DependencyProperty MinDateProperty = DependencyProperty.Register("MinDate", typeof(DateTime), typeof(MonthCalendar),
            new FrameworkPropertyMetadata(DateTime.MinValue, (d, e) => ((MonthCalendar)d).DisplayDateStart = (DateTime)e.NewValue));

        public DateTime MinDate { get { return (DateTime)GetValue(MinDateProperty); } set { SetValue(MinDateProperty, value); } }
    }
}
