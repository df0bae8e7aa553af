/*
 * A time picker with a text box showing "HH:mm:ss" and a popup of three wheels: hours 0–23, and
 * minutes and seconds 0–59. Each wheel is an ObservableCollection that is rotated rather than
 * re-indexed, so the item at index 2 stands for the chosen value and items 1 to 3 carry the
 * IsActive flags. Buttons and the mouse wheel rotate a wheel one step and rewrite SelectedTime.
 * Any change to SelectedTime rotates the wheels to match through UpdateTimePopup. The TimePart
 * values 0, 1 and 2 serve both as the index into the split time string and, multiplied by three,
 * as the field's character offset in the text box.
 */
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace GALRETRA.UI.CSS.Controls.TimePicker
{
    [TemplatePart(Name = "PART_ContentHost", Type = typeof(TextBox))]
    [TemplatePart(Name = "PART_Popup", Type = typeof(Popup))]
    [TemplatePart(Name = "PART_HourItems", Type = typeof(ItemsControl))]
    [TemplatePart(Name = "PART_MinuteItems", Type = typeof(ItemsControl))]
    [TemplatePart(Name = "PART_SecondItems", Type = typeof(ItemsControl))]
    [TemplatePart(Name = "PART_HourUp", Type = typeof(Button))]
    [TemplatePart(Name = "PART_HourDown", Type = typeof(Button))]
    [TemplatePart(Name = "PART_MinuteUp", Type = typeof(Button))]
    [TemplatePart(Name = "PART_MinuteDown", Type = typeof(Button))]
    [TemplatePart(Name = "PART_SecondUp", Type = typeof(Button))]
    [TemplatePart(Name = "PART_SecondDown", Type = typeof(Button))]
    [TemplatePart(Name = "PART_Submit", Type = typeof(Button))]
    [TemplatePart(Name = "PART_Cancel", Type = typeof(Button))]
    [TemplatePart(Name = "PART_Clear", Type = typeof(Button))]
    public class TimePicker : Control
    {
        public static readonly DependencyProperty PlaceholderProperty = DependencyProperty.Register("Placeholder", typeof(string), typeof(TimePicker), new PropertyMetadata("请选择时间"));
        /// <summary>
        /// Binds two-way by default. Each change rotates the wheels through UpdateTimePopup, which
        /// expects two-digit fields separated by colons.
        /// </summary>
        public static readonly DependencyProperty SelectedTimeProperty = DependencyProperty.Register("SelectedTime", typeof(string), typeof(TimePicker), new FrameworkPropertyMetadata("00:00:00", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedTimePropertyChanged));

        public readonly ObservableCollection<ValueItem> Hours = new ObservableCollection<ValueItem>();

        public readonly ObservableCollection<ValueItem> Minutes = new ObservableCollection<ValueItem>();

        public readonly ObservableCollection<ValueItem> Seconds = new ObservableCollection<ValueItem>();

        /// <summary>
        /// Maps each TimePart to its wheel, so UpdateItems and UpdateTimePopup can work on any of
        /// the three by key.
        /// </summary>
        private readonly Dictionary<TimePart, ObservableCollection<ValueItem>> parts;

        private TextBox txtBox;

        enum Direction
        {
            Up,
            Down
        }

        /// <summary>
        /// The members must stay in the order Hours, Minutes, Seconds, because their numeric values
        /// select the field in "HH:mm:ss" and in the split string.
        /// </summary>
        enum TimePart
        {
            Hours,
            Minutes,
            Seconds
        }

        static TimePicker()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TimePicker), new FrameworkPropertyMetadata(typeof(TimePicker)));
        }
        public TimePicker()
        {
            parts = new Dictionary<TimePart, ObservableCollection<ValueItem>> { { TimePart.Hours, Hours }, { TimePart.Minutes, Minutes }, { TimePart.Seconds, Seconds } };
        }

        public string Placeholder
        {
            get { return (string)GetValue(PlaceholderProperty); }
            set { SetValue(PlaceholderProperty, value); }
        }

        public string SelectedTime
        {
            get { return (string)GetValue(SelectedTimeProperty); }
            set { SetValue(SelectedTimeProperty, value); }
        }

        public override void OnApplyTemplate()
        {

            // The wheels start in ascending order, so before any rotation index 2 holds "02".
            for (int index = 0; index < 24; index++)
            {
                Hours.Add(new ValueItem(index.ToString("00")));
            }

            for (int index = 0; index < 60; index++)
            {
                Minutes.Add(new ValueItem(index.ToString("00")));
                Seconds.Add(new ValueItem(index.ToString("00")));
            }

            // Captured by the handlers below as shared state. It is set when the popup opens or
            // after Submit or Clear, and Cancel restores it.
            string lastSelectedTime = SelectedTime;

            txtBox = GetTemplateChild("PART_ContentHost") as TextBox;


            // Without the popup, nothing below is wired, including the text box focus handler and
            // the Loaded hookup.
            if (!(GetTemplateChild("PART_Popup") is Popup popup))
            {
                return;
            }

            if (LogicalTreeHelper.FindLogicalNode(popup.Child, "PART_HourItems") is ItemsControl hourItems)
            {
                hourItems.ItemsSource = Hours;
                // Hovering a wheel highlights its field in the text box: characters 0–1 for hours,
                // 3–4 for minutes and 6–7 for seconds.
                hourItems.MouseEnter += (_, e) => { txtBox?.Select(0, 2); };
                hourItems.MouseWheel += (_, e) => { UpdateItems(GetDirection(e.Delta), TimePart.Hours); };
            }

            if (LogicalTreeHelper.FindLogicalNode(popup.Child, "PART_MinuteItems") is ItemsControl minuteItems)
            {
                minuteItems.ItemsSource = Minutes;
                minuteItems.MouseEnter += (_, e) => { txtBox?.Select(3, 2); };
                minuteItems.MouseWheel += (_, e) => { UpdateItems(GetDirection(e.Delta), TimePart.Minutes); };
            }

            if (LogicalTreeHelper.FindLogicalNode(popup.Child, "PART_SecondItems") is ItemsControl secondItem)
            {
                secondItem.ItemsSource = Seconds;
                secondItem.MouseEnter += (_, e) => { txtBox?.Select(6, 2); };
                secondItem.MouseWheel += (_, e) => { UpdateItems(GetDirection(e.Delta), TimePart.Seconds); };
            }

            if (LogicalTreeHelper.FindLogicalNode(popup.Child, "PART_HourUp") is Button hourUpButton)
            {
                hourUpButton.Click += (_, e) => UpdateItems(Direction.Up, TimePart.Hours);
            }

            if (LogicalTreeHelper.FindLogicalNode(popup.Child, "PART_HourDown") is Button hourDownButton)
            {
                hourDownButton.Click += (_, e) => UpdateItems(Direction.Down, TimePart.Hours);
            }

            if (LogicalTreeHelper.FindLogicalNode(popup.Child, "PART_MinuteUp") is Button minuteUpButton)
            {
                minuteUpButton.Click += (_, e) => UpdateItems(Direction.Up, TimePart.Minutes);
            }

            if (LogicalTreeHelper.FindLogicalNode(popup.Child, "PART_MinuteDown") is Button minuteDownButton)
            {
                minuteDownButton.Click += (_, e) => UpdateItems(Direction.Down, TimePart.Minutes);
            }

            if (LogicalTreeHelper.FindLogicalNode(popup.Child, "PART_SecondUp") is Button secondUpButton)
            {
                secondUpButton.Click += (_, e) => UpdateItems(Direction.Up, TimePart.Seconds);
            }

            if (LogicalTreeHelper.FindLogicalNode(popup.Child, "PART_SecondDown") is Button secondDownButton)
            {
                secondDownButton.Click += (_, e) => UpdateItems(Direction.Down, TimePart.Seconds);
            }

            if (LogicalTreeHelper.FindLogicalNode(popup.Child, "PART_Submit") is Button submitButton)
            {
                submitButton.Click += (_, e) =>
                {
                    // UpdateItems already writes this value on each step, so this mainly records
                    // it in lastSelectedTime so that a later Cancel does not undo it.
                    SelectedTime = Hours[2].Value + ":" + Minutes[2].Value + ":" + Seconds[2].Value;
                    lastSelectedTime = SelectedTime;
                };
            }
            if (LogicalTreeHelper.FindLogicalNode(popup.Child, "PART_Cancel") is Button cancelButton)
            {
                cancelButton.Click += (_, e) =>
                {
                    // Restores the value from when the popup opened or from the last Submit or
                    // Clear. The resulting SelectedTime change rotates the wheels back.
                    SelectedTime = lastSelectedTime;
                };
            }

            if (GetTemplateChild("PART_Clear") is Button clearButton)
            {
                clearButton.Click += (_, e) =>
                {
                    SelectedTime = "00:00:00";
                    lastSelectedTime = SelectedTime;
                };
            }

            txtBox.PreviewGotKeyboardFocus += (_, e) =>
            {
                Point p = Mouse.GetPosition(txtBox);
                // Example: focusing by a click over character 4 gives Minutes, and 1 * 3 + 2 - 2
                // selects characters 3 and 4.
                TimePart part = ToTimeParts(txtBox.GetCharacterIndexFromPoint(p, true));

                txtBox.Select((int)part * 3 + 2 - 2, 2);
            };

            popup.Opened += (_, e) =>
            {
                // Takes the snapshot for Cancel, then aligns the wheels with the current
                // SelectedTime.
                lastSelectedTime = SelectedTime;
                UpdateTimePopup();
            };

            // Removed before being added, so a second template application does not subscribe
            // twice.
            Loaded -= new RoutedEventHandler(TimePickerLoaded);
            Loaded += new RoutedEventHandler(TimePickerLoaded);
        }

        protected override void OnGotFocus(RoutedEventArgs e)
        {
            // Focus given to the control is passed on to the text box.
            txtBox?.Focus();
        }

        private static Direction GetDirection(int delta)
        {
            // A negative delta maps to Up, which moves the last item to the front and so lowers
            // the chosen value by one. A positive delta raises it.
            return delta < 0 ? Direction.Up : Direction.Down;
        }

        private static void OnSelectedTimePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TimePicker timePicker)
            {
                timePicker.UpdateTimePopup();
            }
        }

        private static TimePart ToTimeParts(int charIndex)
        {
            // Indexes up to 2 give Hours, 3 to 5 give Minutes, and anything above 5 gives Seconds.
            if (charIndex > 2)
            {
                return charIndex > 5 ? TimePart.Seconds : TimePart.Minutes;
            }
            return TimePart.Hours;
        }

        private void TimePickerLoaded(object sender, RoutedEventArgs e)
        {
            TimePicker timePicker = sender as TimePicker;
            // When FindParent finds a DataGridCell, the text box takes focus as soon as the
            // control loads.
            if (timePicker != null && timePicker.FindParent<DataGridCell>() != null)
            {
                timePicker.txtBox.Focus();
            }
        }

        /// <summary>
        /// Rotates one wheel by one step and rebuilds SelectedTime from the three items at index 2.
        /// Example: with hours in order 00…23, Up gives 23,00,01,… so index 2 changes from 02 to
        /// 01, and Down gives 01,02,03,…,00 so it becomes 03; both wrap around. The SelectedTime
        /// change then calls UpdateTimePopup, which finds each value already at index 2 and rotates
        /// nothing.
        /// </summary>
        private void UpdateItems(Direction direction, TimePart timePart)
        {
            ObservableCollection<ValueItem> items = parts[timePart];

            if (direction == Direction.Up)
            {
                ValueItem itemToMove = items.Last();
                items.RemoveAt(items.Count - 1);
                items.Insert(0, itemToMove);
            }
            else
            {
                ValueItem itemToMove = items.First();
                items.RemoveAt(0);
                items.Add(itemToMove);
            }

            // Only the neighbours of the new centre are cleared, which covers the one item that
            // moved out of index 2 in a single step.
            items[1].IsActive = false;
            items[2].IsActive = true;
            items[3].IsActive = false;

            SelectedTime = Hours[2].Value + ":" + Minutes[2].Value + ":" + Seconds[2].Value;
            txtBox?.Select((int)timePart * 3, 2);
        }

        private void UpdateTimePopup()
        {
            // An empty SelectedTime gives an empty array, which the predicate below treats as
            // matching anything.
            string[] time = SelectedTime.IsEmpty() ? new string[] { } : SelectedTime.Split(':');

            foreach (KeyValuePair<TimePart, ObservableCollection<ValueItem>> item in parts)
            {
                ObservableCollection<ValueItem> items = item.Value;
                // An empty time picks each wheel's first item. A missing part, such as the seconds
                // of "09:30", or an unmatched part, such as "7" instead of "07", leaves that wheel
                // unchanged.
                ValueItem value = items.FirstOrDefault(it => !time.Any() || (int)item.Key < time.Length && it.Value == time[(int)item.Key]);
                if (value != null)
                {
                    // Rotates until the match sits at index 2. Example: "05" at index 5 needs 3
                    // moves of the first item to the end, and "00" at index 0 needs 2 moves of the
                    // last item to the front.
                    int index = items.IndexOf(value);
                    if (index < 2)
                    {
                        for (int i = 0; i < 2 - index; i++)
                        {
                            ValueItem itemToMove = items.Last();
                            items.RemoveAt(items.Count - 1);
                            items.Insert(0, itemToMove);
                        }
                    }
                    else if (index > 2)
                    {
                        for (int i = 0; i < index - 2; i++)
                        {
                            ValueItem itemToMove = items.First();
                            items.RemoveAt(0);
                            items.Add(itemToMove);
                        }
                    }

                    items[1].IsActive = false;
                    items[2].IsActive = true;
                    items[3].IsActive = false;
                }
            }
        }
    }

    /// <summary>
    /// A wheel entry holding fixed two-digit text and an IsActive flag, which is written through
    /// the base class's Set helper.
    /// </summary>
    public class ValueItem : NotifyPropertyChanged
    {
        public ValueItem(string value)
        {
            Value = value;
        }

        private bool isActive;
        public bool IsActive
        {
            get => this.isActive;
            set => this.Set(ref this.isActive, value);
        }

        public string Value { get; }
    }
}
