/*
 * Shows a patient's documents in a bindable list that can be narrowed in two ways: by typed search
 * text, matched against title and content, or by a set of filters chosen on a separate filter
 * page. Both ways start from the unfiltered list given to the constructor and replace DocumentList
 * with a new collection. GoToFilter opens the filter page with a copy of that list, the last
 * applied filters and ApplyDocumentFilters as a callback. The filter page raises that callback
 * when it is left, and the list is then rebuilt from the returned filters.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using CalveTix.Models;
using CalveTix.Models.Tests;
using CalveTix.GALLALIA.EventArguments;
using CalveTix.GALLALIA.Extensions;
using CalveTix.GALLALIA.Helpers;
using CalveTix.ViewModels.Shared;
using CalveTix.Views.ContentPages;
using Xamarin.Forms;

namespace CalveTix.ViewModels.ContentPages
{
  public class DocumentListPageViewModel : GeneralPatientViewModel
  {
    #region Fields, Properties, and Constructors

    /// <summary>
    /// Last filters received from the filter page. It is null until the first apply, and is handed
    /// back to the filter page so that page opens with the earlier choices.
    /// </summary>
    private DocumentFilters _documentFilters;
    /// <summary>
    /// Unfiltered source list. It is never reassigned, and both searching and filtering start from
    /// it.
    /// </summary>
    private readonly List<DocumentDetail> _fullList;
    private ObservableCollection<DocumentDetail> _documentList;
    private DocumentDetail _selectedItem;
    private bool _hasResults;
    private int? _filterCount;
    private string _searchText;

    public DocumentListPageViewModel(Patient patient, List<DocumentDetail> documentDetail)
    {
      CurrentPatient = patient;
      _fullList = documentDetail;
      // SearchText is still null here, so the first list holds every document, newest first.
      UpdateDocumentList();
    }

    #endregion

    #region ICommand Properties

    /// <summary>
    /// A new Command is built on each read of this property.
    /// </summary>
    public ICommand GoToFilterCommand => new Command(GoToFilter);

    #endregion

    public override string PageName => "Document List";

    public ObservableCollection<DocumentDetail> DocumentList
    {
      get => _documentList;
      set => SetProperty(ref _documentList, value);
    }

    public DocumentDetail SelectedItem
    {
      get => _selectedItem;
      set => SetProperty(ref _selectedItem, value);
    }

    public bool HasResults
    {
      get => _hasResults;
      set => SetProperty(ref _hasResults, value);
    }

    public int? FilterCount
    {
      get => _filterCount;
      set => SetProperty(ref _filterCount, value);
    }

    public string SearchText
    {
      get => _searchText;
      set
      {
        // The list is rebuilt on every change of the text.
        SetProperty(ref _searchText, value, onChanged: UpdateDocumentList);
      }
    }

    #region Methods

    /// <summary>
    /// A null search text keeps every document. Otherwise a document stays when its Content or
    /// Title contains the text, ignoring case, so "scan" matches a title of "CT Scan". An empty
    /// string is contained in any string, so it also keeps every document.
    /// </summary>
    private void UpdateDocumentList()
    {
      // Filter
      var filteredList = _fullList.Where(x =>
        SearchText == null ||
        x.Content.Contains(SearchText, StringComparison.OrdinalIgnoreCase) ||
        x.Title.Contains(SearchText, StringComparison.OrdinalIgnoreCase)
      );


      // Sort
      DocumentList = new ObservableCollection<DocumentDetail>(
        filteredList.OrderByDescending(x => x.DocumentDateTime)
      );

      // HasResults is set only here, so it tracks the search result.
      HasResults = DocumentList.Count != 0;
    }

    // Filter the documents
    private void ApplyDocumentFilters(object sender, DocumentFilteredEventArgs eventArgs)
    {
      // Start from the list we already have
      var filteredList = _fullList.ToList();

      // This is the same instance the filter page edited. The null-list fixes below are written
      // into it, so the filter page sees them the next time it opens.
      _documentFilters = eventArgs.DocumentFilters;

      // Count the active filters
      _documentFilters.DocumentType ??= new List<string>();

      _documentFilters.Author ??= new List<string>();

      _documentFilters.Site ??= new List<string>();

      // The lists were made non-null above, so counting them cannot throw.
      var typeCount = _documentFilters.DocumentType.Count;
      var authorCount = _documentFilters.Author.Count;
      var siteCount = _documentFilters.Site.Count;
      var dateCount = _documentFilters.Date == DateFilters.AllTime ? 0 : 1;
      // Each selected type, author and site counts as one, and any date range other than AllTime
      // adds one. For example, 2 types, 1 author, no sites and LastFourWeeks give 2 + 1 + 0 + 1 =
      // 4.
      FilterCount = typeCount + authorCount + siteCount + dateCount;

      // Filter the list
      if (_documentFilters.DocumentType != null && _documentFilters.DocumentType.Any())
      {
        // Categories combine with AND. Within a category a document passes if its value equals any
        // selected code.
        filteredList = filteredList
          .Where(x => _documentFilters.DocumentType.Contains(x.TypeCode))
          .ToList();
      }

      if (_documentFilters.Author != null && _documentFilters.Author.Any())
      {
        filteredList = filteredList
          .Where(x => _documentFilters.Author.Contains(x.Author))
          .ToList();
      }

      if (_documentFilters.Site != null && _documentFilters.Site.Any())
      {
        filteredList = filteredList
          .Where(x => _documentFilters.Site.Contains(x.LocationCode))
          .ToList();
      }

      if (_documentFilters.Date != DateFilters.AllTime)
      {
        // The cutoff is taken again from DateTime.Now for each document, and only documents
        // strictly later than it pass.
        filteredList = filteredList
          .Where(x => x.DocumentDateTime > GetDate(_documentFilters.Date))
          .ToList();
      }

      // Sort the list
      var sortedList = filteredList.OrderBy(x => x.DocumentDateTime);

      // OrderByDescending re-sorts the ascending sequence with a stable sort, so documents with
      // equal sort keys stay in ascending DocumentDateTime order. A Sort value other than the two
      // handled throws.
      sortedList = _documentFilters.Sort switch
      {
        DocumentSort.DocumentDate => sortedList.OrderByDescending(x => x.DocumentDateTime),
        DocumentSort.EventDate => sortedList.OrderByDescending(x => x.EventDateTime),
        _ => throw new ArgumentOutOfRangeException()
      };

      // Only this collection is replaced. SearchText is not applied to this result.
      DocumentList = new ObservableCollection<DocumentDetail>(sortedList);
    }

    /// <summary>
    /// Turns a date range into its start time counted back from now: 7, 28, 91 (13 × 7) or 182 (26
    /// × 7) days. AllTime falls through to the throw, so callers must leave it out, as
    /// ApplyDocumentFilters does.
    /// </summary>
    private DateTime GetDate(DateFilters dateFilters)
    {
      return dateFilters switch
      {
        DateFilters.LastSevenDays => DateTime.Now.AddDays(-7),
        DateFilters.LastFourWeeks => DateTime.Now.AddDays(-28),
        DateFilters.LastThirteenWeeks => DateTime.Now.AddDays(-13 * 7),
        DateFilters.LastTwentySixWeeks => DateTime.Now.AddDays(-26 * 7),
        _ => throw new ArgumentOutOfRangeException()
      };
    }

    // Open up the Filter Documents Page
    private void GoToFilter()
    {
      // The filter page gets a copy of the full list, so it cannot change _fullList.
      // _documentFilters may still be null on the first visit.
      var filterDocumentsPageViewModel = new FilterDocumentsPageViewModel(_fullList.ToList(),
        _documentFilters, ApplyDocumentFilters);

      var filterDocumentsPage = new FilterDocumentsPage();

      OpenPage(filterDocumentsPage, filterDocumentsPageViewModel);
    }

    #endregion
  }
}
