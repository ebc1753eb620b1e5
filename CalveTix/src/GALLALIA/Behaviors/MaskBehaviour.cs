/*
 * Formats an Entry's text as the user types, inserting the literal characters of Mask at their
 * fixed positions. It also caps the length at the mask's length. The text change handler runs in
 * two passes. The first pass rebuilds the text, records where the cursor should go, and writes the
 * new text back. That write raises TextChanged again, and the second pass places the cursor and
 * resets the state for the next edit.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;

namespace CalveTix.GALLALIA.Behaviors
{
    public class MaskBehaviour : Behavior<Entry>
    {
        /// <summary>
        /// Starts empty, so until Mask is set, positions stays unset and the handler leaves the
        /// text alone.
        /// </summary>
        private string mask = "";

        /// <summary>
        /// Setting the mask rebuilds the lookup of literal positions right away, so the mask can
        /// change while the entry is in use.
        /// </summary>
        public string Mask
        {
            get => this.mask;
            set
            {
                this.mask = value;
                this.SetPositions();
            }
        }

        /// <summary>
        /// The cursor index worked out in the first pass and applied in the second.
        /// </summary>
        private int previousCursor;

        private readonly bool incrementCursor;

        /// <summary>
        /// Maps each mask index to the literal character required there. It is null when no mask is
        /// set.
        /// </summary>
        private IDictionary<int, char> positions;

        /// <summary>
        /// True while waiting for a user edit. False between the handler's own write of entry.Text
        /// and the TextChanged event that write raises.
        /// </summary>
        private bool firstTimeRound = true;
        private string previousText = "";

        protected override void OnAttachedTo(Entry entry)
        {
            entry.TextChanged += this.OnEntryTextChanged;
            base.OnAttachedTo(entry);
        }

        protected override void OnDetachingFrom(Entry entry)
        {
            entry.TextChanged -= this.OnEntryTextChanged;
            base.OnDetachingFrom(entry);
        }

        /// <summary>
        /// Every character other than 'X' is a literal. For example, the mask "XXX-XXX" gives {3:
        /// '-'}.
        /// </summary>
        private void SetPositions()
        {
            if (string.IsNullOrEmpty(this.Mask))
            {
                this.positions = null;
                return;
            }
            Dictionary<int, char> dictionary = new Dictionary<int, char>();
            for (int i = 0; i < this.Mask.Length; i++)
            {
                if (this.Mask[i] != 'X')
                {
                    dictionary.Add(i, this.Mask[i]);
                }
            }
            this.positions = dictionary;
        }
        private void OnEntryTextChanged(object sender, TextChangedEventArgs args)
        {
            var entry = sender as Entry;

            if (entry == null)
                return;

            // Add any shown mask characters
            string text = entry.Text;

            // With no mask, or with empty or whitespace-only text, nothing is changed and
            // previousText keeps its old value.
            if (string.IsNullOrWhiteSpace(text) || this.positions == null)
                return;

            // remove added spaces
            text = text.Replace(" ", "");

            // The literals are checked in the order they were added and are inserted only where
            // the text already reaches that index. For example, with the mask "XXX-XXX", typing
            // "1234" becomes "123-4", while "123" stays unchanged.
            foreach (KeyValuePair<int, char> position in this.positions)
            {
                if (text.Length >= position.Key + 1)
                {
                    if (text.Substring(position.Key, 1) != position.Value.ToString())
                    {
                        text = text.Insert(position.Key, position.Value.ToString());
                    }
                }
            }

            // outside of the Mask so don't allow anymore characters
            if (text.Length > this.mask.Length)
            {
                // Drops the last character. Setting Text raises TextChanged again, and the
                // shortened text goes back through the handler.
                entry.Text = text.Remove(text.Length - 1);
                return;
            }

            // First pass. A deletion moves the cursor back by one, and an edit the mask changed
            // moves it forward by one.
            if (this.firstTimeRound)
            {
                if (text.Length < this.previousText.Length)
                {
                    this.previousCursor = entry.CursorPosition - 1;
                }
                else if (entry.Text != text)
                {
                    this.previousCursor = entry.CursorPosition + 1;
                }

                // The mask added nothing, so no second pass is needed and firstTimeRound stays
                // true.
                if (entry.Text == text)
                {
                    // must be all good
                    this.previousText = text;
                    return;
                }

                // The rebuilt text equals the previous text, for example when a deletion removed
                // only a literal that was then put back, so the cursor is moved back two more
                // places.
                if (text == this.previousText)
                {
                    this.previousCursor -= 2;
                }

                this.firstTimeRound = false;
                // This write re-enters the handler with firstTimeRound false, which runs the
                // cursor placement below.
                entry.Text = text;
                return;
            }

            // check for increments or decrements
            // if set position to new cursor

            if (text.Length > previousText.Length && (this.previousCursor == 4 || this.previousCursor == 8))
            {
                // incrementing
                entry.CursorPosition = this.previousCursor + 1;
            }
            else if (text.Length < previousText.Length && (this.previousCursor == 4 || this.previousCursor == 8))
            {
                // decrementing
                entry.CursorPosition = this.previousCursor - 1;
            }
            else
            {
                // Second pass. When previousCursor is 4 or 8, the cursor is shifted one further in
                // the direction the text grew or shrank. Otherwise the stored position is used as
                // it is.
                entry.CursorPosition = this.previousCursor;
            }

            this.previousText = text;
            this.firstTimeRound = true;
        }
    }
}
