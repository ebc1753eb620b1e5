/*
 * Configuration for a generic item chooser: the list of items to show, the item selected now, a
 * title, and a handler to call when a key is chosen.
 */
using System;
using MvvmHelpers;
using CalveTix.GALLALIA.EventArguments;

namespace CalveTix.Models
{
    public class ChooseItemConfig<T>
    {
        /// <summary>
        /// A public delegate field rather than an event, so any holder can replace or invoke it
        /// directly.
        /// </summary>
        public EventHandler<KeyChosenEventArgs> KeyChosenEvent;
        public ObservableRangeCollection<T> ListOfItems { get; set; }
        public T SelectedItem { get; set; }
        public string Title { get; set; }
    }
}
