/*
 * Fades Xamarin.Forms views in or out, using one shared two-second spring-out easing.
 * IsVisibleAnimate has the shape of a PropertyChanged handler and acts only when IsVisible
 * changes. FadeInOutContentView fades a ContentView when asked.
 */
using System.ComponentModel;
using Xamarin.Forms;

namespace CalveTix.GALLALIA.Helpers
{
    class AnimationHelper
    {
        const int AnimationDuration = 2000;
        static readonly Easing AnimationEasing = Easing.SpringOut;

        public static void IsVisibleAnimate(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "IsVisible") return;
            // Dispatch matches the exact runtime type name. A subclass of these controls has a
            // different Name, so it falls through with no animation, as does any other type.
            switch (sender.GetType().Name)
            {
                case "Label":
                    var label = (Label)sender;
                    label.FadeTo(label.IsVisible ? 1 : 0, AnimationDuration, AnimationEasing);
                    break;
                case "StackLayout":
                    var stackLayout = (StackLayout)sender;
                    stackLayout.FadeTo(stackLayout.IsVisible ? 1 : 0, AnimationDuration, AnimationEasing);
                    break;
                case "ActivityIndicator":
                    var activityIndicator = (ActivityIndicator)sender;
                    activityIndicator.FadeTo(activityIndicator.IsVisible ? 1 : 0, AnimationDuration, AnimationEasing);
                    break;
                case "Button":
                    var button = (Button)sender;
                    button.FadeTo(button.IsVisible ? 1 : 0, AnimationDuration, AnimationEasing);
                    break;
            }
        }

        public static void FadeInOutContentView(ContentView sender, bool fadeIn)
        {
            sender.FadeTo(fadeIn ? 1 : 0, AnimationDuration, AnimationEasing);
        }
    }
}
