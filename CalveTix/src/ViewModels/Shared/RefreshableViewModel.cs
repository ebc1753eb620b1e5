using System;
using System.Threading.Tasks;

namespace CalveTix.ViewModels.Shared
{
    /// <summary>
    /// Provides a super class for ViewModels that can have data refreshed without leaving the view
    /// </summary>
    public abstract class RefreshableViewModel : GeneralViewModel
    {
        protected DateTime TimeDataLoaded = DateTime.Now;

        protected RefreshableViewModel()
        {
        }


        public abstract Task<bool> RefreshDataAsync();


        public override void OnAppearing()
        {
            // Refreshes only when data is over 10 minutes old and no refresh is running: 11
            // minutes refreshes, 9 does not. The refresh is not awaited.
            if (TimeDataLoaded < DateTime.Now.AddMinutes(-10) && !IsRefreshing)
            {
                RefreshDataAsync();
            }
        }
    }
}
