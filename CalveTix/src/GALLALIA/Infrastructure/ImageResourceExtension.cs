/*
 * XAML markup extension that turns its Source string into an image loaded from an embedded
 * resource, or null when no Source is set.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using System.Reflection;


namespace CalveTix.GALLALIA.Infrastructure
{
    [ContentProperty(nameof(Source))]
    public class ImageResourceExtension : IMarkupExtension
    {
        public string Source { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Source == null)
            {
                return null;
            }

            // The cast picks the Assembly overload, since a bare null would be ambiguous against
            // the Type overload.
            return ImageSource.FromResource(Source, (Assembly)null);
        }
    }
}
