/*
 * Backs a searchable picker page that works in single- or multi-select mode over a list of
 * PickerItem values. The constructor copies the configured items, resets their Selected flags from
 * the preselected codes, optionally prepends a null-code entry, and builds the first filtered
 * view. Taps go through MainItemSelectedCommand or ItemSelectedCommand into ItemSelected. In
 * multi-select mode that toggles an item's Selected flag; in single-select mode it marks one item
 * and raises ItemChosen. The Selected flags on the item objects are the state every method reads,
 * and FilteredItems and SelectedItems are rebuilt from them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using CalveTix.Models;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.EventArguments;
using CalveTix.GALLALIA.Extensions;
using CalveTix.GALLALIA.Helpers;
using Xamarin.Forms;

namespace CalveTix.ViewModels.Shared
{
    public class LongPickerPageViewModel : GeneralViewModel
    {
        /// <summary>
        /// Full item list; FilteredItems and SelectedItems are new collections built from it rather
        /// than edited in place.
        /// </summary>
        private readonly List<PickerItem> _allItems;
        private ObservableCollection<PickerItem> _filteredItems;
        private string _searchText;
        private PickerItem _selectedItem;
        /// <summary>
        /// Bound to the tapped row; MainItemSelected moves it into SelectedItem and resets it to
        /// null.
        /// </summary>
        private PickerItem _pickSelectedItem;
        private ObservableCollection<PickerItem> _selectedItems;
        private bool _hasResults;
        private bool _isMultiSelect;
        /// <summary>
        /// Cap on simultaneous selections in multi-select mode; it stays 5 until
        /// GetMaximumMultiSelectAsync writes the service value.
        /// </summary>
        public int MaximumMultiSelect { get; set; } = 5;
        public event EventHandler<ItemChosenEventArgs> ItemChosen;

        public ObservableCollection<PickerItem> FilteredItems
        {
            get => _filteredItems;
            set => SetProperty(ref _filteredItems, value);
        }

        public string SearchText
        {
            get => _searchText;
            set
            {
                // Each change of the text reruns the filter, so typing narrows FilteredItems
                // immediately.
                SetProperty(ref _searchText, value);
                UpdateFilterList();
            }
        }

        public PickerItem SelectedItem
        {
            get => _selectedItem;
            set => SetProperty(ref _selectedItem, value);
        }

        public PickerItem PickSelectedItem
        {
            get => _pickSelectedItem;
            set => SetProperty(ref _pickSelectedItem, value);
        }

        public ObservableCollection<PickerItem> SelectedItems
        {
            get => _selectedItems;
            set => SetProperty(ref _selectedItems, value);
        }

        public bool HasResults
        {
            get => _hasResults;
            set => SetProperty(ref _hasResults, value);
        }

        public bool IsMultiSelect
        {
            get => _isMultiSelect;
            set => SetProperty(ref _isMultiSelect, value);
        }

        public LongPickerPageViewModel(LongPickerConfig config)
        {
            IsMultiSelect = config.IsMultiSelect;
            if (!IsMultiSelect)
            {
                // Attached before the config's handler, so in single-select mode NavigateBack runs
                // first on each ItemChosen.
                ItemChosen += NavigateBack;
            }
            ItemChosen += config.ItemChosenEvent;

            _allItems = config.Items.ToList();
            // ToList copies only references, so these flags are cleared on the caller's own item
            // objects.
            _allItems.ForEach(x => { x.Selected = false; });
            if (config.PreselectedFilterItems != null)
            {
                // Null codes are skipped and codes with no matching item are dropped;
                // SingleOrDefault throws if two items share one code.
                foreach (var preselectedItem in config.PreselectedFilterItems.Where(preselectedItemCode => preselectedItemCode != null).Select(preselectedItemCode => _allItems.SingleOrDefault(x => x.Code == preselectedItemCode)).Where(preselectedItem => preselectedItem != null))
                {
                    preselectedItem.Selected = true;
                }
            }

            if (config.IncludeNone)
            {
                // The none entry is added after preselection, so it starts unselected; its null
                // Code is what MultiItemSelected treats as clear-all.
                _allItems = _allItems.Prepend(new PickerItem { Code = null, Description = config.IncludeNoneMessage }).ToList();
            }


            // Unlike the list built in MultiItemSelected, this first list keeps source order
            // instead of sorting by Description.
            SelectedItems = new ObservableCollection<PickerItem>(_allItems.Where(x => x.Selected));

            UpdateFilterList();
            // Started without awaiting; until it finishes, MaximumMultiSelect keeps its default.
            GetMaximumMultiSelectAsync();
        }


        /// <summary>
        /// Interpolating a null type gives an empty suffix when there are no items.
        /// </summary>
        public override string PageName => $"Long Picker: {_allItems?.FirstOrDefault()?.GetType()}";

        /// <summary>
        /// In multi-select mode, going back submits the current selection through ItemsSelected.
        /// </summary>
        public override ICommand NavigateBackCommand => new Command(SubmitBack);


        private async void GetMaximumMultiSelectAsync()
        {
            //get service manager
            var serviceManager = await App.ServiceManager;


            await serviceManager.GetMaximumMultiSelect().ContinueWith(c =>
            {
                MaximumMultiSelect = c.Result;
            });
        }

        private void SubmitBack()
        {
            if (IsMultiSelect)
            {
                ItemsSelected();
            }
            else
            {
                NavigateBack();
            }
        }

        private void ItemSelected()
        {
            // Returns early when nothing is selected, including after SelectedItem has been reset
            // to null.
            if (SelectedItem == null)
            {
                return;
            }
            if (IsMultiSelect)
            {
                MultiItemSelected();
            }
            else
            {
                SingleItemSelected();
            }
        }
        public ICommand ItemSelectedCommand => new Command(ItemSelected);
        public ICommand MainItemSelectedCommand => new Command(MainItemSelected);
        private void MainItemSelected()
        {
            SelectedItem = PickSelectedItem;
            PickSelectedItem = null;
            ItemSelected();
        }
        private void MultiItemSelected()
        {

            // Picking the null-code entry clears every flag and submits at once, so ItemChosen
            // receives an empty SelectedItems list.
            if (SelectedItem.Code == null)
            {
                _allItems.ForEach(x => { x.Selected = false; });
                ItemsSelected();
                return;
            }

            // Example: with MaximumMultiSelect 5 and five items selected, tapping a sixth
            // unselected item only shows an alert, while tapping one of the five still unselects
            // it.
            if (_allItems.Count(qr => qr.Selected) >= MaximumMultiSelect && !SelectedItem.Selected)
            {
                SelectedItem = null;
                PopupHelper.AlertAsync(ExpressionErrorConstants.TooManyItemsSelected);
                return;
            }
            SelectedItem.Selected = !SelectedItem.Selected;
            SelectedItem = null;
            // Reapplies the current SearchText; the SelectedItems list built next is sorted by
            // Description.
            UpdateFilterList();
            //Get selected items
            SelectedItems = new ObservableCollection<PickerItem>(_allItems.Where(qr => qr.Selected).OrderBy(s => s.Description));

            SelectedItem = null;
        }

        private void SingleItemSelected()
        {
            // Clearing the previous flag first keeps at most one item selected in single-select
            // mode.
            var oldSelectedItem = _allItems.FirstOrDefault(x => x.Selected);
            if (oldSelectedItem != null) { oldSelectedItem.Selected = false; };
            SelectedItem.Selected = true;
            // hasChanged compares references, so picking the item that was already selected
            // reports false; selectedItems is the list as last built, not updated here.
            var itemChosenEventArgs =
                new ItemChosenEventArgs(hasChanged: oldSelectedItem != SelectedItem, item: SelectedItem,
                    selectedItems: SelectedItems);
            ItemChosen?.Invoke(this, itemChosenEventArgs);
            SelectedItem = null;
        }

        private void ItemsSelected()
        {
            // Built from the flags in list order, without the Description sort used in
            // MultiItemSelected.
            SelectedItems = new ObservableCollection<PickerItem>(_allItems.Where(x => x.Selected).ToList());

            // The constructor attaches NavigateBack only in single-select mode, so multi-select
            // mode gets it here, at submit time.
            ItemChosen += NavigateBack;

            var itemChosenEventArgs =
                new ItemChosenEventArgs(hasChanged: true, item: SelectedItem, selectedItems: SelectedItems);
            ItemChosen?.Invoke(this, itemChosenEventArgs);
        }
        private void UpdateFilterList()
        {
            // Keeps items whose Description contains SearchText, ignoring case; a null or empty
            // SearchText keeps all. The null-code entry sorts first because true orders before
            // false when descending, then by Description. Example: "ar" over Cardiology and
            // Neurology keeps only Cardiology.
            var q = _allItems.Where(x => SearchText == null || x.Description.Contains(SearchText, StringComparison.OrdinalIgnoreCase))
                .OrderByDescending(x => x.Code == null)
                .ThenBy(x => x.Description);

            FilteredItems = new ObservableCollection<PickerItem>(q);

            // Lets the view show an empty-results state when nothing matches.
            HasResults = FilteredItems.Count != 0;
        }
    }
}
