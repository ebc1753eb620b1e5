using Xamarin.Forms;

namespace CalveTix.GALLALIA.Behaviors
{
	/// <summary>
	/// Trims text longer than MaxLength and colours it red while it is shorter than MinLength. A
	/// MinLength of 0 turns colouring off.
	/// </summary>
	public class NHSNumberLengthValidatorBehaviour : Behavior<Entry>
	{
		public int MaxLength { get; set; }
		public int MinLength { get; set; }

		protected override void OnAttachedTo(Entry bindable)
		{
			base.OnAttachedTo(bindable);
			bindable.TextChanged += OnEntryTextChanged;
		}

		protected override void OnDetachingFrom(Entry bindable)
		{
			base.OnDetachingFrom(bindable);
			bindable.TextChanged -= OnEntryTextChanged;
		}

		void OnEntryTextChanged(object sender, TextChangedEventArgs e)
		{
			var myentry = (Entry)sender;

			// stop a crash
			if (myentry.Text == null)
				return;

			// we have recieved entered text longer than the max
			if (myentry.Text.Length > this.MaxLength)
			{
				// remove last character
				string removed = myentry.Text;
				// Assigning Text raises TextChanged again, so text pasted several characters too
				// long is trimmed one character per pass. With MaxLength left at 0, all text is
				// cleared.
				removed = removed.Remove(removed.Length - 1);

				// and set the text again to the new updated string
				myentry.Text = removed;
			}

			// if our entry has a length and we have set a minimum length then
			if (this.MinLength > 0)
			{
				// check if our text is the specified minimum length
				// then update the colour accordingly
				((Entry)sender).TextColor = (myentry.Text.Length < this.MinLength) ? Color.Red : Color.Black;
			}
		}
	}
}
