/*
 * Tracks an idle session as a lazily created singleton. StartTrackSessionAsync loads the timeout
 * from the service, sets the expiry, and then polls once a second until the current time passes
 * it. While the session is active, ExtendSession pushes the expiry forward, so calling it on user
 * activity keeps the loop waiting. If the loop ends while the session is still active, the session
 * is marked inactive and OnSessionExpired fires; its built-in handler hides the keyboard.
 * EndTrackSession resets the expiry to the file-time epoch, so the loop exits without raising the
 * event.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace CalveTix.GALLALIA.Helpers
{
    public sealed class SessionManagerHelper //singleton
    {
        private static readonly Lazy<SessionManagerHelper> lazy = new Lazy<SessionManagerHelper>(() => new SessionManagerHelper());
        public static SessionManagerHelper Instance { get { return lazy.Value; } }

        /// <summary>
        /// This defaults to five minutes and is replaced by the service timeout on each start.
        /// </summary>
        public TimeSpan SessionDuration;

        public EventHandler OnSessionExpired;

        DateTime sessionExpirationTime;


        SessionManagerHelper()
        {
            SessionDuration = TimeSpan.FromMinutes(5);
            sessionExpirationTime = DateTime.FromFileTimeUtc(0);
            OnSessionExpired += HandleSessionExpired;
        }

        public bool IsSessionActive { get; private set; } = false;

        /// <summary>
        /// Starts track session.
        /// </summary>
        public async Task StartTrackSessionAsync()
        {
            IsSessionActive = true;
            // The service value is read as milliseconds, so 300000 gives a five-minute session.
            var idleTimeOut = await (await App.ServiceManager).GetScreenTimeout();
            SessionDuration = TimeSpan.FromMilliseconds(idleTimeOut);
            ExtendSession();
            // The awaited task completes only after the session expires or is ended.
            await StartSessionTimerAsync();
        }

        /// <summary>
        /// Ends track session.
        /// </summary>
        public void EndTrackSession()
        {
            IsSessionActive = false;
            sessionExpirationTime = DateTime.FromFileTimeUtc(0);
        }

        public void ExtendSession()
        {
            if (!IsSessionActive)
            {
                return;
            }
            sessionExpirationTime = DateTime.Now.Add(SessionDuration);
        }


        async Task StartSessionTimerAsync()
        {
            if (!IsSessionActive)
            {
                return;
            }

            // sessionExpirationTime is re-read every second, so an ExtendSession call during the
            // wait lengthens it. After EndTrackSession the epoch value ends the loop within a
            // second.
            while (DateTime.Now < sessionExpirationTime)
            {
                await Task.Delay(1000);
            }

            // IsSessionActive is already false here after EndTrackSession, so ending a session by
            // hand raises no event.
            if (IsSessionActive && OnSessionExpired != null)
            {
                IsSessionActive = false;
                OnSessionExpired(this, null);
            }
        }

        async static void HandleSessionExpired(object sender, EventArgs e)
        {
           await SessionExpiredOld();
        }

        private async static Task SessionExpiredOld()
        {
            App.OSHelper.HideKeyboard();
        }


        public void SessionExpired()
        {
            LoginHelper.LockScreen();
        }

    }
}
