/*
 * Turns a binding value into a WPF Visibility: true gives Visible, and false gives Collapsed or
 * Hidden depending on FalseToVisibility. Converting back treats only Visible as true.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace CalcBinding
{
	public class BoolToVisibilityConverter : IValueConverter
	{
		public BoolToVisibilityConverter()
		{
			FalseToVisibility = FalseToVisibility.Collapsed;
		}

		public BoolToVisibilityConverter(FalseToVisibility falseToVisibility)
		{
			FalseToVisibility = falseToVisibility;
		}

		public FalseToVisibility FalseToVisibility { get; set; }
		
		#region Implementation of IValueConverter

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// A value that is not a bool is cast through dynamic, so any type with a bool
			// conversion operator is accepted. A null or unconvertible value throws from the
			// runtime binder.
			bool visible = value is bool ? (bool)value : (bool)((dynamic)value);
			if (visible)
				return Visibility.Visible;
			return FalseToVisibility == FalseToVisibility.Collapsed ? Visibility.Collapsed : Visibility.Hidden;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return ((Visibility)value) == Visibility.Visible;
		}

		#endregion
	}
}
