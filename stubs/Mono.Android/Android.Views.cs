// Stands in for Android.Views, Android.Views.InputMethods and Android.Widget of Mono.Android.
using System;
using Android.Graphics.Drawables;
using Android.OS;

namespace Android.Views
{
	[Flags]
	public enum WindowManagerFlags
	{
		Secure = 0x2000,
	}

	public class Window : Java.Lang.Object
	{
		public WindowManagerFlags Flags { get; private set; }

		public Graphics.Color StatusBarColor { get; private set; }

		public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) => Flags = (Flags & ~mask) | (flags & mask);

		public void SetStatusBarColor(Graphics.Color color) => StatusBarColor = color;
	}

	public interface IMenu
	{
	}

	public class SearchEvent : Java.Lang.Object
	{
	}

	public enum MotionEventActions
	{
		Down = 0,
		Up = 1,
	}

	public class MotionEvent : Java.Lang.Object
	{
		readonly float x;

		public MotionEvent(MotionEventActions action, float x)
		{
			Action = action;
			this.x = x;
		}

		public MotionEventActions Action { get; }

		public float GetX() => x;
	}

	public class View : Java.Lang.Object
	{
		public interface IOnTouchListener
		{
			bool OnTouch(View v, MotionEvent e);
		}

		public IBinder WindowToken { get; set; }

		public int Width { get; set; }

		public Drawable Background { get; set; }

		public IOnTouchListener TouchListener { get; private set; }

		public void SetOnTouchListener(IOnTouchListener listener) => TouchListener = listener;
	}

	public class ViewGroup : View
	{
	}
}

namespace Android.Views.InputMethods
{
	[Flags]
	public enum HideSoftInputFlags
	{
		None = 0,
		ImplicitOnly = 1,
		NotAlways = 2,
	}

	public class InputMethodManager : Java.Lang.Object
	{
		// There is no soft keyboard on this host, so there is none to hide.
		public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags) => false;
	}
}

namespace Android.Widget
{
	public class TextView : Views.View
	{
		readonly Drawable[] compoundDrawables = new Drawable[4];

		public string Text { get; set; }

		public Text.InputTypes InputType { get; set; }

		/// <summary>
		/// Any nonzero id gets a blank placeholder drawable with fixed 48 by 48 bounds, whereas
		/// Android loads the resource and uses its intrinsic size.
		/// </summary>
		public void SetCompoundDrawablesRelativeWithIntrinsicBounds(int start, int top, int end, int bottom)
		{
			var ids = new[] { start, top, end, bottom };
			for (int i = 0; i < 4; i++)
				compoundDrawables[i] = ids[i] == 0 ? null : new Drawable { Bounds = new Graphics.Rect(0, 0, 48, 48) };
		}

		public Drawable[] GetCompoundDrawables() => (Drawable[])compoundDrawables.Clone();
	}

	public class EditText : TextView
	{
	}
}
