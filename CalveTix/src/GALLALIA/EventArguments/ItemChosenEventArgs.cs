using System;
using System.Collections.ObjectModel;
using CalveTix.Models;

namespace CalveTix.GALLALIA.EventArguments
{
    /// <summary>
    /// Raised by the picker: the item picked, all items selected, and whether the choice changed.
    /// </summary>
    public class ItemChosenEventArgs : EventArgs
    {
        public ItemChosenEventArgs(bool hasChanged, PickerItem item, ObservableCollection<PickerItem> selectedItems)
        {
            ItemChanged = hasChanged;
            SelectedItem = item;
            SelectedItems = selectedItems;
        }

        public bool ItemChanged { get; }

        public PickerItem SelectedItem { get; }

        public ObservableCollection<PickerItem> SelectedItems { get; }
    }
}
