/*
 * Small helpers: a delayed fire-and-forget callback, and rounding of a page timer value.
 */
using System;
using System.Threading.Tasks;

namespace CalveTix.GALLALIA.Helpers
{
    public static class AsyncHelper
    {
        public static async void DelayedExecution(Action delayedMethod, int milliseconds)
        {
            await Task.Delay(milliseconds);
            delayedMethod();
        }
        
        public static double ConvertPageTimer(double timer)
        {
            // Rounds to two decimals, so 3.14159 becomes 3.14.
            return Math.Round(timer,2);
        }
    }
}
