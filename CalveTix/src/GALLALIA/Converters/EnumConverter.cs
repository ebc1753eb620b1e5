using System;
using System.Globalization;
using CalveTix.GALLALIA.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.GALLALIA.Converters
{
	/// <summary>
	/// Shows an enum value by its Description attribute. Written inline in XAML as a markup
	/// extension, so it provides itself.
	/// </summary>
	public class EnumConverter : IValueConverter, IMarkupExtension
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return (value as Enum)?.GetDescriptionFromValue();
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}

		public object ProvideValue(IServiceProvider serviceProvider)
		{
			return this;
		}
	}
}
