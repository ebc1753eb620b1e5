using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using CalveTix.Models;
using CalveTix.GALLALIA.EventArguments;
using CalveTix.GALLALIA.Helpers;
using CalveTix.ViewModels.Shared;
using Xamarin.Forms;

namespace CalveTix.ViewModels.ContentPages.PatientViewModels
{
    public class ToDoPageViewModel : GeneralPatientViewModel
    {
        #region Fields

        /// <summary>
        /// OriginalDate records the due value as loaded; SetDates fills it alongside DueDate.
        /// </summary>
        DateTime _dueDate,
                _originalDate;
        TimeSpan _dueTime;
        DateTime _completedDate;
        DateTime _maxDate;
        TimeSpan _completedTime;
        ToDoItem _currentToDoItem;
        string _itemText;
        bool _isCompleted;
        bool _hasDueDate;
        string _completedText;
        List<ToDoCategory> _categories;
        ToDoCategory _selectedCategory;
        List<Style> _buttonColours;
        Style _saveButtonStyle;
        bool _isNewRecord;
        bool _isDueDateVisible;
        bool _enableSave;

        #endregion

        #region Events

        /// <summary>
        /// The constructor subscribes the caller's handler here. It is raised only after a
        /// successful save.
        /// </summary>
        public EventHandler<GeneralEventArgs> RefreshToDoItems;

        #endregion

        #region Properties

        public DateTime DueDate
        {
            get => _dueDate;
            set
            {
                SetProperty(ref _dueDate, value);
            }
        }

        public DateTime OriginalDate
        {
            get => _originalDate;
            set
            {
                SetProperty(ref _originalDate, value);
            }
        }

        /// <summary>
        /// Only DueTime reruns CanSave on change, so code that changes DueDate alone must call
        /// CanSave itself, as OnSpecificCommand and OnNoneCommand do.
        /// </summary>
        public TimeSpan DueTime
        {
            get => _dueTime;
            set
            {
                SetProperty(ref _dueTime, value);
                CanSave();
            }
        }

        public DateTime CompletedDate
        {
            get => _completedDate;
            set
            {
                SetProperty(ref _completedDate, value);
            }
        }

        /// <summary>
        /// Acts as the "no due date" sentinel. SetDates compares dates against it, and
        /// OnNoneCommand and ToggleDueDate write it.
        /// </summary>
        public DateTime MaxDate
        {
            get => _maxDate;
            set
            {
                SetProperty(ref _maxDate, value);
            }
        }

        public TimeSpan CompletedTime
        {
            get => _completedTime;
            set
            {
                SetProperty(ref _completedTime, value);
                CanSave();
            }
        }

        public ToDoItem CurrentToDoItem
        {
            get => _currentToDoItem;
            set
            {
                SetProperty(ref _currentToDoItem, value);
            }
        }

        public string ItemText
        {
            get => _itemText;
            set
            {
                SetProperty(ref _itemText, value);
            }
        }

        public bool IsCompleted
        {
            get => _isCompleted;
            set
            {
                SetProperty(ref _isCompleted, value);
            }
        }

        public bool HasDueDate
        {
            get => _hasDueDate;
            set
            {
                SetProperty(ref _hasDueDate, value);
            }
        }

        public string CompletedText
        {
            get => _completedText;
            set
            {
                SetProperty(ref _completedText, value);
            }
        }

        public List<ToDoCategory> Categories
        {
            get => _categories;
            set
            {
                SetProperty(ref _categories, value);
            }
        }

        public ToDoCategory SelectedCategory
        {
            get => _selectedCategory;
            set
            {
                SetProperty(ref _selectedCategory, value);
            }
        }

        public List<Style> ButtonColors
        {
            get => _buttonColours;
            set
            {
                SetProperty(ref _buttonColours, value);
            }
        }

        public Style SaveButtonStyle
        {
            get => _saveButtonStyle;
            set 
            {
                SetProperty(ref _saveButtonStyle, value);
            }
        }

        public bool IsNewRecord
        {
            get => _isNewRecord;
            set
            {
                SetProperty(ref _isNewRecord, value);
            }
        }

        public bool IsDueDateVisible
        {
            get => _isDueDateVisible;
            set
            {
                SetProperty(ref _isDueDateVisible, value);
            }
        }

        public bool EnableSave 
        {
            get => _enableSave;
            set
            {
                SetProperty(ref _enableSave, value);
            }
        }

        /// <summary>
        /// Each read of these properties returns a new Command instance.
        /// </summary>
        public ICommand CanSaveCommand => new Command(() => CanSave());

        public ICommand CompletedToggledCommand => new Command(() => CompletedToggled());

        public ICommand ToggleDueDateCommand => new Command(() => ToggleDueDate());

        public ICommand SaveCommand => new Command(() => Save());

