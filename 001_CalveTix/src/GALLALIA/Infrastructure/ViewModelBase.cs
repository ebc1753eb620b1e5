using MvvmHelpers;
using Xamarin.Essentials;

namespace CalveTix.GALLALIA.Infrastructure
{
    public abstract class ViewModelBase : ObservableObject
    {
        /// <summary>
        /// Subscribes to the static Connectivity event, which then holds a reference to this view
        /// model.
        /// </summary>
        protected ViewModelBase()
        {
            Connectivity.ConnectivityChanged += Connectivity_ConnectivityChangedAsync;
        }

        /// <summary>
        /// The finalizer unsubscribes, but cannot run while the static event still holds the
        /// object.
        /// </summary>
        ~ViewModelBase()
        {
            Connectivity.ConnectivityChanged -= Connectivity_ConnectivityChangedAsync;
        }

        /// <summary>
        /// Empty by default; override to react to network changes.
        /// </summary>
        public virtual void Connectivity_ConnectivityChangedAsync(object sender, ConnectivityChangedEventArgs e)
        {

        }
    }
}
