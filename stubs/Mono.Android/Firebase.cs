// Stands in for Google Play services tasks (Android.Gms.Tasks, Android.Gms.Extensions) and Firebase (Firebase, Firebase.Iid, Firebase.Messaging).
using System;
using Android.Content;

namespace Android.Gms.Tasks
{
	public class Task : Java.Lang.Object
	{
		internal Task(System.Threading.Tasks.Task<Java.Lang.Object> task)
		{
			Inner = task;
		}

		internal System.Threading.Tasks.Task<Java.Lang.Object> Inner { get; }
	}
}

namespace Android.Gms.Extensions
{
	public static class TasksExtensions
	{
		public static async System.Threading.Tasks.Task<TResult> AsAsync<TResult>(this Tasks.Task task) where TResult : class
		{
			return (TResult)(object)await task.Inner.ConfigureAwait(false);
		}
	}
}

namespace Firebase
{
	public class FirebaseApp : Java.Lang.Object
	{
		public static FirebaseApp Instance { get; private set; }

		public static FirebaseApp InitializeApp(Context context) => Instance ?? (Instance = new FirebaseApp());
	}
}

namespace Firebase.Iid
{
	public interface IInstanceIdResult
	{
		string Id { get; }
		string Token { get; }
	}

	/// <summary>
	/// Hands out this installation's id and its messaging token; the token comes from the setting
	/// FIREBASE_TOKEN when set, else it is issued afresh for this installation.
	/// </summary>
	public class FirebaseInstanceId : Java.Lang.Object
	{
		class InstanceIdResult : Java.Lang.Object, IInstanceIdResult
		{
			public string Id { get; set; }
			public string Token { get; set; }
		}

		/// <summary>
		/// This is made once per process, so each run gets a new Id and, without FIREBASE_TOKEN, a
		/// new token, whereas Firebase keeps both across restarts.
		/// </summary>
		readonly InstanceIdResult result = new InstanceIdResult
		{
			Id = Guid.NewGuid().ToString("N").Substring(0, 11),
			Token = Environment.GetEnvironmentVariable("FIREBASE_TOKEN") ?? Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N"),
		};

		public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();

		public Android.Gms.Tasks.Task GetInstanceId() => new Android.Gms.Tasks.Task(System.Threading.Tasks.Task.FromResult<Java.Lang.Object>(result));
	}

	public class FirebaseInstanceIdService : Android.App.Service
	{
		/// <summary>
		/// Nothing here calls OnTokenRefresh, since the token never changes while the process runs.
		/// </summary>
		public virtual void OnTokenRefresh() { }
	}
}

namespace Firebase.Messaging
{
	public class RemoteMessage : Java.Lang.Object
	{
		public class Notification : Java.Lang.Object
		{
			internal Notification(string title, string body)
			{
				Title = title;
				Body = body;
			}

			public string Title { get; }
			public string Body { get; }
		}

		readonly Notification notification;

		public RemoteMessage(string title, string body)
		{
			notification = new Notification(title, body);
		}

		public Notification GetNotification() => notification;
	}

	public class FirebaseMessagingService : Android.App.Service
	{
		public virtual void OnMessageReceived(RemoteMessage message) { }
	}
}
