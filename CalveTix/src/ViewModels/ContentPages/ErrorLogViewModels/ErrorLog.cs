/*
 * View models for listing stored ErrorLog records newest first and for showing one record's date,
 * page, message and stack trace. ErrorLogPageViewModel shades the main page's cells and opens item
 * pages through OpenPage. The External pair uses modal navigation on Application.Current.MainPage
 * instead. Both list view models load in the constructor by blocking on GetItemsAsync, and they
 * set IsErrorVisible when nothing is stored.
 */
using CalveTix.Models.PhoneDatabase;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using CalveTix.ViewModels.Shared;
using Xamarin.Forms;
using CalveTix.Models;
using CalveTix.Views;
using CalveTix.Views.ContentPages.ErrorLogViews;
using CalveTix.GALLALIA.Infrastructure;

namespace CalveTix.ViewModels.ContentPages.ErrorLogViewModels
{
    /// <summary>
    /// Values are read from the record once, in the constructor.
    /// </summary>
    public class ErrorLogItemPageViewModel : GeneralViewModel
    {
        public override string PageName => "Error Log Item";

        private DateTime _date;
        private string _page;
        private string _message;
        private string _stackTrace;

        public DateTime Date
        {
            get { return _date; }
            set { SetProperty(ref _date, value); }
        }

        public string Page
        {
            get { return _page; }
            set { SetProperty(ref _page, value); }
        }

        public string Message
        {
            get { return _message; }
            set { SetProperty(ref _message, value); }
        }

        public string StackTrace
        {
            get { return _stackTrace; }
            set { SetProperty(ref _stackTrace, value); }
        }

        public ErrorLogItemPageViewModel(ErrorLog errorLogItem)
        {
            Date = errorLogItem.DateTime;
            Page = errorLogItem.Page;
            Message = errorLogItem.ErrorMessage;
            StackTrace = errorLogItem.StackTrace;
        }
    }

    public class ErrorLogPageViewModel : GeneralViewModel
    {
        public override string PageName => "Error Log";

        private List<ErrorLog> _errorLogList;

        public List<ErrorLog> ErrorLogList
        {
            get => _errorLogList;
            set => SetProperty(ref _errorLogList, value);
        }

        private ErrorLog _selectedErrorLogItem;

        public ErrorLog SelectedErrorLogItem
        {
            get => _selectedErrorLogItem;
            set => SetProperty(ref _selectedErrorLogItem, value);
        }

        private bool _isErrorVisible;

        public bool IsErrorVisible
        {
            get => _isErrorVisible;
            set => SetProperty(ref _isErrorVisible, value);
        }

        /// <summary>
        /// Each read of this property builds a new Command.
        /// </summary>
        public ICommand GoToErrorLogItemCommand => new Command(GoToErrorLogItem);

        public ICommand NavigateBackCommand => new Command(NavigateBack);

        /// <summary>
        /// Shades the cells of the current main page; this cast throws if MainPage is not a
        /// CalveTixPage.
        /// </summary>
        public ErrorLogPageViewModel()
        {
            ((CalveTixPage)Application.Current.MainPage).ShadowAllCells();

            // .Result blocks the constructor until the read ends; a failed read shows up here as
            // an AggregateException.
            ErrorLogList = App.PhoneDatabase.GetItemsAsync<ErrorLog>().Result
                .OrderByDescending(x => x.DateTime)
                .ToList();

            // IsErrorVisible is true only when the list is empty.
            if (ErrorLogList != null && !ErrorLogList.Any())
            {
                IsErrorVisible = true;
            }
            else
            {
                IsErrorVisible = false;
            }
        }

        #region command handlers

        /// <summary>
        /// Opens the detail page for the current selection, then clears it so tapping the same row
        /// again raises a change; the list raises ItemSelected again for that clearing, which opens
        /// nothing.
        /// </summary>
        void GoToErrorLogItem()
        {
            if (SelectedErrorLogItem == null) return;
            OpenPage(new ErrorLogItemPage(), new ErrorLogItemPageViewModel(SelectedErrorLogItem));
            SelectedErrorLogItem = null;
        }

        #endregion
    }

    
    /// <summary>
    /// Same fields as ErrorLogItemPageViewModel, but it closes by popping the top modal page.
    /// </summary>
    public class ExternalErrorLogItemPageViewModel : ViewModelBase
    {
        private DateTime _date;
        private string _page;
        private string _message;
        private string _stackTrace;

        public DateTime Date
        {
            get { return _date; }
            set { SetProperty(ref _date, value); }
        }

        public string Page
        {
            get { return _page; }
            set { SetProperty(ref _page, value); }
        }

        public string Message
        {
            get { return _message; }
            set { SetProperty(ref _message, value); }
        }

        public string StackTrace
        {
            get { return _stackTrace; }
            set { SetProperty(ref _stackTrace, value); }
        }

        /// <summary>
        /// PopModalAsync is not awaited, so the command returns before the page has closed.
        /// </summary>
        public ICommand NavigateBackCommand => new Command(() => { Application.Current.MainPage.Navigation.PopModalAsync(); });

        public ExternalErrorLogItemPageViewModel(ErrorLog errorLog)
        {
            Date = errorLog.DateTime;
            Page = errorLog.Page;
            Message = errorLog.ErrorMessage;
            StackTrace = errorLog.StackTrace;
        }
    }

    public class ExternalErrorLogPageViewModel : ViewModelBase
    {
        private List<ErrorLog> _errorLogList;

        public List<ErrorLog> ErrorLogList
        {
            get => _errorLogList;
            set => SetProperty(ref _errorLogList, value);
        }

        private ErrorLog _selectedErrorLogItem;

        public ErrorLog SelectedErrorLogItem
        {
            get => _selectedErrorLogItem;
            set
            {
                SetProperty(ref _selectedErrorLogItem, value);
                SelectedErrorLogItemChanged();
            }
        }

        /// <summary>
        /// This runs on every set, including the null set in this method, which calls it again; on
        /// that second pass the depth check comes first.
        /// </summary>
        private void SelectedErrorLogItemChanged()
        {
            // With more than three modal pages stacked, a set pops the top page and leaves the
            // selection as it is instead of opening another.
            if (Application.Current.MainPage.Navigation.ModalStack.Count > 3)
            {
                Application.Current.MainPage.Navigation.PopModalAsync();
                return;
            }

            if (SelectedErrorLogItem == null) return;

            // The push is not awaited; the selection is cleared right after it starts, so the same
            // row can be picked again.
            Application.Current.MainPage.Navigation.PushModalAsync(new ExternalErrorLogItemPage(SelectedErrorLogItem));
            SelectedErrorLogItem = null;
        }

        private bool _isErrorVisible;

        public bool IsErrorVisible
        {
            get => _isErrorVisible;
            set => SetProperty(ref _isErrorVisible, value);
        }

        public ICommand NavigateBackCommand => new Command(() => { Application.Current.MainPage.Navigation.PopModalAsync(); });

        public ExternalErrorLogPageViewModel()
        {
            // Blocks until the read finishes, like ErrorLogPageViewModel.
            ErrorLogList = App.PhoneDatabase.GetItemsAsync<ErrorLog>().Result
                .OrderByDescending(x => x.DateTime)
                .ToList();
            // Same rule as ErrorLogPageViewModel, written as one expression.
            IsErrorVisible = ErrorLogList != null && !ErrorLogList.Any();
        }
    }
}
