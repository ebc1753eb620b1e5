/*
 * Turns a number into a Thickness with that indent on the left and right, 6 on top and 4 below.
 * For example, "12" gives (12, 6, 12, 4).
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace CalveTix.GALLALIA.Converters
{
	public class MarginConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value == null)
				return null;

			// Text that cannot be parsed leaves the indent at 0.
			double.TryParse(value.ToString(), out var indent);

			return new Thickness(indent, 6, indent, 4);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{

			throw new NotSupportedException();
		}
	}
}
