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
                // Index 2 is the right drawable. Null when no icon is set, and GetX() compared with
                // null is false, so the touch passes through.
                float? clearButtonStart = editText.Width - editText.GetCompoundDrawables()[2]?.Bounds?.Width();

                // GetX() and Width are both relative to the view itself, so the parent's
                // position on screen does not matter.
                if (motionEvent.GetX() >= clearButtonStart)
                {
                    editText.Text = string.Empty;
                    return true;
                }
            }
            return false;
        }
    }
}
