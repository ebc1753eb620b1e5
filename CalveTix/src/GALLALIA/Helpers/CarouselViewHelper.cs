/*
 * Exposes a view model and a content view as bindable properties. Each setter stores the value and
 * raises PropertyChanged under the property's name, so bindings refresh.
 */
using Xamarin.Forms;

namespace CalveTix.GALLALIA.Helpers
{
    public class CarouselViewHelper : BindableObject
    {
        public ContentView _content;
        public object _viewModel;

        public object ViewModel
        {
            get => _viewModel;
            set
            {
                _viewModel = value;
                OnPropertyChanged("ViewModel");
            }
        }

        public ContentView Content
        {
            get => _content;
            set
            {
                _content = value;
                OnPropertyChanged("Content");
            }
        }
    }
}
