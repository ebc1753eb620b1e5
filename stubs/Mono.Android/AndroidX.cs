// Stands in for AndroidX.AppCompat.App (Xamarin.AndroidX.AppCompat).
using Android.Content.Res;

namespace AndroidX.AppCompat.App
{
	public class AppCompatActivity : Android.App.Activity
	{
		AppCompatDelegate appCompatDelegate;

		public AppCompatDelegate Delegate => appCompatDelegate ?? (appCompatDelegate = new AppCompatDelegate(this));
	}

	public class AppCompatDelegate : Java.Lang.Object
	{
		public const int ModeNightNo = 1;
		public const int ModeNightYes = 2;

		readonly Android.App.Activity activity;

		internal AppCompatDelegate(Android.App.Activity activity)
		{
			this.activity = activity;
		}

		// The activity's configuration takes the night mode set for it.
		public void SetLocalNightMode(int mode)
		{
			var configuration = activity.Resources.Configuration;
			// Modes other than ModeNightYes give NightNo, and unlike AppCompat, nothing recreates
			// the activity.
			configuration.UiMode = (configuration.UiMode & ~UiMode.NightMask) | (mode == ModeNightYes ? UiMode.NightYes : UiMode.NightNo);
		}
	}
}