        /// <summary>
        /// Sets the due value to today at 23:59:59, so a to-do due "today" stays valid for a new
        /// record until the day ends.
        /// </summary>
        public ICommand OnTodayCommand => new Command((object sender) =>
        {
            SetSelected((Grid)sender, "bToday", false);

            DueDate = DateTime.Now.Date;
            SetDueDateTime(DateTime.Now.Date + new TimeSpan(23, 59, 59)); 
        });

        public ICommand OnTomorrowCommand => new Command((object sender) =>
        {
            SetSelected((Grid)sender, "bTomorrow", false);
            // Keeps the current time of day, so picking this at 14:30 gives tomorrow at 14:30.
            SetDueDateTime(DateTime.Now.AddDays(1));
        });

        public ICommand OnThisWeekCommand => new Command((object sender) =>
        {
            SetSelected((Grid)sender, "bThisWeek", false);
            SetDueDateTime(DateTimeHelper.GetEndOfWeek());
        });

        public ICommand OnNextWeekCommand => new Command((object sender) =>
        {
            SetSelected((Grid)sender, "bNextWeek", false);
            // Uses the end of the week from DateTimeHelper plus seven days, which keeps that
            // helper's time of day.
            SetDueDateTime(DateTimeHelper.GetEndOfWeek().AddDays(7));
        });

        /// <summary>
        /// Shows the date picker and seeds it with now plus five minutes, so a new record starts
        /// ahead of CanSave's not-in-the-past rule. For example, 10:00 becomes 10:05.
        /// </summary>
        public ICommand OnSpecificCommand => new Command((object sender) =>
        {
            SetSelected((Grid)sender, "bSpecific", true);

            DueDate = DateTime.Now.Date;
            DueTime = DateTime.Now.TimeOfDay.Add(TimeSpan.FromMinutes(5));

            CanSave();
        });

        /// <summary>
        /// DateTime.MaxValue.TimeOfDay is 23:59:59.9999999, so the item is due at the very end of
        /// the sentinel day. HasDueDate is not changed here.
        /// </summary>
        public ICommand OnNoneCommand => new Command((object sender) =>
        {
            SetSelected((Grid)sender, "bNone", false);

            DueDate = MaxDate.Date;
            DueTime = DateTime.MaxValue.TimeOfDay;

            CanSave();
        });

        #endregion

        #region Methods

        public ToDoPageViewModel(Models.ToDoItem toDoItem, Patient patient, EventHandler<GeneralEventArgs> refreshHandler)
        {
            CurrentPatient = patient;
            MaxDate = Convert.ToDateTime(DatePicker.MaximumDateProperty.DefaultValue);

            if (toDoItem == null)
            {
                IsNewRecord = true;
                toDoItem = new ToDoItem();
            }
            else
            {
                IsDueDateVisible = true;
            }

            CurrentToDoItem = toDoItem;

            RefreshToDoItems += refreshHandler;

            InitialiseForm();
        }

        public override string PageName => $"ToDo Item {CurrentToDoItem.MasterID}";

        void InitialiseForm()
        {
            ItemText = CurrentToDoItem.Text;
            IsCompleted = CurrentToDoItem.IsCompleted;
            CompletedText = CurrentToDoItem.CompletedText;

            // Dates are loaded before CanSave so validation sees the stored values. LoadData is
            // async void, so it returns at its first await and the categories arrive later.
            SetDates();

            CanSave();
            LoadData();
        }

        /// <summary>
        /// HasDueDate is false when the stored due date falls on MaxDate's day. The completion date
        /// and time are loaded only for a completed item that has a CompletedDate; otherwise they
        /// stay at default(DateTime), which is DateTime.MinValue with a zero time.
        /// </summary>
        void SetDates()
        {
            DueDate = CurrentToDoItem.Due;
            DueTime = DueDate.TimeOfDay;
            OriginalDate = DueDate;
            HasDueDate = !(DueDate.Date == MaxDate.Date);

            if (!IsCompleted)
            {
                return;
            }

            if (CurrentToDoItem.CompletedDate == null)
            {
                return;
            }

            CompletedDate = ((DateTime)CurrentToDoItem.CompletedDate).Date;
            CompletedTime = ((DateTime)CurrentToDoItem.CompletedDate).TimeOfDay;
        }

        async void LoadData()
        {
            try
            {
                LoadingSpinnerVisible = true;

                // The first await gets the service manager and the second awaits the category
                // fetch. If the fetch fails, reading dataTask.Result inside the continuation
                // throws and lands in the catch block.
                await (await App.ServiceManager).GetToDoCategories()
                                     .ContinueWith(dataTask => Categories = dataTask.Result);
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return;
            }
            finally
            {
                LoadingSpinnerVisible = false;
            }

            // This line is skipped on error because of the return above. SingleOrDefault gives
            // null when the item has no category or its Id is not in the list, which keeps CanSave
            // false.
            SelectedCategory = Categories.SingleOrDefault(x => x.Id == CurrentToDoItem.Category?.Id);
        }

