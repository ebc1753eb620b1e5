// Stands in for the page lifecycle the Android platform drives: the page on screen gets Appearing, the one it covers Disappearing.
using System.Linq;

namespace Xamarin.Forms.Platform.Android
{
	static class PageLifecycle
	{
		internal static void Track(Application application)
		{
			Page shown = null;
			var replacing = false;
			// A new main page is shown alone: the modal pages over the old one close with it.
			void ShowMainPage()
			{
				replacing = true;
				var navigation = application.MainPage?.Navigation;
				for (var modals = navigation?.ModalStack.Count ?? 0; modals > 0; modals--)
					navigation.PopModalAsync(false);
				replacing = false;
				shown?.SendDisappearing();
				shown = application.MainPage;
				Show(shown);
			}
			application.PropertyChanged += (sender, e) =>
			{
				if (e.PropertyName == nameof(Application.MainPage))
					ShowMainPage();
			};
			application.ModalPushing += (sender, e) => Top(application)?.SendDisappearing();
			application.ModalPushed += (sender, e) => Show(e.Modal);
			application.ModalPopped += (sender, e) =>
			{
				e.Modal.SendDisappearing();
				if (!replacing)
					Top(application)?.SendAppearing();
			};
			if (application.MainPage != null)
				ShowMainPage();
		}

		static Page Top(Application application) => application.MainPage?.Navigation.ModalStack.LastOrDefault() ?? application.MainPage;

		// A page the platform shows is live: it can show alerts and it appears.
		static void Show(Page page)
		{
			if (page == null)
				return;
			page.IsPlatformEnabled = true;
			if (page is NavigationPage navigation && !navigation.IsSet(TrackedProperty))
			{
				if (navigation.CurrentPage != null)
					navigation.CurrentPage.IsPlatformEnabled = true;
				navigation.SetValue(TrackedProperty, true);
				navigation.Pushed += (sender, e) =>
				{
					navigation.Navigation.NavigationStack.Reverse().Skip(1).FirstOrDefault()?.SendDisappearing();
					e.Page.IsPlatformEnabled = true;
					e.Page.SendAppearing();
				};
				navigation.Popped += (sender, e) =>
				{
					e.Page.SendDisappearing();
					navigation.CurrentPage?.SendAppearing();
				};
			}
			page.SendAppearing();
		}

		static readonly BindableProperty TrackedProperty = BindableProperty.CreateAttached("Tracked", typeof(bool), typeof(PageLifecycle), false);
	}
}
