using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace CalveTix.GALLALIA.Extensions
{
    public static class ViewExtensions
    {
        /// <summary>
        /// Animates from one colour to another, handing each step's colour to the callback.
        /// Completes with true when the animation was cancelled.
        /// </summary>
        public static Task<bool> ColorTo(this VisualElement self, Color fromColor, Color toColor, Action<Color> callback, uint length = 250, Easing easing = null)
        {
            Color Transform(double t) =>
                Color.FromRgba(fromColor.R + t * (toColor.R - fromColor.R),
                    fromColor.G + t * (toColor.G - fromColor.G),
                    fromColor.B + t * (toColor.B - fromColor.B),
                    fromColor.A + t * (toColor.A - fromColor.A));

            var taskCompletionSource = new TaskCompletionSource<bool>();
            self.Animate(nameof(ColorTo), Transform, callback, 16, length, easing ?? Easing.Linear,
                (c, cancelled) => taskCompletionSource.SetResult(cancelled));
            return taskCompletionSource.Task;
        }
    }
}
