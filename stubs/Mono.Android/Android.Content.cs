// Stands in for Android.Content, Android.Content.PM and Android.Content.Res of Mono.Android.
using System;
using System.IO;
using System.Xml.Linq;

namespace Android.Content
{
	public abstract class Context : Java.Lang.Object
	{
		public const string NotificationService = "notification";
		public const string TelephonyService = "phone";
		public const string InputMethodService = "input_method";

		PM.PackageManager packageManager;

		public virtual Res.Resources Resources { get; } = new Res.Resources();

		public virtual PM.PackageManager PackageManager => packageManager ?? (packageManager = new PM.PackageManager());

		public virtual string PackageName => PackageManager.Manifest.Attribute("package")?.Value;

		/// <summary>
		/// Only these three names give a service here, and any other name, including services
		/// Android provides, gives null.
		/// </summary>
		public virtual Java.Lang.Object GetSystemService(string name)
		{
			switch (name)
			{
				case NotificationService: return App.NotificationManager.Instance;
				case TelephonyService: return new Telephony.TelephonyManager();
				case InputMethodService: return new Views.InputMethods.InputMethodManager();
				default: return null;
			}
		}

		/// <summary>Starts the service the intent names; it keeps running until stopped.</summary>
		public virtual void StartService(Intent service) => App.Service.Start(service.Component);

		public virtual bool StopService(Intent service) => App.Service.Stop(service.Component);
	}

	public class Intent : Java.Lang.Object
	{
		public Intent(Context packageContext, Type type)
		{
			Component = type;
		}

		public Type Component { get; }
	}
}

namespace Android.Content.PM
{
	[Flags]
	public enum ConfigChanges
	{
		Orientation = 0x80,
		ScreenSize = 0x400,
	}

	public enum Permission
	{
		Denied = -1,
		Granted = 0,
	}

	[Flags]
	public enum PackageInfoFlags
	{
		None = 0,
	}

	public class PackageInfo : Java.Lang.Object
	{
		public string VersionName { get; set; }
	}

	/// <summary>Answers from the app's AndroidManifest.xml, installed beside the app.</summary>
	public class PackageManager : Java.Lang.Object
	{
		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

		internal XElement Manifest { get; } = XElement.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AndroidManifest.xml"));

		/// <summary>
		/// Both arguments are ignored, so any package name gets this app's version, where Android
		/// throws NameNotFoundException for a package that is not installed.
		/// </summary>
		public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
		{
			return new PackageInfo { VersionName = Manifest.Attribute(android + "versionName")?.Value };
		}
	}
}

namespace Android.Content.Res
{
	[Flags]
	public enum UiMode
	{
		NightNo = 0x10,
		NightYes = 0x20,
		NightMask = 0x30,
	}

	public class Configuration : Java.Lang.Object
	{
		// The system night mode comes from the setting ANDROID_NIGHT_MODE (yes/no).
		public UiMode UiMode { get; set; } =
			string.Equals(Environment.GetEnvironmentVariable("ANDROID_NIGHT_MODE"), "yes", StringComparison.OrdinalIgnoreCase) ? UiMode.NightYes : UiMode.NightNo;
	}

	public class Resources : Java.Lang.Object
	{
		public Configuration Configuration { get; } = new Configuration();
	}
}
