// Stand-in for Telerik UI for WPF: date and time pickers on WPF's DatePicker.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls.Input
{
    /// <summary>
    /// Keeps SelectedValue in step with SelectedDate and raises SelectionChanged when it changes.
    /// </summary>
    public class RadDateTimePicker : DatePicker
    {
        public static readonly DependencyProperty SelectedValueProperty = DependencyProperty.Register(
            "SelectedValue", typeof(DateTime?), typeof(RadDateTimePicker),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedValueChanged));

        public DateTime? SelectedValue
        {
            get { return (DateTime?)GetValue(SelectedValueProperty); }
            set { SetValue(SelectedValueProperty, value); }
        }

        public event SelectionChangedEventHandler SelectionChanged;

        protected override void OnSelectedDateChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectedDateChanged(e);
            SelectedValue = SelectedDate;
        }

        private static void OnSelectedValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var picker = (RadDateTimePicker)d;
            picker.SelectedDate = (DateTime?)e.NewValue;
            var handler = picker.SelectionChanged;
            if (handler != null)
            {
                handler(picker, new SelectionChangedEventArgs(SelectedDateChangedEvent, new[] { e.OldValue }, new[] { e.NewValue }));
            }
        }
    }

    public class RadDatePicker : RadDateTimePicker
    {
    }

    public class RadTimePicker : RadDateTimePicker
    {
        public static readonly DependencyProperty SelectedTimeProperty = DependencyProperty.Register(
            "SelectedTime", typeof(TimeSpan?), typeof(RadTimePicker),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// SelectedTime is only stored here and is never linked to SelectedValue or SelectedDate,
        /// unlike Telerik's pickers, where the selected time is the time part of SelectedValue.
        /// </summary>
        public TimeSpan? SelectedTime
        {
            get { return (TimeSpan?)GetValue(SelectedTimeProperty); }
            set { SetValue(SelectedTimeProperty, value); }
        }
    }
}
