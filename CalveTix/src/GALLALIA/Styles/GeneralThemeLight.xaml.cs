/*
 * Builds a Xamarin.Forms resource dictionary from compiled XAML in the constructor, with a helper
 * creating a template that shows a centered no-matches message.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.GALLALIA.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GeneralThemeLight : ResourceDictionary
    {
        public GeneralThemeLight()
        {
            InitializeComponent();
        }

        private static DataTemplate CreateNoMatchesTemplate()
        {
            // The factory runs per instantiation, so each use gets a fresh StackLayout and Label.
            return new DataTemplate(() =>
            {
                var layout = new StackLayout();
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
