/*
 * Backs a read-only patient screen that offers two actions: opening the patient's tests and
 * opening their documents. Each action shows a loading spinner and asks the service manager for
 * data. It then either reports a null or empty response in an alert or opens the matching page
 * with the patient and the loaded data. Unlike the full patient page, it sets up no refresh
 * handlers, address formatting or watch list checks.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Input;
using CalveTix.GALLALIA.EventArguments;
using CalveTix.GALLALIA.Helpers;
using CalveTix.ViewModels.Shared;
using CalveTix.Models;
using CalveTix.GALLALIA.Constants;
using CalveTix.ViewModels.ContentPages.PatientViewModels.Tests;
using CalveTix.Views.ContentPages;
using CalveTix.Views.ContentPages.PatientViews.Tests;
using Xamarin.Forms;

#endregion

namespace CalveTix.ViewModels.ContentPages.PatientViewModels
{
    public class ReadOnlyPatientPageViewModel : GeneralPatientViewModel
    {
        /// <summary>
        /// Public delegate field that is handed to the tests page view model as its refresh
        /// callback; this class does not attach a handler of its own.
        /// </summary>
        public EventHandler<GeneralEventArgs> RefreshTestInfomation;

        public ReadOnlyPatientPageViewModel(Patient patient)
        {
            App.OSHelper.HideKeyboard();
            // A null patient leaves CurrentPatient unset, and the commands read CurrentPatient
            // when they run.
            if (patient == null)
                return;

            CurrentPatient = patient;
        }

        public ICommand GoToTestsCommand => new Command(GoToTests);

        public ICommand GoToDocumentsCommand => new Command(GoToDocuments);

        /// <summary>
        /// A fixed name, whereas the full patient page appends a patient identifier.
        /// </summary>
        public override string PageName => "Read Only Patient Page";

        private async void GoToTests()
        {
            LoadingSpinnerVisible = true;
            try
            {
                // The service call is awaited directly here, without a continuation, so the checks
                // below run in this method's own context.
                var resultSimpleResponse =
                    await (await App.ServiceManager).GetRequestResultItemsByPatientSimpleAsync(CurrentPatient);

                // Null means retrieval failed; zero results together with zero requests means
                // there is nothing to show.
                if (resultSimpleResponse == null)
                    await PopupHelper.AlertAsync(
                        "Unable to retrieve patient test results. Please contact your local administrator.",
                        "Tests Unavailable", "Close");
                else if (resultSimpleResponse.ResultsSimple.Count == 0 && resultSimpleResponse.RequestsSimple.Count == 0)
                    await PopupHelper.AlertAsync("Patient has no results or requests", "No Tests Available", "Close");
                else
                {
                    // The response goes to the tests page exactly as returned, without the
                    // simple-to-list conversion the full patient page performs, and with a page
                    // timer value of 0.
                    var ctx = new TestsPageViewModel(CurrentPatient, resultSimpleResponse, RefreshTestInfomation, 0);
                    OpenPage(new TestsPage(ctx), ctx);
                }
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
            }
            finally
            {
                // The finally block clears the spinner on every path out of the try, including
                // alerts and exceptions.
                LoadingSpinnerVisible = false;
            }
        }

        private async void GoToDocuments()
        {
            var patientId = CurrentPatient.HospitalNumber;

            LoadingSpinnerVisible = true;
            try
            {
                var documents =
                    await (await App.ServiceManager).GetDocuments(patientId,
                        DomainConstants.HospitalNumber);

                // Same three outcomes as GoToTests: null reports a failure, an empty list reports
                // no documents, and otherwise the document list opens.
                if (documents == null)
                {
                    PopupHelper.AlertAsync(
                        "Unable to retrieve patient documents. Please contact your local administrator.",
                        "Documents Unavailable", "Close");
                }
                else if (documents.Count == 0)
                {
                    PopupHelper.AlertAsync("Patient has no documents", "No Documents Available", "Close");
                }
                else
                {
                    // Open Document List Page
                    var docsCtx = new DocumentListPageViewModel(CurrentPatient, documents);
                    OpenPage(new DocumentListPage(docsCtx), docsCtx);
                }
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
            }

            // Reached both after success and after a caught exception, so the spinner is cleared
            // in either case.
            LoadingSpinnerVisible = false;
        }
    }
}
