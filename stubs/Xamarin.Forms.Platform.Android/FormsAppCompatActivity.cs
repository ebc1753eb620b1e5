// Stands in for FormsAppCompatActivity of Xamarin.Forms.Platform.Android: hosts the app's pages and drives its lifecycle.
using System.Linq;
using AndroidX.AppCompat.App;

namespace Xamarin.Forms.Platform.Android
{
	public class FormsAppCompatActivity : AppCompatActivity
	{
		Xamarin.Forms.Application application;
		bool started;

		public static int TabLayoutResource { get; set; }

		public static int ToolbarResource { get; set; }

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

		// Back goes to the page on top (a modal page closes itself); if it does not handle it,
		// the activity closes.
		public override void OnBackPressed()
		{
			var main = application?.MainPage;
			var top = main?.Navigation.ModalStack.LastOrDefault() ?? main;
			if (top != null && top.SendBackButtonPressed())
				return;
			base.OnBackPressed();
		}
	}
}
