#region

using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CalveTix.GALLALIA.EventArguments;
using CalveTix.GALLALIA.Helpers;
using CalveTix.ViewModels.Shared;
using CalveTix.Views.Shared;
using CalveTix.Models;
using Xamarin.Forms;

#endregion

namespace CalveTix.ViewModels.ContentPages.PatientViewModels
{
    public class ToDoListPageViewModel : GeneralPatientViewModel
    {
        /// <summary>
        /// Set from the constructor and invoked after a successful to-do change, so the creating
        /// page can reload.
        /// </summary>
        public EventHandler<GeneralEventArgs> RefreshPatientHandler;
        private int _heightRequest;
        private bool _buttonVisible;
        private int _historyHeightRequest;

        private ObservableCollection<ToDoItem> currentToDos;

        private ObservableCollection<ToDoItem> _historyToDos;

        private ToDoItem _selectedToDo;


        public ToDoListPageViewModel(Patient patient, EventHandler<GeneralEventArgs> refreshPatientHandler)
        {
            CurrentPatient = patient;
            RefreshPatientHandler = refreshPatientHandler;
            // The lists are built straight from the patient passed in, with no service call.
            SetToDoItems();
        }

        public override string PageName => "Patient ToDo List " + CurrentPatient?.ObfuscatedHospitalNumber;

        private void RefreshToDoList(object sender, GeneralEventArgs e)
        {
            try
            {
                // An unsuccessful result leaves both the lists and the parent page untouched.
                if (!e.IsSuccessful)
                    return;

                SetToDoItems();

                // Forwarded with the same flag. When the patient page created this view model,
                // this runs its RefreshData and reloads the patient.
                RefreshPatientHandler?.Invoke(this, new GeneralEventArgs(e.IsSuccessful));
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
            }
        }

        public int HeightRequest
        {
            get => _heightRequest;
            set => SetProperty(ref _heightRequest, value);
        }

        public bool ButtonVisible
        {
            get => _buttonVisible;
            set => SetProperty(ref _buttonVisible, value);
        }

        public int HistoryHeightRequest
        {
            get => _historyHeightRequest;
            set => SetProperty(ref _historyHeightRequest, value);
        }

        public ObservableCollection<ToDoItem> CurrentToDos
        {
            get => currentToDos;
            set => SetProperty(ref currentToDos, value);
        }

        public ObservableCollection<ToDoItem> HistoryToDos
        {
            get => _historyToDos;
            set => SetProperty(ref _historyToDos, value);
        }

        public ToDoItem SelectedToDo
        {
            get => _selectedToDo;
            set => SetProperty(ref _selectedToDo, value);
        }

        public ICommand GoToToDoCommand => new Command(GoToToDoPage);

        public ICommand OnAddToDoItemCommand => new Command(GoToToDoPage);

        public ICommand ShowAllCompletedCommand => new Command(ShowAllCompleted);

        private void SetToDoItems()
        {
            // Empty collections and base heights of 40 are set first, so a patient with no to-do
            // list shows two empty lists. ButtonVisible keeps its previous value in that case.
            CurrentToDos = new ObservableCollection<ToDoItem>();
            HistoryToDos = new ObservableCollection<ToDoItem>();
            HeightRequest = 40;
            HistoryHeightRequest = 40;
            if (CurrentPatient.ToDoItems == null) return;
            CurrentToDos =
                new ObservableCollection<ToDoItem>(CurrentPatient.ToDoItems.Where(qr => !qr.IsCompleted)
                    .OrderBy(o => o.Due));
            // Holds all completed items, so their count can be compared with the filtered history
            // below.
            var test = CurrentPatient.ToDoItems.Where(qr => qr.IsCompleted).ToList();

            // At first only items completed within the last 14 days are shown, newest first.
            HistoryToDos = new ObservableCollection<ToDoItem>(test.Where(qr =>
                    qr.CompletedDate > DateTime.Now.AddDays(-14))
                .OrderByDescending(o => o.CompletedDate));
            if (CurrentToDos.Count > 0)
            {
                // Each row adds 20 to the base of 40; for example, 3 open items give 100.
                HeightRequest += CurrentToDos.Count * 20;
            }

            if (HistoryToDos.Count > 0)
            {
                HistoryHeightRequest += HistoryToDos.Count * 20;
            }

            // The button shows only when some completed items fall outside the 14-day window; for
            // example, 5 completed with 2 recent gives true.
            ButtonVisible = test.Count > HistoryToDos.Count;
        }

        private void ShowAllCompleted()
        {
            // Lists every completed item regardless of date, then hides the button because nothing
            // is left to reveal.
            HistoryToDos = new ObservableCollection<ToDoItem>(CurrentPatient.ToDoItems.Where(qr => qr.IsCompleted)
                .OrderByDescending(o => o.CompletedDate));
            // Allows 40 per row here; for example, 5 completed items give 240.
            HistoryHeightRequest = 40 + HistoryToDos.Count * 40;
            ButtonVisible = false;
        }

        private void GoToToDoPage()
        {
            OpenPage(new ToDoPage(SelectedToDo == null),
                new ToDoPageViewModel(SelectedToDo, CurrentPatient, RefreshToDoList));
            // Clearing the selection lets the same item be tapped again and means the next add
            // command sees no selection.
            SelectedToDo = null;
        }

        public override async Task<bool> RefreshDataAsync()
        {
            // A failed base refresh returns false without touching the lists or the load time.
            if (!await base.RefreshDataAsync())
            {
                return false;
            }

            SetToDoItems();
            // The load time is stamped only after the lists have been rebuilt.
            TimeDataLoaded = DateTime.Now;
            return true;
        }

    }
}
