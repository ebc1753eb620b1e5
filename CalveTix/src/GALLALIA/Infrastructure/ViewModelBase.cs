using System;
using MvvmHelpers;
using Xamarin.Essentials;

namespace CalveTix.GALLALIA.Infrastructure
{
    public abstract class ViewModelBase : ObservableObject
    {
        private readonly EventHandler<ConnectivityChangedEventArgs> _connectivityHandler;

        /// <summary>
        /// Subscribes to the static Connectivity event through a handler that holds only a weak
        /// reference to this view model.
        /// </summary>
        protected ViewModelBase()
        {
            var weakSelf = new WeakReference<ViewModelBase>(this);
            EventHandler<ConnectivityChangedEventArgs> handler = null;
            handler = (sender, e) =>
            {
                if (weakSelf.TryGetTarget(out var vm))
                    vm.Connectivity_ConnectivityChangedAsync(sender, e);
                else
                    Connectivity.ConnectivityChanged -= handler;
            };
            _connectivityHandler = handler;
            Connectivity.ConnectivityChanged += handler;
        }

        /// <summary>
        /// The finalizer unsubscribes the weak handler from the static event.
        /// </summary>
        ~ViewModelBase()
        {
            Connectivity.ConnectivityChanged -= _connectivityHandler;
        }

        /// <summary>
        /// Empty by default; override to react to network changes.
        /// </summary>
        public virtual void Connectivity_ConnectivityChangedAsync(object sender, ConnectivityChangedEventArgs e)
        {

        }
    }
}
