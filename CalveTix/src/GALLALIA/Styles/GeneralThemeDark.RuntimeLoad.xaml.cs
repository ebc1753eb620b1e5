/*
 * Builds a dark-theme resource dictionary whose resources are loaded from its XAML when it is
 * constructed, and provides a helper that creates a template showing a centred no-matches message.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace CalveTix.GALLALIA.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GeneralThemeDark : ResourceDictionary
    {
        public GeneralThemeDark()
        {
            this.__InitComponentRuntime();
        }

        private void __InitComponentRuntime()
        {
            // Fills this dictionary from the XAML tied to this type at runtime.
            this.LoadFromXaml(typeof(GeneralThemeDark));
        }

        private static DataTemplate CreateNoMatchesTemplate()
        {
            return new DataTemplate(() =>
            {
                var layout = new StackLayout();
                // Gives each layout the template creates its own name scope, so names inside one
                // instance stay separate from names in another.
                NameScope.SetNameScope(layout, new Xamarin.Forms.Internals.NameScope());
                layout.Children.Add(new Label
                {
                    Text = "There are No Matches",
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.CenterAndExpand
                });
                return layout;
            });
        }
    }
}
