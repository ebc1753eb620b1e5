// Stands in for Android.Graphics, Android.Text, Android.Telephony, Android.Webkit and Android.Runtime of Mono.Android.
using System;
using System.Collections.Generic;

namespace Android.Graphics
{
	public struct Color
	{
		public Color(int r, int g, int b, int a)
		{
			R = (byte)r;
			G = (byte)g;
			B = (byte)b;
			A = (byte)a;
		}

		public byte R { get; }
		public byte G { get; }
		public byte B { get; }
		public byte A { get; }

		public static Color Transparent => new Color(0, 0, 0, 0);

		public int ToArgb() => (A << 24) | (R << 16) | (G << 8) | B;
	}

	public class Rect : Java.Lang.Object
	{
		public Rect(int left, int top, int right, int bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public int Left { get; }
		public int Top { get; }
		public int Right { get; }
		public int Bottom { get; }

		public int Width() => Right - Left;
	}
}

namespace Android.Graphics.Drawables
{
	public class Drawable : Java.Lang.Object
	{
		public Rect Bounds { get; set; }
	}

	public class ColorDrawable : Drawable
	{
		public ColorDrawable(Color color)
		{
			Color = color;
		}

		public Color Color { get; }
	}
}

namespace Android.Text
{
	[Flags]
	public enum InputTypes
	{
		ClassText = 0x1,
		ClassNumber = 0x2,
		NumberFlagSigned = 0x1000,
		NumberFlagDecimal = 0x2000,
	}
}

namespace Android.Telephony
{
	public enum SimState
	{
		Unknown = 0,
		Absent = 1,
		PinRequired = 2,
		PukRequired = 3,
		NetworkLocked = 4,
		Ready = 5,
	}

	public class TelephonyManager : Java.Lang.Object
	{
		/// <summary>
		/// The state of the SIM in a slot, from the setting ANDROID_SIM_STATE: one state name per
		/// slot, comma-separated (e.g. "Ready,Absent"); slots it doesn't name have no SIM.
		/// </summary>
		public SimState GetSimState(int slotIndex)
		{
			var states = (Environment.GetEnvironmentVariable("ANDROID_SIM_STATE") ?? "").Split(',');
			return slotIndex < states.Length && Enum.TryParse(states[slotIndex].Trim(), true, out SimState state) ? state : SimState.Absent;
		}
	}
}

namespace Android.Webkit
{
	/// <summary>The web views' cookie store.</summary>
	public class CookieManager : Java.Lang.Object
	{
		readonly Dictionary<string, string> cookies = new Dictionary<string, string>();

		public static CookieManager Instance { get; } = new CookieManager();

		/// <summary>
		/// This replaces everything stored under this exact URL string, whereas Android's
		/// CookieManager sets one cookie by name and keeps the other cookies for the same host and
		/// path.
		/// </summary>
		public void SetCookie(string url, string value)
		{
			lock (cookies)
				cookies[url] = value;
		}

		public void RemoveAllCookie()
		{
			lock (cookies)
				cookies.Clear();
		}
	}
}

namespace Android.Runtime
{
	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class GeneratedEnumAttribute : Attribute
	{
	}
}
