using Android.Views;
using Android.Widget;

namespace CalveTix.Droid.Effects
{
    public class OnDrawableTouchListener : Java.Lang.Object, View.IOnTouchListener
    {
        public bool OnTouch(View view, MotionEvent motionEvent)
        {
            if (view is not EditText editText || motionEvent == null)
                return false;

            if (motionEvent.Action == MotionEventActions.Up)
            {
                // Index 2 is the right drawable. Null when no icon is set, and RawX compared with
                // null is false, so the touch passes through.
                float? clearButtonStart = editText.Right - editText.GetCompoundDrawables()[2]?.Bounds?.Width();

                // RawX is a screen coordinate while Right is relative to the parent, so this
                // matches only when the parent starts at the screen's left edge.
                if (motionEvent.RawX >= clearButtonStart)
                {
                    editText.Text = string.Empty;
                    return true;
                }
            }
            return false;
        }
    }
}
