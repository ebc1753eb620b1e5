/*
 * Configures the Android native text box for NHSToolbarEntry after the base renderer creates it,
 * giving toolbar entries a transparent background and every entry a signed decimal number
 * keyboard.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using CalveTix.Droid.CustomRenderers;
using CalveTix.GALLALIA.CustomControls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(NHSToolbarEntry), typeof(NHSToolbarEntryRenderer))]
namespace CalveTix.Droid.CustomRenderers
{
    [System.Obsolete]
    public class NHSToolbarEntryRenderer : EntryRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);

            // Stops when the native control is absent or the new element is null or not an
            // NHSToolbarEntry.
            if (Control == null || !(e.NewElement is NHSToolbarEntry entry)) return;

            if (entry.Toolbar)
            {
                // Replaces the default EditText background, including its underline.
                Control.Background = new ColorDrawable(Android.Graphics.Color.Transparent);
            }

            // Applies whether or not Toolbar is set.
            Control.InputType = Android.Text.InputTypes.ClassNumber | Android.Text.InputTypes.NumberFlagDecimal | Android.Text.InputTypes.NumberFlagSigned;

        }

    }
}
