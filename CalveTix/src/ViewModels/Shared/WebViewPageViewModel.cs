/*
 * Wraps a URL in a bindable Source property for a web view page; the constructor sets it, and
 * PageName is a fixed string.
 */
using Xamarin.Forms;

namespace CalveTix.ViewModels.Shared
{
    public class WebViewPageViewModel : GeneralViewModel
    {

        public WebViewPageViewModel(string url)
        {
            Source = url;
        }

        private string _source;
        public string Source
        {
            get => _source;
            set => SetProperty(ref _source, value);
        }
        public override string PageName => "Register";
    }
}
