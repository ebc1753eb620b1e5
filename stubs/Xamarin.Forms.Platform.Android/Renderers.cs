// Stands in for the renderer and effect base types of Xamarin.Forms.Platform.Android.
using System;
using Android.Views;
using Android.Widget;

namespace Xamarin.Forms
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportRendererAttribute : HandlerAttribute
	{
		public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
		{
		}
	}
}

namespace Xamarin.Forms.Platform.Android
{
	public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
	{
		public ElementChangedEventArgs(TElement oldElement, TElement newElement)
		{
			OldElement = oldElement;
			NewElement = newElement;
		}

		public TElement OldElement { get; }
		public TElement NewElement { get; }
	}

	public abstract class ViewRenderer<TView, TNativeView> : ViewGroup where TView : View where TNativeView : global::Android.Views.View
	{
		public TView Element { get; private set; }

		public TNativeView Control { get; private set; }

		/// <summary>
		/// Only stored; Xamarin.Forms also adds it as a child.
		/// </summary>
		protected void SetNativeControl(TNativeView control) => Control = control;

		public void SetElement(TView element)
		{
			var old = Element;
			Element = element;
			OnElementChanged(new ElementChangedEventArgs<TView>(old, element));
		}

		protected virtual void OnElementChanged(ElementChangedEventArgs<TView> e)
		{
		}
	}

	public class FormsEditText : EditText
	{
	}

	public class EntryRenderer : ViewRenderer<Entry, FormsEditText>
	{
		protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
		{
			if (e.NewElement != null && Control == null)
				SetNativeControl(new FormsEditText());
			// Copied once; Xamarin.Forms also follows later Text changes.
			if (Control != null && e.NewElement != null)
				Control.Text = e.NewElement.Text;
			base.OnElementChanged(e);
		}
	}

	public abstract class PlatformEffect : PlatformEffect<ViewGroup, global::Android.Views.View>
	{
	}

	public static class ColorExtensions
	{
		public static global::Android.Graphics.Color ToAndroid(this Color self)
		{
			return new global::Android.Graphics.Color((int)(self.R * 255), (int)(self.G * 255), (int)(self.B * 255), (int)(self.A * 255));
		}
	}
}
