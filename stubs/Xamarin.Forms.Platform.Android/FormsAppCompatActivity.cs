// Stands in for FormsAppCompatActivity of Xamarin.Forms.Platform.Android: hosts the app's pages and drives its lifecycle.
using System.Linq;
using Android.OS;
using AndroidX.AppCompat.App;

namespace Xamarin.Forms.Platform.Android
{
	public class FormsAppCompatActivity : AppCompatActivity
	{
		Xamarin.Forms.Application application;
		bool started;

		public static int TabLayoutResource { get; set; }

		public static int ToolbarResource { get; set; }

		protected override void OnCreate(Bundle savedInstanceState) => base.OnCreate(savedInstanceState);

		protected void LoadApplication(Xamarin.Forms.Application application)
		{
			this.application = application;
			Xamarin.Forms.Application.SetCurrentApplication(application);
			PageLifecycle.Track(application);
		}

		protected override void OnStart()
		{
			base.OnStart();
			if (!started)
				application?.SendStart();
			started = true;
		}

		protected override void OnResume() => base.OnResume();

		// Back goes to the top page (a modal one first); if it does not handle it, a modal page
		// is closed, else the activity closes.
		public override void OnBackPressed()
		{
			var navigation = application?.MainPage?.Navigation;
			var top = navigation?.ModalStack.LastOrDefault() ?? application?.MainPage;
			if (top != null && top.SendBackButtonPressed())
				return;
			if (navigation != null && navigation.ModalStack.Count > 0)
			{
				navigation.PopModalAsync();
				return;
			}
			base.OnBackPressed();
		}
	}
}
