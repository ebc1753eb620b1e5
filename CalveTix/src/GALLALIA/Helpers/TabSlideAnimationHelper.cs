/*
 * Slides two side-by-side tab panels horizontally, using a 400 ms sine ease. The first method puts
 * TabOne at its origin with TabTwo one TabOne width to the right. The second moves TabOne one
 * width left and brings TabTwo to the origin. The reset jumps back to the first layout in 1 ms
 * moves. Each call returns before its animation ends.
 */
using System;
using Xamarin.Forms;

namespace CalveTix.GALLALIA.Helpers
{
    public static class TabSlideAnimationHelper
    {
		const int animation_duration = 400;
		static readonly Easing easing = Easing.SinInOut;

        static public async void TwoTabAnimationFirst(StackLayout TabOne, StackLayout TabTwo)
        {
            // Both translations start together and share one duration, so they finish together.
            await System.Threading.Tasks.Task.WhenAll(
            TabOne.TranslateTo(0, 0, animation_duration, easing),
            TabTwo.TranslateTo(TabOne.Width, 0, animation_duration, easing));
        }

        static public async void TwoTabAnimationSecond(StackLayout TabOne, StackLayout TabTwo)
        {
            await System.Threading.Tasks.Task.WhenAll(
            TabOne.TranslateTo((0- TabOne.Width), 0, animation_duration, easing),
            TabTwo.TranslateTo(0, 0, animation_duration, easing));
        }

        static public async void TwoTabResetPosition(StackLayout TabOne, StackLayout TabTwo)
        {
            // The two 1 ms moves run one after the other, which makes the reset effectively
            // instant.
            await TabOne.TranslateTo(0, 0, 1, easing);
            await TabTwo.TranslateTo(TabOne.Width, 0, 1, easing);
        }
    }
}