        /// <summary>
        /// Builds a fresh object instead of changing CurrentToDoItem. Due joins the picked date and
        /// time, and CompletedDate is always assigned, even for an open item, where it is MinValue
        /// plus CompletedTime.
        /// </summary>
        async void Save()
        {
            var toDoToSave = new ToDoItem
            {
                MasterID = CurrentToDoItem.MasterID,
                PatientID = CurrentPatient.HospitalNumber,
                IssuingAuthority = App.User.CurrentIssuingAuthority,
                Category = SelectedCategory,
                Text = ItemText,
                Due = DueDate.Date + DueTime,
                IsCompleted = IsCompleted,
                CompletedText = CompletedText,
                CompletedDate = CompletedDate + CompletedTime
            };

            try
            {
                LoadingSpinnerVisible = true;

                // The continuation updates the patient's list before RefreshToDoItems fires, so
                // handlers see the saved item. Navigation happens only if nothing threw.
                await (await App.ServiceManager).SaveToDoItemAsync(toDoToSave)
                                     .ContinueWith(dataTask => UpdateToDoOnPatient(dataTask.Result));

                RefreshToDoItems?.Invoke(this, new GeneralEventArgs(true, ""));

                NavigateBack();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
            }
            finally
            {
                LoadingSpinnerVisible = false;
            }
        }

        /// <summary>
        /// Matches on MasterID, removes any existing copy and appends the returned item, so an
        /// edited item moves to the end of the list. SingleOrDefault throws if two entries share a
        /// MasterID.
        /// </summary>
        void UpdateToDoOnPatient(ToDoItem toDoItemToUpdate)
        {
            var patitentToDo = CurrentPatient.ToDoItems.SingleOrDefault(x => x.MasterID == toDoItemToUpdate.MasterID);

            if (patitentToDo != null)
            {
                CurrentPatient.ToDoItems.Remove(patitentToDo);
            }

            CurrentPatient.ToDoItems.Add(toDoItemToUpdate);
        }

        /// <summary>
        /// Requires a category, a due date other than MinValue, and non-blank text. Example: a new
        /// record due today at 09:00, checked at 10:00, is refused.
        /// </summary>
        public void CanSave()
        {
            var ready = SelectedCategory != null && DueDate.Date != DateTime.MinValue && !string.IsNullOrWhiteSpace(ItemText);

            var dueDateTime = DueDate.Date + DueTime;
            if (IsNewRecord && dueDateTime < DateTime.Now)
            {
                ready = false;
            }

            //If being completed then the due date can be anytime
            if (IsCompleted == false && IsNewRecord == false && dueDateTime < DateTime.Now && dueDateTime != CurrentToDoItem.Due)
            {
                // An existing open item that is already overdue can still be saved while its due
                // value equals the loaded Due. Moving it to a different past time is refused.
                ready = false;
            }

            var completedDateTime = CompletedDate + CompletedTime;
            // The completion moment must fall between the item's DateAdded and now. For an item
            // added at 08:00, a completion at 07:30 or one in the future disables saving.
            if (IsCompleted && (completedDateTime > DateTime.Now || completedDateTime < CurrentToDoItem.DateAdded))
            {
                ready = false;
            }

            SaveButtonStyle = ready == false ? ButtonHelper.DisableButtonStyle() : SaveButtonStyle = ButtonHelper.DefaultButtonStyle();
            EnableSave = ready;
        }

        /// <summary>
        /// Stamps the current time only when the item was open at load and has just been switched
        /// to completed. An item that was already completed keeps its stored completion time. The
        /// final CanSave also covers switching completion off.
        /// </summary>
        void CompletedToggled()
        {
            if (CurrentToDoItem.IsCompleted == false && IsCompleted)
            {
                CompletedDate = DateTime.Now.Date;
                CompletedTime = DateTime.Now.TimeOfDay;
            }
            
            CanSave();
        }

        /// <summary>
        /// Restyles every Button among the grid's children by ClassId: the match gets the selected
        /// style and the rest get the default. Other child types are left alone.
        /// </summary>
        void SetSelected(Grid grid, string btnSelected, bool dueDateVisible)
        {
            foreach (var button in grid.Children)
            {
                if(button is Button currentBtn)
                { 
                    currentBtn.Style = currentBtn.ClassId.Equals(btnSelected) ? ButtonHelper.SelectedButtonStyle() : ButtonHelper.DefaultButtonStyle();                    
                }
            }
            IsDueDateVisible = dueDateVisible;
        }

        /// <summary>
        /// Splits one DateTime into the separate date and time fields the pickers bind to.
        /// </summary>
        void SetDueDateTime(DateTime date)
        {
            DueDate = date.Date;
            DueTime = date.TimeOfDay;
            CanSave();
        }

        /// <summary>
        /// Only switching the due date off has an effect, moving DueDate to the MaxDate sentinel
        /// while DueTime is kept. CanSave is not called here.
        /// </summary>
        void ToggleDueDate()
        {
            if (HasDueDate == false)
            {
                DueDate = MaxDate;
            }
        }

        #endregion
    }
}
