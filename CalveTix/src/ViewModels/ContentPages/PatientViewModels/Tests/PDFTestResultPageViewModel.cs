/*
 * Backs a page showing a test result whose report opens as a PDF in a popup viewer. The
 * constructor stores the result and patient, runs the display check once and builds the comment
 * list from the result's items. The display check sets CanOpenPDF, and OpenPdfTestResultCommand
 * hands the current Result to the viewer popup. On a narrow portrait screen, while a test page is
 * first in the navigation stack, the check shows a rotate prompt instead.
 */
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using System.Linq;
using System.Windows.Input;
using CalveTix.Models.Tests;
using CalveTix.GALLALIA.Helpers;
using CalveTix.GALLALIA.EventArguments;
using CalveTix.ViewModels.Shared;
using CalveTix.Views.ContentPages.Popups;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace CalveTix.ViewModels.ContentPages.PatientViewModels.Tests
{
    internal class PDFTestResultPageViewModel : GeneralTestResultViewModel
    {
        /// <summary>
        /// Counts rotate prompts shown; it goes back to zero when it reaches two.
        /// </summary>
        int _counter;
        bool _canOpenPDF;
        bool showComments;
        bool _showSingleDetails;
        MvvmHelpers.ObservableRangeCollection<Comment> comments;
        bool _dsiplayAdvDetails;
        string _signedOffDetails;
        public ICommand OpenPdfTestResultCommand => new Command(OpenPdfTestResult);
        public bool CanOpenPDF
        {
            get { return _canOpenPDF; }
            set { SetProperty(ref _canOpenPDF, value); }
        }
        public bool ShowComments
        {
            get { return showComments; }
            set { SetProperty(ref showComments, value); }
        }
        public bool ShowSingleDetails
        {
            get { return _showSingleDetails; }
            set { SetProperty(ref _showSingleDetails, value); }
        }
        public MvvmHelpers.ObservableRangeCollection<Comment> Comments
        {
            get { return comments; }
            set { SetProperty(ref comments, value); }
        }
        public bool DisplayAdvDetails
        {
            get { return _dsiplayAdvDetails; }
            set { SetProperty(ref _dsiplayAdvDetails, value); }
        }
        public string SignedOffDetails
        {
            get { return _signedOffDetails; }
            set { SetProperty(ref _signedOffDetails, value); }
        }
        void OpenPdfTestResult()
        {
            LoadingSpinnerVisible = true;
            PopupHelper.GeneralPopUp(new PDFViewerPopupPage(new PDFTestPopupPageViewModel(Result, "PDF Test Result")), false, true);
            LoadingSpinnerVisible = false;
        }
        void OpenIC() => PopupHelper.GeneralPopUp(new InfectionControlPopupPage(new ViewModels.ContentPages.Popups.InfectionControlPopupViewModel()), false, true);
        /// <summary>
        /// Result must be assigned before SetComments, which reads Result.Items; the display check
        /// is called directly with null arguments so CanOpenPDF gets a value at construction rather
        /// than only on a later display change.
        /// </summary>
        public PDFTestResultPageViewModel(Models.Tests.TestResult testResult, Models.Patient currentPatient, EventHandler<GeneralEventArgs> refreshData)
        {
            RefreshData += refreshData;
            Result = testResult;
            CurrentPatient = currentPatient;
            OnMainDisplayInfoChanged(null, null);
            AcknowledgeNotification();
            ShowComments = false;
            SetComments();
            DisplayAdvDetails = false;
        }
        void SetComments()
        {
            // Only items whose ResType is exactly "ANSO" become comments; null items and items
            // with empty text are skipped below.
            var results = Result.Items.Where(x => x.ResType == "ANSO");
            Comments = new MvvmHelpers.ObservableRangeCollection<Comment>();
            foreach (var comment in results)
            {
                if (!string.IsNullOrEmpty(comment?.ResText))
                {
                    // Line breaks written as <br/> become newlines, then the first ten characters
                    // of the converted text are dropped.
                    Comments.Add(new Comment
                    {
                        MainComment = comment.ResText.Replace("<br/>", "\n").Substring(10)
                    });
                }
            }
            // The comment section is shown only when at least one comment was added.
            ShowComments = Comments.Any();
        }
        public override async void OnMainDisplayInfoChanged(object sender, DisplayInfoChangedEventArgs e)
        {
            base.OnMainDisplayInfoChanged(sender, e);
            CanOpenPDF = false;
            var width = DeviceDisplay.MainDisplayInfo.Width;
            var density = DeviceDisplay.MainDisplayInfo.Density;

            // Converts pixels to device-independent units: 1080 px at density 2.625 gives about
            // 411, which fails; 1600 px at density 2 gives 800, which passes.
            bool buttonVisible = (width / density) > 600;

            // Every open popup is closed on each display change before the checks below.
            if (PopupNavigation.Instance.PopupStack.Any()) await PopupNavigation.Instance.PopAllAsync(true);

            // Nothing more is done while the unlock page is the top modal, so no prompt shows over
            // it and CanOpenPDF stays false.
            if (Application.Current.MainPage.Navigation.ModalStack.LastOrDefault() is Views.Login.UnlockPage) return;

            if (DeviceDisplay.MainDisplayInfo.Orientation == DisplayOrientation.Portrait && !buttonVisible)
            {
                // Compares only the type name of the first navigation stack entry; on any other
                // page a narrow portrait screen leaves CanOpenPDF false with no prompt.
                if (GeneralViewModel.NavigationStack.FirstOrDefault().Page.ToString() == "CalveTix.Views.ContentPages.PatientViews.Tests.TestsPage" ||
                    GeneralViewModel.NavigationStack.FirstOrDefault().Page.ToString() == "CalveTix.Views.ContentPages.PatientViews.Tests.PDFTestResultPage")
                {
                    CanOpenPDF = false;
                    await PopupHelper.AlertTimerAsync(GALLALIA.Constants.ExpressionErrorConstants.RotateToViewPDFMessageBody, true, 3, "", "", false, true);
                    _counter++;
                    if (_counter == 2)
                    {
                        _counter = 0;
                        return;
                    }
                }
            }
            else
            {
                CanOpenPDF = true;
            }
        }
        public override string PageName
        {
            get
            {
                return "PDF Test Result Page";
            }
        }
    }
}
