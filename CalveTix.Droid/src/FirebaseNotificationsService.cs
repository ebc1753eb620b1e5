/*
 * Two Android services handle Firebase events. The first fetches a refreshed push token, saves it
 * in secure storage and, if a user is logged in, asks the service manager to send it on. The
 * second shows each incoming notification as a queued popup, but only while the home page is the
 * main page and notifications are not disabled. If the user accepts, it offers to open the
 * watchlist.
 */
using Android.App;
using Firebase.Iid;
using Firebase.Messaging;
using CalveTix.GALLALIA.Constants;
using Android.Gms.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using CalveTix.Views;
using CalveTix.GALLALIA.Helpers;
using CalveTix.ViewModels.Shared;
using System;
using Rg.Plugins.Popup.Services;

namespace CalveTix.Droid
{
	[Service]
	[IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
	public class FirebaseIIDService : FirebaseInstanceIdService
	{
		public override void OnTokenRefresh()
		{
			// Blocks until GetTokenAsync turns the Firebase instance-id task into a .NET task and
			// returns its token.
			var refreshedToken = GetTokenAsync().Result;
			SecureStorage.SetAsync(SecureStorageConstants.NotificationToken, refreshedToken);
			if (App.LoggedIn)
			{
				App.ServiceManager.Result.UpdateNotificationTokenAsync();
			}
		}

		private async System.Threading.Tasks.Task<string> GetTokenAsync()
		{
			var result = await FirebaseInstanceId.Instance.GetInstanceId().AsAsync<IInstanceIdResult>();
			return result.Token;
		}
	}

	[Service]
	[IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
	public class GALDAVOFirebaseMessagingService : FirebaseMessagingService
	{
		public override async void OnMessageReceived(RemoteMessage message)
		{
			var notificationNeedUpdate = false.ToString();
			var notificationOnStr = SecureStorage.GetAsync(SecureStorageConstants.DisableNotifications).Result;

			// A missing setting falls back to "False", so bool.Parse gives false and notifications
			// stay on.
			if (notificationOnStr == null)
				notificationOnStr = notificationNeedUpdate;

			var notificationsDisabled = bool.Parse(notificationOnStr);
			var mainPage = Xamarin.Forms.Application.Current.MainPage;
			var homePage = mainPage as CalveTix.Views.CalveTixPage;
			// Messages that arrive while another page is the main page are dropped without a
			// popup.
			if (homePage == null || notificationsDisabled)
			{
				return;
			}

			ActivityManager.GetMyMemoryState(new ActivityManager.RunningAppProcessInfo());

			await PopupHelper.QueuedMessageAsync(message.GetNotification().Body, message.GetNotification().Title, "OK").ContinueWith(async (task) =>
			  {
				  if (task.Result)
				  {
					  await PopupHelper.ConfirmAsync("Do you wish to go to the Watchlist?", "Watchlist", "Yes", "No", false).ContinueWith((confirmTask) =>
					   {

						   if (confirmTask.Result)
						   {
							   // The command and the update touch the UI, so they are sent to the
							   // main thread. The continuation may not run there.
							   Device.BeginInvokeOnMainThread(() =>
						 {
							 // The cast throws unless the home page's BindingContext is a
							 // GeneralViewModel.
							 var generalViewModel = (GeneralViewModel)homePage.BindingContext;
							 generalViewModel.WatchListCommand.Execute(null);
							 NotificationHelper.NotificationUpdate(generalViewModel);
						 });
						   }
					   });

				  }
			  });
		}
	}
}
