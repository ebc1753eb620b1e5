using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.GALLALIA.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GeneralThemeLight : ResourceDictionary
    {
        public GeneralThemeLight()
        {
            // Loads the compiled XAML styles; without it the dictionary stays empty.
            InitializeComponent();
        }
    }
}
