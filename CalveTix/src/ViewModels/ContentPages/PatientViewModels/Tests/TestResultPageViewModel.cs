/*
 * Backs the page for a single test result. The constructor sets the display-based visibility,
 * stores the patient and derives every displayed field from the TestResult in SetTestDetails,
 * which ends by building the comment list. Most properties only raise change notifications for
 * binding. PdfViewerCommand downloads a PDF by URL through the result service and shows it in a
 * popup, and each display change recomputes whether the results area is visible on wide screens.
 */
using MvvmHelpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Windows.Input;
using CalveTix.Models;
using CalveTix.Models.Tests;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.Helpers;
using CalveTix.GALLALIA.EventArguments;
using CalveTix.ViewModels.Shared;
using CalveTix.Views.ContentPages.Popups;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace CalveTix.ViewModels.ContentPages.PatientViewModels.Tests
{
    public class TestResultPageViewModel : GeneralTestResultViewModel
    {
        string _publisher;
        string _authorisedBy;
        bool _showAuthorisedBy;
        bool showComments;
        MvvmHelpers.ObservableRangeCollection<Comment> comments;
        string _auth;
        bool _showSingleDetails;
        string _clinicalDetails;
        string _signedOffDetails;
        bool _isSignOffAvailable;
        string _formattedNHSNumber;
        string _testType;
        IEnumerable<ResultHistoryItem> _clinicalinformation;
        Style _signOffButtonStyle;
        bool _testResultsVisible;
        /// <summary>
        /// Flag values that put a result item into ClinicalInformation; items with any other flag,
        /// including null, are left out.
        /// </summary>
        readonly List<string> _resultTypes = new List<string> { "F", "P", "I", "C", "R", "A" };
        public TestResultPageViewModel(Patient patient, TestResult testResult, EventHandler<GeneralEventArgs> refreshData)
        {
            RefreshData += refreshData;
            // Only reads display information, so it can run before the patient and result are set.
            OnMainDisplayInfoChanged(null, null);
            CanCarryOnWhenEditingPopup = false;
            CurrentPatient = patient;
            SetTestDetails(testResult);
            AcknowledgeNotification();
        }
        void SetTestDetails(TestResult testResult)
        {
            Result = testResult;
            ClinicalInformation = Result.Items.Where(t => _resultTypes.Contains(t.Flag));
            // The null-conditional chain leaves TestType null when the report or its type is
            // missing.
            TestType = Result?.TestReport?.ReportType?.TypeId;
            ClinicalDetails = Result.ClinicalDetails;
            ShowComments = false;
            // Radiology results hide the single-details section and are the only ones that can
            // show the significant finding dot, which also needs HasAbnormalResults.
            ShowSingleDetails = Result.Department != "RAD";
            ShowAuthorisedBy = Result.AuthorisedBy != null;
            SignificantFindingDot = testResult.Department == "RAD" && testResult.HasAbnormalResults;
            // Null parts concatenate as empty text: DisplayCode "AB" with AuthorisedBy null gives
            // "AB: ".
            Auth = Result.DisplayCode + ": " + Result.AuthorisedBy;
            SetComments();
        }
        void SetComments()
        {
            // Uses the same "ANSO" filter, but the text is kept whole apart from turning each
            // <br/> into a newline.
            var results = Result.Items.Where(x => x.ResType == "ANSO");
            Comments = new MvvmHelpers.ObservableRangeCollection<Comment>();
            foreach (var comment in results)
            {
                if (!string.IsNullOrEmpty(comment?.ResText))
                {
                    Comments.Add(new Comment
                    {
                        MainComment = comment.ResText.Replace("<br/>", "\n")
                    });
                }
            }
            // ShowComments, set false earlier, turns true only when a comment was added.
            ShowComments = Comments.Any();
        }
        public override string PageName
        {
            get
            {
                return "Test Result " + (CurrentPatient?.ObfuscatedHospitalNumber) + ", " + Result.ReportID;
            }
        }
        public string Publisher
        {
            get => _publisher;
            set => SetProperty(ref _publisher, value);
        }
        public string AuthorisedBy
        {
            get => _authorisedBy;
            set => SetProperty(ref _authorisedBy, value);
        }
        public bool ShowAuthorisedBy
        {
            get => _showAuthorisedBy;
            set => SetProperty(ref _showAuthorisedBy, value);
        }
        public bool ShowComments
        {
            get => showComments;
            set => SetProperty(ref showComments, value);
        }
        public MvvmHelpers.ObservableRangeCollection<Comment> Comments
        {
            get => comments;
            set => SetProperty(ref comments, value);
        }
        public string Auth
        {
            get => _auth;
            set => SetProperty(ref _auth, value);
        }
        public bool ShowSingleDetails
        {
            get => _showSingleDetails;
            set => SetProperty(ref _showSingleDetails, value);
        }
        public string ClinicalDetails
        {
            get => _clinicalDetails;
            set => SetProperty(ref _clinicalDetails, value);
        }
        public string SignedOffDetails
        {
            get => _signedOffDetails;
            set => SetProperty(ref _signedOffDetails, value);
        }
        public bool IsSignOffAvailable
        {
            get => _isSignOffAvailable;
            set => SetProperty(ref _isSignOffAvailable, value);
        }
        public string FormattedNHSNumber
        {
            get => _formattedNHSNumber;
            set => SetProperty(ref _formattedNHSNumber, value);
        }
        public string TestType
        {
            get => _testType;
            set => SetProperty(ref _testType, value);
        }
        public IEnumerable<ResultHistoryItem> ClinicalInformation
        {
            get => _clinicalinformation;
            set => SetProperty(ref _clinicalinformation, value);
        }
        public Style SignOffButtonStyle
        {
            get => _signOffButtonStyle;
            set => SetProperty(ref _signOffButtonStyle, value);
        }
        public bool TestResultsVisible
        {
            get => _testResultsVisible;
            set => SetProperty(ref _testResultsVisible, value);
        }
        /// <summary>
        /// The command parameter is the URL passed to GetPDFBytesAsync.
        /// </summary>
        public ICommand PdfViewerCommand => new Command<string>(async url =>
        {
            LoadingSpinnerVisible = true;
            byte[] pdfBytes = null;
            // Awaiting the ContinueWith task means the continuation has run, and pdfBytes is
            // assigned, before the null check below.
            await App.ServiceManager.Result.GetPDFBytesAsync(url).ContinueWith(task => {
                if (task.Result == null)
                {
                    return;
                }
                pdfBytes = task.Result;
            });

            // A null download hides the spinner and opens nothing.
            if (pdfBytes == null)
            {
                LoadingSpinnerVisible = false;
                return;
            }

            // The bytes are wrapped in a MemoryStream for the viewer, always titled "AKI
            // Guidelines" whatever the URL.
            PopupHelper.GeneralPopUp(new PDFViewerPopupPage(new PDFViewerPageViewModel(new System.IO.MemoryStream(pdfBytes), "AKI Guidelines")), false, true);

            LoadingSpinnerVisible = false;
        });
        public override void OnMainDisplayInfoChanged(object sender, DisplayInfoChangedEventArgs e)
        {
            base.OnMainDisplayInfoChanged(sender, e);
            var width = DeviceDisplay.MainDisplayInfo.Width;
            var density = DeviceDisplay.MainDisplayInfo.Density;

            // Width divided by density gives device-independent units: 2048 px at density 2 gives
            // 1024, so results show; 1080 px at density 3 gives 360, so they are hidden.
            TestResultsVisible = (width / density) > 600;
        }
    }
}
