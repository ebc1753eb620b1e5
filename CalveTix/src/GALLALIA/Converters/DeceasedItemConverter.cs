using System;
using System.Globalization;
using Xamarin.Forms;

namespace CalveTix.GALLALIA.Converters
{
	public class DeceasedItemConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// A deceased patient's row is tinted and see-through, so the "DECEASED" overlay under
			// it shows; any other row keeps no background.
			return value is bool isDeceased && isDeceased ? Color.LightGray.MultiplyAlpha(0.5) : Color.Transparent;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
