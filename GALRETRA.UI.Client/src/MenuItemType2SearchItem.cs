/*
 * One-way WPF converter that picks the first SearchItem from a bound sequence, plus the SearchItem
 * type that describes a searchable menu entry and its use count.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Controls.Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

// ReSharper disable once CheckNamespace
namespace GALRETRA.UI.Client
{
    public class MenuItemType2SearchItem : AutoMarkupExtension, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The typed range variable casts elements to SearchItem; an empty sequence yields
            // null.
            return (from SearchItem item in (IEnumerable<object>)value select item).FirstOrDefault();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class SearchItem
    {
        public MenuType GroupID { get; set; }
        public MenuItemGroup MenuItem { get; set; }
        public string MenuItemName { get; internal set; }
        public MenuSecondItem MenuItemType { get; internal set; }
        public long UseCount { get; set; }
    }
}
