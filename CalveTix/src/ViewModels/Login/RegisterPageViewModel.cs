/*
 * Supplies the registration page's back command, which pops the modal that LoginPageViewModel's
 * register command pushes.
 */
using System.Windows.Input;
using CalveTix.GALLALIA.Infrastructure;
using Xamarin.Forms;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.Helpers;
using CalveTix.Models.CustomModels;
using CalveTix.Models.PhoneDatabase;

namespace CalveTix.ViewModels.Login
{
    public class RegisterPageViewModel : ViewModelBase
    {
        public ICommand NavigateBackCommand => new Command(() => Application.Current.MainPage.Navigation.PopModalAsync());
    }
}
