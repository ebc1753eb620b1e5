/*
 * Edits a set of document filters on a page of its own: sort order, document types, authors, sites
 * and a date range. Each Select method opens a picker page. The picker's choices come either from
 * the documents passed in or from fixed lists, and the matching Chosen handler writes the picked
 * codes into _currentDocumentFilters and refreshes the label shown for that filter. Going back
 * runs ApplyFilters, which passes the filters to the callback given to the constructor and then
 * leaves the page. The clear-all button is enabled and styled as active only while some filter
 * other than sort is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CalveTix.Models;
using CalveTix.Models.Tests;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.EventArguments;
using CalveTix.GALLALIA.Helpers;
using CalveTix.ViewModels.Shared;
using CalveTix.Views.Shared;
using Xamarin.Forms;

namespace CalveTix.ViewModels.ContentPages
{
  public class FilterDocumentsPageViewModel : GeneralViewModel
  {
    #region Fields, Properties, and Constructors

    /// <summary>
    /// Adding to a null delegate field makes it hold just the given handler, which may itself be
    /// null. ApplyFilters checks for null before invoking.
    /// </summary>
    private readonly EventHandler<DocumentFilteredEventArgs> _applyDocumentFilters;
    /// <summary>
    /// When the caller passes filters, this is the caller's own instance, so the picker handlers
    /// change it in place before any apply. ClearFiltersAsync swaps in a new instance instead.
    /// </summary>
    private DocumentFilters _currentDocumentFilters;
    /// <summary>
    /// Source for the distinct type, author and site codes offered by the pickers.
    /// </summary>
    private readonly List<DocumentDetail> _documents;

    private string _sortDescription;
    /// <summary>
    /// The labels start as the plain category names, and GetDescription falls back to them when
    /// nothing is selected.
    /// </summary>
    private string _documentTypeDescription = SelectionConstants.DocumentType;
    private string _specialityDescription = SelectionConstants.Speciality;
    private string _authorDescription = SelectionConstants.Author;
    private string _siteDescription = SelectionConstants.Site;
    private string _dateDescription = SelectionConstants.Date;

    private bool _enableFilterAll;
    private Style _clearFilerStyle;

    public FilterDocumentsPageViewModel(List<DocumentDetail> documents, DocumentFilters currentFilters,
      EventHandler<DocumentFilteredEventArgs> applyDocumentFilters)
    {
      _applyDocumentFilters += applyDocumentFilters;

      // A missing filter set becomes a fresh DocumentFilters, so everything below can read it
      // without null checks.
      _currentDocumentFilters = currentFilters ?? new DocumentFilters();

      // This reads only the filters, so it can run before _documents is set.
      SetClearAllEnabled();

      _documents = documents;

      SetCurrentDescriptions();
    }

    /// <summary>
    /// Leaving the page by back navigation always applies the current filters first.
    /// </summary>
    public override ICommand NavigateBackCommand => new Command(ApplyFilters);

    #endregion

    public override string PageName => "Filter Tests";

    public string SortDescription
    {
      get => _sortDescription;
      set => SetProperty(ref _sortDescription, value);
    }

    public string DocumentTypeDescription
    {
      get => _documentTypeDescription;
      set => SetProperty(ref _documentTypeDescription, value);
    }

    public string SpecialityDescription
    {
      get => _specialityDescription;
      set => SetProperty(ref _specialityDescription, value);
    }

    public string AuthorDescription
    {
      get => _authorDescription;
      set => SetProperty(ref _authorDescription, value);
    }

    public string SiteDescription
    {
      get => _siteDescription;
      set => SetProperty(ref _siteDescription, value);
    }

    public string DateDescription
    {
      get => _dateDescription;
      set => SetProperty(ref _dateDescription, value);
    }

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

    #region ICommand Properties

    public ICommand ClearFilterCommand => new Command(ClearFiltersAsync);

    public ICommand SelectSortCommand => new Command(SelectSort);

    public ICommand SelectDocumentTypeCommand => new Command(SelectDocumentType);

    public ICommand SelectAuthorCommand => new Command(SelectAuthor);

    public ICommand SelectSiteCommand => new Command(SelectSite);

    public ICommand SelectDateCommand => new Command(SelectDateFilter);

    #endregion

    #region Methods

    private void SetCurrentDescriptions()
    {
      SortDescription = GetSortDescription(_currentDocumentFilters.Sort);
      DocumentTypeDescription = GetDescription(_currentDocumentFilters.DocumentType,
        SelectionConstants.DocumentType);
      AuthorDescription = GetDescription(_currentDocumentFilters.Author, SelectionConstants.Author);
      SiteDescription = GetDescription(_currentDocumentFilters.Site, SelectionConstants.Site);
      DateDescription = GetDateDescription(_currentDocumentFilters.Date);
    }

    private void SetClearAllEnabled()
    {
      // Uses null-conditional checks because lists may still be null on filters that were never
      // applied. Sort is left out because it always has a value and does not filter.
      EnableFilterAll = _currentDocumentFilters.DocumentType?.Any() == true ||
                        _currentDocumentFilters.Author?.Any() == true ||
                        _currentDocumentFilters.Site?.Any() == true ||
                        _currentDocumentFilters.Date != DateFilters.AllTime;

      ClearFilerStyle =
        EnableFilterAll ? ButtonHelper.DefaultButtonStyle() : ButtonHelper.DisableButtonStyle();
    }

    private async void ClearFiltersAsync()
    {
      // The continuation is scheduled on the captured synchronization context, so the property
      // updates it makes run on the calling context, normally the UI thread.
      await PopupHelper.ConfirmAsync("Are you sure you wish to clear all filter selections?", "Confirmation", "Yes", "No")
        .ContinueWith(ta =>
        {
          if (!ta.Result)
          {
            // Answering No leaves the filters and labels unchanged.
            return;
          }

          // A new object replaces the old one rather than clearing it, so an instance held
          // elsewhere keeps its earlier values until ApplyFilters sends this one back.
          _currentDocumentFilters = new DocumentFilters();
          SetCurrentDescriptions();
          SetClearAllEnabled();
        }, TaskScheduler.FromCurrentSynchronizationContext());
    }

    // Create the Sort Filter Options for the Documents List screen
    private void SelectSort()
    {
      // Codes are the enum names, so SortChosen can parse them back with Enum.TryParse.
      var sortItems = new List<PickerItem>
      {
        new PickerItem {Code = DocumentSort.DocumentDate.ToString(), Description = "Document Date"},
        new PickerItem {Code = DocumentSort.EventDate.ToString(), Description = "Event Date"}
      };

      var documentTypes = new LongPickerConfig
      {
        Items = sortItems,
        IncludeNone = false,
        IsMultiSelect = false,
        ItemChosenEvent = SortChosen,
        PreselectedFilterItems = new List<string> {_currentDocumentFilters.Sort.ToString()}
      };

      var longPickerPage = new LongPickerPage();

      OpenPage(longPickerPage, new LongPickerPageViewModel(documentTypes));
    }

    // Create the Document Type Filter Options for the Documents List screen
    private void SelectDocumentType()
    {
      // The picker offers each distinct type code once, with the code as both value and label.
      var documentTypes = _documents
        .Select(x => x.TypeCode)
        .Distinct()
        .Select(document => new PickerItem {Code = document, Description = document})
        .ToList();

      var filterItemConfig = new LongPickerConfig
      {
        Items = documentTypes,
        IncludeNone = true,
        IncludeNoneMessage = "No Filter",
        IsMultiSelect = true,
        ItemChosenEvent = DocumentTypeChosen,
        PreselectedFilterItems = _currentDocumentFilters.DocumentType
      };

      var longPickerPage = new LongPickerPage();

      OpenPage(longPickerPage, new LongPickerPageViewModel(filterItemConfig));
    }

    // Create the Author Filter Options for the Documents List screen
    private void SelectAuthor()
    {
      // The same pattern as for document types, applied to authors.
      var authors = _documents
        .Select(x => x.Author)
        .Distinct()
        .Select(author => new PickerItem {Code = author, Description = author}).ToList();

      var filterItemConfig = new LongPickerConfig
      {
        Items = authors,
        IncludeNone = true,
        IncludeNoneMessage = "No Filter",
        IsMultiSelect = true,
        ItemChosenEvent = AuthorChosen,
        PreselectedFilterItems = _currentDocumentFilters.Author
      };

      var longPickerPage = new LongPickerPage();

      OpenPage(longPickerPage, new LongPickerPageViewModel(filterItemConfig));
    }

    // Create the Site Filter Options for the Documents List screen
    private void SelectSite()
    {
      // The same pattern as for document types, applied to location codes.
      var sites = _documents
        .Select(x => x.LocationCode)
        .Distinct()
        .Select(site => new PickerItem {Code = site, Description = site}).ToList();

      var filterItemConfig = new LongPickerConfig
      {
        Items = sites,
        IncludeNone = true,
        IncludeNoneMessage = "No Filter",
        IsMultiSelect = true,
        ItemChosenEvent = SiteChosen,
        PreselectedFilterItems = _currentDocumentFilters.Site
      };

      var longPickerPage = new LongPickerPage();

      OpenPage(longPickerPage, new LongPickerPageViewModel(filterItemConfig));
    }

    // Apply the chosen sort option
    private void SortChosen(object sender, ItemChosenEventArgs eventArgs)
    {
      // Each handler ignores a picker close that did not change the selection.
      if (!eventArgs.ItemChanged)
      {
        return;
      }

      if (Enum.TryParse<DocumentSort>(eventArgs.SelectedItem.Code, out var sort))
      {
        _currentDocumentFilters.Sort = sort;
      }
      else
      {
        // When the code does not parse, the previous sort is kept and the error is shown and
        // logged. The label below is refreshed either way.
        ErrorHelper.DisplayAndLogError(new ArgumentException("Invalid DocumentSort Enum"));
      }

      // Sort changes do not call SetClearAllEnabled, since sort does not count toward that state.
      SortDescription = GetSortDescription(_currentDocumentFilters.Sort);
    }

    // Apply the chosen document types
    private void DocumentTypeChosen(object sender, ItemChosenEventArgs eventArgs)
    {
      if (!eventArgs.ItemChanged)
      {
        return;
      }

      // The picked codes replace the previous list entirely. An empty pick leaves an empty list,
      // which counts as no filter.
      _currentDocumentFilters.DocumentType = eventArgs.SelectedItems.Select(x => x.Code).ToList();
      DocumentTypeDescription =
        GetDescription(_currentDocumentFilters.DocumentType, SelectionConstants.DocumentType);
      SetClearAllEnabled();
    }

    // Apply the chosen authors
    private void AuthorChosen(object sender, ItemChosenEventArgs eventArgs)
    {
      if (!eventArgs.ItemChanged)
      {
        return;
      }

      _currentDocumentFilters.Author = eventArgs.SelectedItems.Select(x => x.Code).ToList();
      AuthorDescription = GetDescription(_currentDocumentFilters.Author, SelectionConstants.Author);
      SetClearAllEnabled();
    }

    // Apply the chosen sites
    private void SiteChosen(object sender, ItemChosenEventArgs eventArgs)
    {
      if (!eventArgs.ItemChanged)
      {
        return;
      }

      _currentDocumentFilters.Site = eventArgs.SelectedItems.Select(x => x.Code).ToList();
      SiteDescription = GetDescription(_currentDocumentFilters.Site, SelectionConstants.Site);
      SetClearAllEnabled();
    }

    private void ApplyFilters()
    {
      var filterDocumentsEvent = new DocumentFilteredEventArgs(_currentDocumentFilters);
      // The callback receives the edited filter set, and the page closes even when no callback was
      // given.
      _applyDocumentFilters?.Invoke(this, filterDocumentsEvent);
      NavigateBack();
    }

    /// <summary>
    /// Returns the default text for a null or empty selection, the single value itself for one
    /// item, and otherwise a count, such as "3 Selected" for three items.
    /// </summary>
    private string GetDescription(IReadOnlyCollection<string> filters, string defaultText)
    {
      if (filters == null || !filters.Any())
      {
        return defaultText;
      }

      return filters.Count == 1 ? filters.Single() : $"{filters.Count} Selected";
    }

    /// <summary>
    /// Besides returning the label, each arm also assigns it to DateDescription. A value without a
    /// label throws.
    /// </summary>
    private string GetDateDescription(DateFilters sort)
    {
      return sort switch
      {
        DateFilters.AllTime => DateDescription = "All Time",
        DateFilters.LastSevenDays => DateDescription = "Last Seven Days",
        DateFilters.LastFourWeeks => DateDescription = "Last Four Weeks",
        DateFilters.LastThirteenWeeks => DateDescription = "Last Thirteen Weeks",
        DateFilters.LastTwentySixWeeks => DateDescription = "Last Twenty Six Weeks",
        _ => throw new ArgumentOutOfRangeException()
      };
    }

    /// <summary>
    /// Like GetDateDescription, each arm also writes SortDescription as it returns.
    /// </summary>
    private string GetSortDescription(DocumentSort sort)
    {
      return sort switch
      {
        DocumentSort.DocumentDate => SortDescription = "Document Date",
        DocumentSort.EventDate => SortDescription = "Event Date",
        _ => throw new ArgumentOutOfRangeException()
      };
    }

    // Create the Date Filter Options for the Documents List screen
    private void SelectDateFilter()
    {
      // Codes are enum names so DateFilterChosen can parse them. AllTime is the state that counts
      // as no date filter.
      var dates = new List<PickerItem>
      {
        new PickerItem {Code = DateFilters.AllTime.ToString(), Description = "All Time"},
        new PickerItem {Code = DateFilters.LastSevenDays.ToString(), Description = "Last Seven Days"},
        new PickerItem {Code = DateFilters.LastFourWeeks.ToString(), Description = "Last Four Weeks"},
        new PickerItem {Code = DateFilters.LastThirteenWeeks.ToString(), Description = "Last Thirteen Weeks"},
        new PickerItem
          {Code = DateFilters.LastTwentySixWeeks.ToString(), Description = "Last Twenty Six Weeks"}
      };

      var filters = new LongPickerConfig
      {
        Items = dates,
        IncludeNone = true,
        IncludeNoneMessage = "No Filter",
        IsMultiSelect = false,
        ItemChosenEvent = DateFilterChosen,
        PreselectedFilterItems = new List<string> { _currentDocumentFilters.Date.ToString() }
      };

      var longPickerPage = new LongPickerPage();

      OpenPage(longPickerPage, new LongPickerPageViewModel(filters));
    }

    private void DateFilterChosen(object sender, ItemChosenEventArgs eventArgs)
    {
      if (!eventArgs.ItemChanged)
      {
        return;
      }

      // On a parse failure the error is shown and logged, and the date filter and its label stay
      // as they were.
      if (!Enum.TryParse<DateFilters>(eventArgs.SelectedItem.Code, out var dateFilter))
      {
        ErrorHelper.DisplayAndLogError(new ArgumentException("Invalid DocumentSort Enum"));
        return;
      }

      _currentDocumentFilters.Date = dateFilter;
      DateDescription = GetDateDescription(_currentDocumentFilters.Date);
      SetClearAllEnabled();
    }

    #endregion
  }
}
