/*
 * When the Entry's text length reaches exactly MaxSubmitLimit, the behavior removes focus, hides
 * the keyboard and raises the Entry's Completed event. A change that only adds or removes spaces
 * does not fire it again.
 */
using System;
using Xamarin.Forms;

namespace CalveTix.GALLALIA.Behaviors
{
	public class SubmitOnMaxCharLimit : Behavior<Entry>
	{
		public static readonly BindableProperty SubmitOnEntryMaxLimit = BindableProperty.Create("MaxSubmitLimit", typeof(int), typeof(EventToCommandBehavior), null, BindingMode.TwoWay);

		public int MaxSubmitLimit
		{
			get => (int)GetValue(SubmitOnEntryMaxLimit);
			set => SetValue(SubmitOnEntryMaxLimit, value);
		}

		private string previousText = "";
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
			if (!(sender is Entry entry))
				return;

			if (previousText is null || entry.Text is null)
				return;

			var previousTextWithoutSpaces = this.previousText.Replace(" ", string.Empty);
			var currentTextWithoutSpaces = entry.Text.Replace(" ", string.Empty);

			// The length check counts spaces, but the change check ignores them. With a limit of
			// 12, "123 456 7890" fires. Reaching "1234567890" again with different spacing does
			// not fire.
			if (entry.Text != null && entry.Text.Length == MaxSubmitLimit && previousTextWithoutSpaces != currentTextWithoutSpaces)
			{
				entry.Unfocus();
                App.OSHelper.HideKeyboard();
                entry.SendCompleted();
			}

            // Updated on every change, not only on submit, so the next comparison is always
            // against the latest text.
            previousText = entry.Text;
		}
	}
}
