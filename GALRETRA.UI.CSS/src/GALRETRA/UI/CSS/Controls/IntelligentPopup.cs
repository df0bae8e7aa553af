/*
 * Popup that shows suggestion strings at a given point and lets the user pick one by keyboard or
 * mouse. Show stores the full list and opens the popup. Filte narrows that stored list as the user
 * types and closes the popup when nothing matches. KeyDown receives key presses from outside to
 * move or confirm the selection. A choice closes the popup and raises OnSelectedTip with the
 * Intelligent passed to Show. The ListBox is taken from Child on the first opening, so keyboard
 * selection does nothing before then.
 */
using GALRETRA.UI.CSS.Utilitys;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace GALRETRA.UI.CSS.Controls
{
    public sealed class IntelligentPopup : Popup, INotifyPropertyChanged
    {
        /// <summary>
        /// Strings currently shown. After Filte this is a deferred LINQ query over tips.
        /// </summary>
        private IEnumerable<string> itemsSource;

        /// <summary>
        /// Full list from the last Show. Filte always filters this list, not the shown subset, so
        /// deleting typed characters brings items back. It is null until Show runs, so calling
        /// Filte first throws.
        /// </summary>
        private IEnumerable<string> tips;


        static IntelligentPopup()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(IntelligentPopup),
                new FrameworkPropertyMetadata(typeof(IntelligentPopup)));
        }

        public IntelligentPopup()
        {
            // The popup closes itself when the user clicks outside it.
            StaysOpen = false;
        }


        public event SelectedTipHandler OnSelectedTip;

        public event PropertyChangedEventHandler PropertyChanged;

        public Intelligent CurrentIntelligent { get; private set; }

        public IEnumerable<string> ItemsSource
        {
            get => itemsSource;
            set
            {
                itemsSource = value;
                RaisePropertyChanged(nameof(ItemsSource));
            }
        }

        public ListBox ListBox { get; private set; }

        private string SelectedItem => ListBox?.SelectedItem.As<string>();


        /// <summary>
        /// A null filter matches nothing and closes the popup. Otherwise an item matches when the
        /// lowercase filter is empty, occurs in the lowercase item, or occurs in the lowercase
        /// Chinese2Spell.FirstPY of the item.
        /// </summary>
        public void Filte(string filter)
        {
            // Read before ItemsSource is replaced, so the earlier choice can be selected again if
            // it survives the filter.
            var selectedItem = SelectedItem;
            var lower = filter?.ToLower();

            // Items sort by match position in their text, then by position in their FirstPY form.
            // An item matched only through FirstPY has text position -1 and sorts first. For
            // filter "ab", such an item (-1) comes before "abc" (0), which comes before "xab" (1).
            ItemsSource = tips.Where(i =>
                lower != null &&
                (lower.IsEmpty() || i.ToLower().Contains(lower) || Chinese2Spell.FirstPY(i).ToLower().Contains(lower))).OrderBy(
                    i =>
                        lower != null ? i.ToLower().IndexOf(lower, StringComparison.Ordinal) : 0).ThenBy(i =>
                lower != null
                    ? Chinese2Spell.FirstPY(i).ToLower().IndexOf(lower, StringComparison.Ordinal)
                    : 0);

            // Evaluates the query once here; the Count() calls in KeyDown run it again each time.
            var tipsArray = ItemsSource as string[] ?? ItemsSource.ToArray();

            if (selectedItem != null && tipsArray.Contains(selectedItem))
            {
                ListBox.SelectedItem = selectedItem;
            }

            IsOpen = tipsArray.Any();
        }

        public void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public void Show(IEnumerable<string> _tips, Intelligent intelligent)
        {
            var strings = _tips as string[] ?? _tips.ToArray();
            IsOpen = strings.Any();
            CurrentIntelligent = intelligent;

            tips = strings;
            ItemsSource = strings;

            // With AbsolutePoint the offsets below are taken as screen coordinates.
            Placement = PlacementMode.AbsolutePoint;
            VerticalOffset = intelligent.TipPoint.Y;
            HorizontalOffset = intelligent.TipPoint.X;

            //设置默认选中项
            if (ListBox?.SelectedIndex == -1)
            {
                // Applied only when nothing is selected yet, so an existing selection is kept.
                ListBox.SelectedItem = ItemsSource.FirstOrDefault();
            }
        }

        internal void KeyDown(KeyEventArgs e)
        {
            OnPreviewKeyDown(e);
            // Return closes the popup and raises OnSelectedTip only when an item is selected.
            if (e.Key == Key.Return && IsOpen)
            {
                IsOpen = false;
                var item = SelectedItem;
                if (item != null)
                {
                    OnSelectedTip?.Invoke(CurrentIntelligent, item);
                }
            }

            // Up and Down wrap around. With three items, Up at index 0 goes to 2 and Down at index
            // 2 goes to 0. With no selection (-1), Up goes to the last item and Down to the first.
            if (e.Key == Key.Up && ListBox != null)
            {
                if (ListBox.SelectedIndex > 0)
                {
                    ListBox.SelectedIndex--;
                }
                else
                {
                    ListBox.SelectedIndex = ItemsSource.Count() - 1;
                }

                ListBox.ScrollIntoView(ListBox.SelectedItem);
            }

            if (e.Key == Key.Down && ListBox != null)
            {
                if (ListBox.SelectedIndex < ItemsSource.Count() - 1)
                {
                    ListBox.SelectedIndex++;
                }
                else
                {
                    ListBox.SelectedIndex = 0;
                }

                ListBox.ScrollIntoView(ListBox.SelectedItem);
            }
        }

        protected override void OnOpened(EventArgs e)
        {
            base.OnOpened(e);
            // The handler is attached only once; later openings reuse the ListBox found the first
            // time.
            if (ListBox != null)
            {
                return;
            }

            ListBox = Child.As<ListBox>();
            if (ListBox != null)
            {
                // Releasing the left button on the list confirms the current selection.
                ListBox.PreviewMouseLeftButtonUp += (sender, e1) =>
                {
                    IsOpen = false;
                    OnSelectedTip?.Invoke(CurrentIntelligent, SelectedItem);
                };
            }
        }
    }
}
