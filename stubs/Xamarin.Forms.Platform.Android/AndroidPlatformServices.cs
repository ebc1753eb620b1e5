// Stands in for the Android platform services of Xamarin.Forms.Platform.Android: the main thread, timers, sizes, theme.
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
	/// <summary>
	/// Forms work runs on the main looper's thread; timers and the animation ticker post their
	/// callbacks to it.
	/// </summary>
	public class AndroidPlatformServices : IPlatformServices
	{
		readonly Context context;

		public AndroidPlatformServices(Context context)
		{
			this.context = context;
		}

		public bool IsInvokeRequired => !Looper.MainLooper.IsCurrentThread;

		public OSAppTheme RequestedTheme => (context.Resources.Configuration.UiMode & UiMode.NightMask) == UiMode.NightYes ? OSAppTheme.Dark : OSAppTheme.Light;

		public string RuntimePlatform => Device.Android;

		public void BeginInvokeOnMainThread(Action action) => Looper.MainLooper.Post(action);

		public Ticker CreateTicker() => new AndroidTicker();

		public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

		public string GetHash(string input)
		{
			using (var md5 = MD5.Create())
				return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
		}

		string IPlatformServices.GetMD5Hash(string input) => GetHash(input);

		public Color GetNamedColor(string name) => Color.Default;

		// Android's text sizes, in scaled pixels.
		public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
		{
			switch (size)
			{
				case NamedSize.Micro: return 10;
				case NamedSize.Small: return 14;
				case NamedSize.Medium: return 17;
				case NamedSize.Large: return 22;
				case NamedSize.Body: return 16;
				case NamedSize.Header: return 96;
				case NamedSize.Title: return 24;
				case NamedSize.Subtitle: return 16;
				case NamedSize.Caption: return 12;
				default: return 14;
			}
		}

		// Without native views a view asks for no space of its own.
		public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(Size.Zero);

		public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
		{
			using (var client = new HttpClient())
			{
				var response = await client.GetAsync(uri, cancellationToken).ConfigureAwait(false);
				return await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Isolated storage and opening a URI are not supported in this stub and throw, where Forms
		/// on Android provides both.
		/// </summary>
		public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

		public void OpenUriAction(Uri uri) => throw new NotSupportedException();

		public void QuitApplication() => (context as global::Android.App.Activity)?.Finish();

		public void StartTimer(TimeSpan interval, Func<bool> callback)
		{
			Timer timer = null;
			timer = new Timer(_ => Looper.MainLooper.Post(() =>
			{
				if (callback())
					timer.Change(interval, Timeout.InfiniteTimeSpan);
				else
					timer.Dispose();
			}));
			timer.Change(interval, Timeout.InfiniteTimeSpan);
		}
	}

	/// <summary>The animation clock: ticks every 16 ms on the main thread while animations run.</summary>
	public class AndroidTicker : Ticker
	{
		Timer timer;

		protected override void EnableTimer()
		{
			timer = new Timer(_ => Looper.MainLooper.Post(() => SendSignals(-1)), null, 16, 16);
		}

		protected override void DisableTimer()
		{
			timer?.Dispose();
			timer = null;
		}
	}

	public class AndroidDeviceInfo : DeviceInfo
	{
		public AndroidDeviceInfo()
		{
			CurrentOrientation = DeviceOrientation.Portrait;
		}

		/// <summary>
		/// Fixed to a 1080 by 1920 pixel portrait screen at 2.625, so ScaledScreenSize is about 411
		/// by 731; Forms reads the real display's metrics.
		/// </summary>
		public override Size PixelScreenSize => new Size(1080, 1920);

		public override Size ScaledScreenSize => new Size(PixelScreenSize.Width / ScalingFactor, PixelScreenSize.Height / ScalingFactor);

		public override double ScalingFactor => 2.625;
	}

	public class SystemResourcesProvider : ISystemResourcesProvider
	{
		/// <summary>
		/// Gives an empty dictionary, without the system styles Forms on Android supplies.
		/// </summary>
		public IResourceDictionary GetSystemResources() => new ResourceDictionary();
	}
}
