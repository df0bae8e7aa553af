/*
 * TabControl that also publishes the content of its TabItem children as a separate list,
 * ItemContents, so a template or binding can show those contents together. The list is rebuilt
 * whenever Items or ItemsSource changes. ScrollType is a bindable setting that defaults to Page.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace GALRETRA.UI.CSS.Controls
{
    public class TabControlEx : TabControl
    {
        public static readonly DependencyProperty ItemContentsProperty = DependencyProperty.Register(
            "ItemContents", typeof(List<object>), typeof(TabControlEx), new PropertyMetadata(default(List<object>)));

        public static readonly DependencyProperty ScrollTypeProperty = DependencyProperty.Register(
            "ScrollType", typeof(ScrollType), typeof(TabControlEx), new PropertyMetadata(ScrollType.Page));

        static TabControlEx()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TabControlEx),
                new FrameworkPropertyMetadata(typeof(TabControlEx)));
        }

        public List<object> ItemContents
        {
            get => (List<object>) GetValue(ItemContentsProperty);
            set => SetValue(ItemContentsProperty, value);
        }

        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Description("滚动类型")]
        [System.ComponentModel.Category("公共")]
        public ScrollType ScrollType
        {
            get => (ScrollType) GetValue(ScrollTypeProperty);
            set => SetValue(ScrollTypeProperty, value);
        }

        /// <summary>
        /// Only TabItem entries contribute, and other items are skipped. Their Content values go
        /// into the list in tab order.
        /// </summary>
        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            var itemContents = new List<object>();
            if (Items != null)
            {
                foreach (var item in Items)
                {
                    if (item is TabItem tabItem)
                    {
                        itemContents.Add(tabItem.Content);
                        // Each content element's Visibility is bound to its TabItem's Visibility,
                        // so collapsing a tab also collapses its content wherever ItemContents
                        // shows it. Content that is not a FrameworkElement is listed but not
                        // bound.
                        if (tabItem.Content is FrameworkElement element)
                        {
                            element.SetBinding(VisibilityProperty, new Binding("Visibility")
                            {
                                Source = tabItem
                            });
                        }
                    }
                }
            }

            // A new list is assigned each time instead of changing the old one, so the dependency
            // property gets a different value and its bindings update.
            ItemContents = itemContents;
        }

        /// <summary>
        /// After ItemsSource changes, the list holds each TabItem's content, not the TabItem
        /// itself. Items that are not TabItems are skipped, so plain data items give an empty
        /// list.
        /// </summary>
        protected override void OnItemsSourceChanged(System.Collections.IEnumerable oldValue,
            System.Collections.IEnumerable newValue)
        {
            // Unlike OnItemsChanged, this path puts no Visibility binding on the contents.
            base.OnItemsSourceChanged(oldValue, newValue);
            var itemContents = new List<object>();
            if (Items != null)
            {
                foreach (var item in Items)
                {
                    if (item is TabItem tabItem)
                    {
                        itemContents.Add(tabItem.Content);
                    }
                }
            }

            ItemContents = itemContents;
        }
    }
}
