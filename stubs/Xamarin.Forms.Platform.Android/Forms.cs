// Stands in for Xamarin.Forms.Forms of Xamarin.Forms.Platform.Android: installs the Forms platform without native views.
using System;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
	public static class Forms
	{
		public static bool IsInitialized { get; private set; }

		public static void Init(Context activity, Bundle bundle)
		{
			// The app's assembly and the ones it names are searched for renderers, effects and
			// dependencies, so they are loaded first.
			foreach (var name in activity.GetType().Assembly.GetReferencedAssemblies())
				System.Reflection.Assembly.Load(name);

			Device.PlatformServices = new AndroidPlatformServices(activity);
			Device.Info = new AndroidDeviceInfo();
			Device.SetIdiom(TargetIdiom.Phone);
			Ticker.SetDefault(new AndroidTicker());
			DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
			Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
			Dialogs.Listen();
			IsInitialized = true;
		}
	}
}
