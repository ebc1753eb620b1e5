/*
 * Adds a bindable boolean Toolbar property, false by default, to a text Entry. Because it is a
 * BindableProperty, it can be set from XAML or through a binding. Nothing here reads the value.
 */
using Xamarin.Forms;

namespace CalveTix.GALLALIA.CustomControls
{
    public class NHSToolbarEntry : Entry
    {
        public static readonly BindableProperty ToolbarProperty =
            BindableProperty.Create(
                propertyName: "Toolbar",
                returnType: typeof(bool),
                declaringType: typeof(NHSToolbarEntry),
                defaultValue: default(bool));

        public bool Toolbar
        {
            get { return (bool)GetValue(ToolbarProperty); }
            set { SetValue(ToolbarProperty, value); }
        }
    }
}
