/*
 * Binding converter that negates a boolean in both directions.
 */
using System;
using System.Globalization;
using Xamarin.Forms;


namespace CalveTix.GALLALIA.Converters
{
	public class InverseBooleanConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
			=> CheckAndInverse(value, targetType);

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
			=> CheckAndInverse(value, targetType);

		/// <summary>
		/// Throws unless targetType is exactly bool. The value is cast directly, so null or a
		/// non-bool value throws. For example, true becomes false.
		/// </summary>
		private static object CheckAndInverse(object value, Type targetType)
		{
			if (targetType == null)
			{
				throw new ArgumentNullException(nameof(targetType));
			}
			if (targetType != typeof(bool))
			{
				throw new InvalidOperationException(
				  "The target must be a boolean");
			}

			return !((bool)value);
		}
	}
}
