/*
 * Changes a string's case according to the binding parameter.
 */
using Xamarin.Forms;

using System;
using System.Globalization;

namespace CalveTix.GALLALIA.Converters
{
	public class StringCaseConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			string returnValue;

			// "U" and "L" are matched in either case. A null parameter becomes an empty string and
			// falls to the default, which returns the value unchanged. A non-string value throws
			// on the cast.
			switch (System.Convert.ToString(parameter).ToUpper())
			{
				case "U":
					returnValue = ((string)value)?.ToUpper();
					break;
				case "L":
					returnValue = ((string)value)?.ToLower();
					break;
				default:
					returnValue = (string)value;
					break;
			}

			return returnValue;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
