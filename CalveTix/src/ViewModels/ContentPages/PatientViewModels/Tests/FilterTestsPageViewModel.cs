/*
 * Drives the filter page for a patient's test results. It holds one TestFilters object and shows a
 * summary string for each filter. For each filter it opens a LongPickerPage whose choices are the
 * distinct values found in the supplied test list. Each picker reports back through its own Chosen
 * handler, which writes the selection into the filters, refreshes that summary and re-evaluates
 * whether "clear all" is enabled. Leaving through NavigateBackCommand hands the current filters to
 * the caller's callback and then navigates back, while clearing asks for confirmation first and
 * swaps in a fresh TestFilters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using CalveTix.Models;
using CalveTix.Models.Tests;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.Enums;
using CalveTix.GALLALIA.EventArguments;
using CalveTix.GALLALIA.Helpers;
using CalveTix.ViewModels.Shared;
using CalveTix.Views.Shared;
using Xamarin.Forms;

namespace CalveTix.ViewModels.ContentPages.PatientViewModels.Tests
{
	public class FilterTestsPageViewModel : GeneralViewModel
	{
		#region Fields

		/// <summary>
		/// The description fields start at the same placeholder texts that GetDescription returns
		/// when a filter list is null or empty.
		/// </summary>
		private string _testsDescription = SelectionConstants.Tests;

		private string _departmentDescription = SelectionConstants.Department;

		private string _locationDescription = SelectionConstants.Location;

		private string _requestorDescription = SelectionConstants.Requestor;

		private string _sortDescription;
		private bool _enableFilterAll;
		private Style _clearFilerStyle;

		/// <summary>
		/// Read only to build the choices offered by the test, department, location and requestor
		/// pickers.
		/// </summary>
		private readonly List<RequestResultItem> _tests;

		/// <summary>
		/// Callback supplied by the caller, raised by ApplyFilters just before navigating back.
		/// </summary>
		private readonly EventHandler<TestsFilteredEventArgs> _applyTestFilters;

		/// <summary>
		/// Shared state that every handler reads and writes. TestFilters is a reference type, so
		/// until ClearFilters replaces it this is the caller's own object, and choices made in the
		/// pickers are written straight into it.
		/// </summary>
		private TestFilters _currentTestFilters;

		#endregion Fields

		#region Constructors

		public FilterTestsPageViewModel(
			List<RequestResultItem> tests,
			TestFilters currentFilters,
			EventHandler<TestsFilteredEventArgs> applyTestFilters)
		{
			// Adding to the null field leaves it holding just the passed delegate. A null argument
			// leaves the field null, which ApplyFilters tolerates through its null-conditional
			// call.
			_applyTestFilters += applyTestFilters;
			// A null argument starts the page with an empty TestFilters, so later code can
			// dereference it without checks.
			_currentTestFilters = currentFilters ?? new TestFilters();
			SetClearAllEnabled();

			_tests = tests;

			SetCurrentDescriptions();
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// Going back through this command publishes the filters before navigating away, rather
		/// than only closing the page.
		/// </summary>
		public override ICommand NavigateBackCommand => new Command(ApplyFilters);

		public override string PageName => "Filter Tests";

		/* SORT */
		public string SortDescription
		{
			get => _sortDescription;
			set => SetProperty(ref _sortDescription, value);
		}

		/* TESTS */
		public string TestsDescription
		{
			get => _testsDescription;
			set => SetProperty(ref _testsDescription, value);
		}

		/* DEPARTMENT */
		public string DepartmentDescription
		{
			get => _departmentDescription;
			set => SetProperty(ref _departmentDescription, value);
		}

		/* LOCATION */
		public string LocationDescription
		{
			get => _locationDescription;
			set => SetProperty(ref _locationDescription, value);
		}

		/* REQUESTOR */
		public string RequestorDescription
		{
			get => _requestorDescription;
			set => SetProperty(ref _requestorDescription, value);
		}

		/// <summary>
		/// True only when at least one of the four list filters has an entry; the sort setting does
		/// not count.
		/// </summary>
		public bool EnableFilterAll
		{
			get => _enableFilterAll;
			set => SetProperty(ref _enableFilterAll, value);
		}

		public Style ClearFilerStyle
		{
			get => _clearFilerStyle;
			set => SetProperty(ref _clearFilerStyle, value);
		}

		public ICommand ClearFilterCommand => new Command(ClearFilters);

		public ICommand SelectSortCommand => new Command(SelectSort);

		public ICommand SelectTestsCommand => new Command(SelectTests);

		public ICommand SelectDepartmentCommand => new Command(SelectDepartment);

		public ICommand SelectLocationCommand => new Command(SelectLocation);

		public ICommand SelectRequestorCommand => new Command(SelectRequestor);

		#endregion Properties

		#region Functions

		private void SetCurrentDescriptions()
		{
			SortDescription = GetDescription(_currentTestFilters.Sort);

			TestsDescription = GetDescription(_currentTestFilters.Tests, SelectionConstants.Tests);

			DepartmentDescription = GetDescription(_currentTestFilters.Departments, SelectionConstants.Department);

			LocationDescription = GetDescription(_currentTestFilters.Locations, SelectionConstants.Location);

			RequestorDescription = GetDescription(_currentTestFilters.Requestors, SelectionConstants.Requestor);
		}

		private void SetClearAllEnabled()
		{
			// Null lists count as empty, so Departments null with a one-item Tests list gives
			// true.
			EnableFilterAll = (_currentTestFilters.Departments?.Any() ?? false)
			                  || (_currentTestFilters.Requestors?.Any() ?? false)
			                  || (_currentTestFilters.Locations?.Any() ?? false)
			                  || (_currentTestFilters.Tests?.Any() ?? false);

			// The style follows the flag, so the button looks disabled whenever there is nothing
			// to clear.
			ClearFilerStyle = EnableFilterAll ? ButtonHelper.DefaultButtonStyle() : ButtonHelper.DisableButtonStyle();
		}

		private async void ClearFilters()
		{
			// Declining returns at once and leaves every filter unchanged.
			bool clearFilters = await PopupHelper.ConfirmAsync("Are you sure you wish to clear all filter selections?", "Confirmation", "Yes", "No", false);

			if (!clearFilters)
			{
				return;
			}

			// Replacing the object instead of emptying its lists also resets the sort to whatever
			// a new TestFilters holds. It detaches this page from the caller's instance, so the
			// caller only sees the clearing when ApplyFilters runs.
			_currentTestFilters = new TestFilters();

			// Both refreshes are needed because the bound properties only change through these
			// setters, not when the object is swapped.
			SetCurrentDescriptions();
			SetClearAllEnabled();
		}

		private void SelectSort()
		{
			// Code and Description are both the enum name, so SortChosen can turn the chosen Code
			// back into a TestSort with Enum.TryParse.
			List<PickerItem> values = new List<PickerItem>
			{
				new PickerItem
				{
					Code = TestSort.Date.ToString(),
					Description = TestSort.Date.ToString()
				},
				new PickerItem
				{
					Code = TestSort.Tests.ToString(),
					Description = TestSort.Tests.ToString()
				},
				new PickerItem
				{
					Code = TestSort.Department.ToString(),
					Description = TestSort.Department.ToString()
				}
			};

			// Single choice with no "none" entry, so a sort is always chosen; the current sort is
			// preselected by its enum name.
			LongPickerConfig config = new LongPickerConfig
			{
				Items = values,
				IncludeNone = false,
				IsMultiSelect = false,
				ItemChosenEvent = SortChosen,
				PreselectedFilterItems = new List<string>
				{
					_currentTestFilters.Sort.ToString()
				}
			};

			OpenPage(new LongPickerPage(), new LongPickerPageViewModel(config));
		}

		private void SelectTests()
		{
			// Gives one choice per distinct label, in first-seen order, with the same text as Code
			// and Description, so the stored filter values are the labels themselves. The
			// department, location and requestor pickers follow this pattern on their own fields,
			// with requestors taken from Clinician.
			List<PickerItem> values = _tests
				.Select(x => x.Label)
				.Distinct()
				.Select(test => new PickerItem
				{
					Code = test,
					Description = test
				})
				.ToList();

			// Multi-select with a "No Filter" entry, and the current Tests list passed as the
			// preselection.
			LongPickerConfig config = new LongPickerConfig
			{
				Items = values,
				IncludeNone = true,
				IncludeNoneMessage = "No Filter",
				IsMultiSelect = true,
				ItemChosenEvent = TestsChosen,
				PreselectedFilterItems = _currentTestFilters.Tests
			};

			OpenPage(new LongPickerPage(), new LongPickerPageViewModel(config));
		}

		private void SelectDepartment()
		{
			List<PickerItem> values = _tests
				.Select(x => x.Department)
				.Distinct()
				.Select(department => new PickerItem
				{
					Code = department,
					Description = department
				})
				.ToList();

			LongPickerConfig config = new LongPickerConfig
			{
				Items = values,
				IncludeNone = true,
				IncludeNoneMessage = "No Filter",
				IsMultiSelect = true,
				ItemChosenEvent = DepartmentChosen,
				PreselectedFilterItems = _currentTestFilters.Departments
			};

			OpenPage(new LongPickerPage(), new LongPickerPageViewModel(config));
		}

		private void SelectLocation()
		{
			List<PickerItem> values = _tests
				.Select(x => x.Location)
				.Distinct()
				.Select(location => new PickerItem
				{
					Code = location,
					Description = location
				})
				.ToList();

			LongPickerConfig config = new LongPickerConfig
			{
				Items = values,
				IncludeNone = true,
				IncludeNoneMessage = "No Filter",
				IsMultiSelect = true,
				ItemChosenEvent = LocationChosen,
				PreselectedFilterItems = _currentTestFilters.Locations
			};

			OpenPage(new LongPickerPage(), new LongPickerPageViewModel(config));
		}

		private void SelectRequestor()
		{
			List<PickerItem> values = _tests
				.Select(x => x.Clinician)
				.Distinct()
				.Select(requestor => new PickerItem
				{
					Code = requestor,
					Description = requestor
				})
				.ToList();

			LongPickerConfig config = new LongPickerConfig
			{
				Items = values,
				IncludeNone = true,
				IncludeNoneMessage = "No Filter",
				IsMultiSelect = true,
				ItemChosenEvent = RequestorChosen,
				PreselectedFilterItems = _currentTestFilters.Requestors
			};

			OpenPage(new LongPickerPage(), new LongPickerPageViewModel(config));
		}

		private void SortChosen(object sender, ItemChosenEventArgs eventArgs)
		{
			// The picker reports whether the selection changed; when it did not, the filters and
			// summaries stay as they were.
			if (!eventArgs.ItemChanged)
			{
				return;
			}

			// If the Code does not parse, the error is shown and logged and the previous sort is
			// kept. The summary is rebuilt either way.
			if (Enum.TryParse(eventArgs.SelectedItem.Code, out TestSort selectedSort))
			{
				_currentTestFilters.Sort = selectedSort;
			}
			else
			{
				ErrorHelper.DisplayAndLogError(new ArgumentException("Invalid TestSort Enum"));
			}

			SortDescription = GetDescription(_currentTestFilters.Sort);
		}

		private void TestsChosen(object sender, ItemChosenEventArgs eventArgs)
		{
			if (!eventArgs.ItemChanged)
			{
				return;
			}

			// The whole list is replaced with the chosen codes. An empty selection gives an empty
			// list, which shows as the placeholder and, if the other lists are empty too, disables
			// clear all.
			_currentTestFilters.Tests = eventArgs.SelectedItems.Select(x => x.Code).ToList();

			TestsDescription = GetDescription(_currentTestFilters.Tests, SelectionConstants.Tests);
			SetClearAllEnabled();
		}

		private void DepartmentChosen(object sender, ItemChosenEventArgs eventArgs)
		{
			if (!eventArgs.ItemChanged)
			{
				return;
			}

			_currentTestFilters.Departments = eventArgs.SelectedItems.Select(x => x.Code).ToList();

			DepartmentDescription = GetDescription(_currentTestFilters.Departments, SelectionConstants.Department);
			SetClearAllEnabled();
		}

		private void LocationChosen(object sender, ItemChosenEventArgs eventArgs)
		{
			if (!eventArgs.ItemChanged)
			{
				return;
			}

			_currentTestFilters.Locations = eventArgs.SelectedItems.Select(x => x.Code).ToList();

			LocationDescription = GetDescription(_currentTestFilters.Locations, SelectionConstants.Location);
			SetClearAllEnabled();
		}

		private void RequestorChosen(object sender, ItemChosenEventArgs eventArgs)
		{
			if (!eventArgs.ItemChanged)
			{
				return;
			}

			_currentTestFilters.Requestors = eventArgs.SelectedItems.Select(x => x.Code).ToList();

			RequestorDescription = GetDescription(_currentTestFilters.Requestors, SelectionConstants.Requestor);
			SetClearAllEnabled();
		}

		/// <summary>
		/// The caller receives the same TestFilters object this page has been editing, not a copy.
		/// </summary>
		private void ApplyFilters()
		{
			TestsFilteredEventArgs filteredEvent = new TestsFilteredEventArgs(_currentTestFilters);
			_applyTestFilters?.Invoke(this, filteredEvent);

			NavigateBack();
		}

		/// <summary>
		/// Summarises a multi-select filter. Null or empty gives defaultText, one entry gives that
		/// entry itself, and more gives a count; for example, three departments give "3 Selected".
		/// </summary>
		private string GetDescription(IReadOnlyCollection<string> filters, string defaultText)
		{
			if (filters == null || !filters.Any())
			{
				return defaultText;
			}

			return filters.Count != 1 ? string.Format("{0} Selected", filters.Count) : filters.Single();
		}

		/// <summary>
		/// Maps the sort to its label and, as a side effect, also assigns that label to
		/// SortDescription.
		/// </summary>
		private string GetDescription(TestSort sort)
		{
			switch (sort)
			{
				case TestSort.Date:
					return SortDescription = "Date";

				case TestSort.Tests:
					return SortDescription = "Tests";

				case TestSort.Department:
					return SortDescription = "Department";

				default:
					// Any TestSort value other than these three throws, so a new enum member needs
					// a case here and an entry in SelectSort.
					throw new ArgumentOutOfRangeException();
			}
		}

		#endregion Functions
	}
}
