/*
 * A resource dictionary whose entries come from its paired markup, compiled ahead of time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.GALLALIA.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GeneralThemeDark : ResourceDictionary
    {
        public GeneralThemeDark()
        {
            // Fills the dictionary from the compiled markup; without this call it stays empty.
            InitializeComponent();
        }
    }
}
