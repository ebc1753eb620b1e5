// Stands in for Android.App (Activity, Application, Service, notifications, attributes) of Mono.Android.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public Content.PM.ConfigChanges ConfigurationChanges { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ServiceAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute(string[] actions)
		{
			Actions = actions;
		}

		public string[] Actions { get; }
	}

	public enum Result
	{
		Canceled = 0,
		FirstUser = 1,
		Ok = -1,
	}

	public class Application : Context
	{
		public static Context Context { get; } = new Application();
	}

	public class Activity : Context
	{
		public Application Application => (Application)Application.Context;

		public Views.Window Window { get; } = new Views.Window();

		public Views.View CurrentFocus { get; }

		public bool IsFinishing { get; private set; }

		/// <summary>
		/// This only marks the activity as finishing, whereas Android would go on to pause, stop
		/// and destroy it, and no such callback runs here.
		/// </summary>
		public void Finish() => IsFinishing = true;

		protected internal virtual void OnCreate(Bundle savedInstanceState) { }

		protected internal virtual void OnStart() { }

		protected internal virtual void OnResume() { }

		protected virtual void OnActivityResult(int requestCode, [Runtime.GeneratedEnum] Result resultCode, Intent data) { }

		public virtual void OnUserInteraction() { }

		// At the root, back closes the activity.
		public virtual void OnBackPressed() => Finish();

		public virtual bool OnPrepareOptionsMenu(Views.IMenu menu) => true;

		public virtual bool OnSearchRequested(Views.SearchEvent searchEvent) => false;

		public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [Runtime.GeneratedEnum] Content.PM.Permission[] grantResults) { }
	}

	/// <summary>Drives an activity's lifecycle as the system does.</summary>
	public class Instrumentation
	{
		public void CallActivityOnCreate(Activity activity, Bundle icicle) => activity.OnCreate(icicle);

		public void CallActivityOnStart(Activity activity) => activity.OnStart();

		public void CallActivityOnResume(Activity activity) => activity.OnResume();
	}

	/// <summary>A started service: created once by StartService, kept until StopService.</summary>
	public abstract class Service : Context
	{
		static readonly Dictionary<Type, Service> running = new Dictionary<Type, Service>();

		public virtual void OnCreate() { }

		public virtual void OnDestroy() { }

		/// <summary>
		/// OnCreate runs at once on the caller's thread, while Android runs it later on the main
		/// thread and also delivers OnStartCommand on each start, which this stub lacks.
		/// </summary>
		internal static void Start(Type type)
		{
			lock (running)
			{
				if (running.ContainsKey(type))
					return;
				var service = (Service)Activator.CreateInstance(type);
				running[type] = service;
				service.OnCreate();
			}
		}

		internal static bool Stop(Type type)
		{
			lock (running)
			{
				if (!running.TryGetValue(type, out var service))
					return false;
				running.Remove(type);
				service.OnDestroy();
				return true;
			}
		}
	}

	public enum NotificationImportance
	{
		None = 0,
		Min = 1,
		Low = 2,
		Default = 3,
		High = 4,
	}

	public class NotificationChannel : Java.Lang.Object
	{
		public NotificationChannel(string id, string name, NotificationImportance importance)
		{
			Id = id;
			Name = name;
			Importance = importance;
		}

		public string Id { get; }
		public string Name { get; }
		public NotificationImportance Importance { get; }
		public string Description { get; set; }
	}

	public class NotificationManager : Java.Lang.Object
	{
		internal static NotificationManager Instance { get; } = new NotificationManager();

		public IList<NotificationChannel> NotificationChannels { get; } = new List<NotificationChannel>();

		/// <summary>
		/// A channel whose Id is already registered is ignored here, while Android updates the name
		/// and description of the existing channel.
		/// </summary>
		public void CreateNotificationChannel(NotificationChannel channel)
		{
			lock (NotificationChannels)
			{
				for (int i = 0; i < NotificationChannels.Count; i++)
					if (NotificationChannels[i].Id == channel.Id)
						return;
				NotificationChannels.Add(channel);
			}
		}
	}

	public class ActivityManager : Java.Lang.Object
	{
		public class RunningAppProcessInfo : Java.Lang.Object
		{
			public const int ImportanceForeground = 100;

			public int Importance { get; set; }
		}

		// This app's process is the foreground one while it runs here.
		public static void GetMyMemoryState(RunningAppProcessInfo outState) => outState.Importance = RunningAppProcessInfo.ImportanceForeground;
	}
}
