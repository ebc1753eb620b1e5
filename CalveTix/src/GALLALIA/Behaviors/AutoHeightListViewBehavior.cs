/*
 * Keeps an SfListView's HeightRequest equal to the height of its rows, so the list shows every row
 * without scrolling inside itself. The height is recomputed when the list loads and each time an
 * item appears or disappears. The row height comes from the list's internal visual container, read
 * by reflection, plus RowPadding for each item. The handlers are attached to the list passed to
 * OnAttachedTo and removed from that same stored list on detach.
 */
using System.Linq;

using Syncfusion.ListView.XForms;
using System.Reflection;
using Syncfusion.ListView.XForms.Control.Helpers;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using CalveTix.Models;

namespace CalveTix.GALLALIA.Behaviors
{
	public class AutoHeightListViewBehavior : Behavior<SfListView>
	{
        private SfListView listView;

        public int RowPadding { get; set; }

		protected override void OnAttachedTo(SfListView bindable)
		{
			listView = bindable;
			listView.Loaded += OnLoaded;
			listView.ItemAppearing += OnItemAppearing;
			listView.ItemDisappearing += OnItemDisappearing;

			base.OnAttachedTo(bindable);
		}

		private void OnLoaded(object sender, ListViewLoadedEventArgs itemAppearingEventArgs)
		{
			SetListHeight();
		}

		private void OnItemAppearing(object sender, ItemAppearingEventArgs itemAppearingEventArgs)
		{
			SetListHeight();
		}

		private void OnItemDisappearing(object sender, ItemDisappearingEventArgs itemAppearingEventArgs)
		{
			SetListHeight();
		}

		private void SetListHeight()
		{
			var visualContainer = SfListViewHelper.GetVisualContainer(listView);

			// TotalExtent is looked up by name through reflection. A missing container or property
			// yields null, and then the method returns without changing the height.
			var totalExtent = visualContainer?.GetType().GetRuntimeProperties()?.FirstOrDefault(x => x.Name == "TotalExtent")?.GetValue(visualContainer);
            
            if (totalExtent == null)
                return;

            var totalHeight = (double)totalExtent;
                        
            // An empty or collapsed list is given a height of 1 rather than 0 and gets no padding.
            if(totalHeight < 1)
            {
                listView.HeightRequest = 1;
                return;
            }

            var itemsSource = listView.ItemsSource as Collection<PickerItem>;

            // Padding is added only when ItemsSource is a Collection<PickerItem>. Any other source
            // adds nothing. For example, an extent of 120 with 3 items and RowPadding 5 gives 120
            // + 3 * 5 = 135.
            listView.HeightRequest = totalHeight + (itemsSource?.Count ?? 0) * RowPadding;
		}

		protected override void OnDetachingFrom(SfListView bindable)
		{
			listView.Loaded -= OnLoaded;
			listView.ItemAppearing -= OnItemAppearing;
			listView.ItemDisappearing -= OnItemDisappearing;

			base.OnDetachingFrom(bindable);
		}
	}
}
