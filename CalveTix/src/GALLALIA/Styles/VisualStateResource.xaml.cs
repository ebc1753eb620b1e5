/*
 * Compiled XAML resource dictionary whose entries are loaded from its markup by
 * InitializeComponent during construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using CalveTix.Utility;

namespace CalveTix.GALLALIA.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VisualStateResource : ResourceDictionary
    {
        public VisualStateResource()
        {
            InitializeComponent();
        }
    }
}
