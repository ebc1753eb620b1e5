/*
 * Settings for a long picker list: the items, an optional "none" entry with its message,
 * multi-select, and filter values to preselect.
 */
using System.Collections.Generic;
using CalveTix.GALLALIA.EventArguments;

namespace CalveTix.Models
{
    public class LongPickerConfig
    {
        /// <summary>
        /// All members are public fields, not properties; the two bool flags default to false.
        /// </summary>
        public IEnumerable<PickerItem> Items;
        public bool IncludeNone = false;
        public string IncludeNoneMessage;
        public bool IsMultiSelect = false;
        public List<string> PreselectedFilterItems;

        /// <summary>
        /// A delegate field that the picker invokes when an item is chosen.
        /// </summary>
        public System.EventHandler<ItemChosenEventArgs> ItemChosenEvent;
    }
}
