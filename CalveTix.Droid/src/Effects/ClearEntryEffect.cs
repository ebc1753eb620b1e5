/*
 * Shows a clear icon at the end of an Android text field while it holds non-blank text, and
 * removes it otherwise. The check runs on attach and again on each Text change. Taps on the icon
 * are handled by OnDrawableTouchListener.
 */
using System;
using System.ComponentModel;
using Android.Views;
using Android.Widget;
using CalveTix.GALLALIA.Helpers;
using Xamarin.Forms.Platform.Android;

namespace CalveTix.Droid.Effects
{
    public class ClearEntryEffect : PlatformEffect
    {
        protected override void OnAttached() => ConfigureControl();

        protected override void OnDetached()
        {
        }

        private void ConfigureControl()
        {
            if (Control is not EditText editText)
                return;

            // Whitespace-only text counts as empty, so "   " shows no icon.
            if (!string.IsNullOrWhiteSpace(editText.Text))
            {
                editText.SetCompoundDrawablesRelativeWithIntrinsicBounds(0, 0, Resource.Drawable.clear_entry_icon, 0);
                editText.SetOnTouchListener(new OnDrawableTouchListener());
            }
            else
                editText.SetCompoundDrawablesRelativeWithIntrinsicBounds(0, 0, 0, 0);
        }

        protected override void OnElementPropertyChanged(PropertyChangedEventArgs args)
        {
            // Returning before the base call means non-EditText controls skip base handling
            // entirely.
            if (Control is not EditText)
                return;
            base.OnElementPropertyChanged(args);

            try
            {
                // Other property changes leave the icon as it is.
                if (args.PropertyName == "Text")
                    ConfigureControl();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
            }
        }
    }
}
