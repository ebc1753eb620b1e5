/*
 * One-way converter that takes the SelectedItem from SelectedItemChangedEventArgs. Any other value
 * gives null.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace CalveTix.GALLALIA.Converters
{
	public class ItemSelectedItemConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return (value as SelectedItemChangedEventArgs)?.SelectedItem;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
