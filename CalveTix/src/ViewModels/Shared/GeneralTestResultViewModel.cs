/*
 * Base for test-result screens that builds on the patient base by holding one test result and an
 * optional handler for refreshing data. AcknowledgeNotification marks the result's report as seen.
 * It acts only when the current patient has a pending notification for that report, and it then
 * raises the handler and updates the notification count.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using CalveTix.Models.Tests;
using CalveTix.GALLALIA.EventArguments;
using System.Collections.Generic;
using CalveTix.GALLALIA.Helpers;

namespace CalveTix.ViewModels.Shared
{
    public abstract class GeneralTestResultViewModel : GeneralPatientViewModel
    {
        #region private variables

        private TestResult _result;
        private EventHandler<GeneralEventArgs> _refreshData;

        #endregion

        #region public properties

        public TestResult Result
        {
            get => _result;
            set
            {
                SetProperty(ref _result, value);
            }
        }

        /// <summary>
        /// Set from outside the view model; it is raised after a successful acknowledgement so that
        /// the data can be reloaded.
        /// </summary>
        public EventHandler<GeneralEventArgs> RefreshData
        {
            get => _refreshData;
            set
            {
                SetProperty(ref _refreshData, value);
            }
        }

        #endregion

        #region private methods

        protected async void AcknowledgeNotification()
        {
            var patientReportId = Result?.TestReport?.TestReportId?.Value;

            // A missing report id, patient or notification list skips the call, because the null
            // chain falls back to false.
            if (!string.IsNullOrWhiteSpace(patientReportId) &&
                (CurrentPatient?.Notifications?.Select(x => x.ReportID)?.Contains(patientReportId) ?? false))
            {
                try
                {
                    var notificationsCount = await (await App.ServiceManager).AcknowledgeNotificationsAsync(new List<string> { patientReportId });

                    // The handler is raised before the notification count is updated, using the
                    // count returned by the service.
                    RefreshData?.Invoke(this, new GeneralEventArgs(true, ""));

                    NotificationHelper.SetNotificationCount(notificationsCount);
                }
                catch (Exception)
                {
                    // The acknowledgement could not be sent; the notification stays pending.
                }
            }
        }

        #endregion
    }
}
