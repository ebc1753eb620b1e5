/*
 * A generic base behavior that records the object it is attached to as AssociatedObject. It copies
 * that object's BindingContext onto itself and keeps it in step, so bindings set on the behavior
 * resolve against the same context. AssociatedObject is null after detaching.
 */
using System;
using Xamarin.Forms;

namespace CalveTix.GALLALIA.Behaviors
{
	public class BehaviorBase<T> : Behavior<T> where T : BindableObject
	{
		public T AssociatedObject { get; private set; }

		protected override void OnAttachedTo(T bindable)
		{
			base.OnAttachedTo(bindable);
			this.AssociatedObject = bindable;

			// A null context at attach time is not copied. Later contexts arrive through the
			// BindingContextChanged handler.
			if (bindable.BindingContext != null)
			{
				this.BindingContext = bindable.BindingContext;
			}

			bindable.BindingContextChanged += OnBindingContextChanged;
		}

		protected override void OnDetachingFrom(T bindable)
		{
			base.OnDetachingFrom(bindable);
			bindable.BindingContextChanged -= OnBindingContextChanged;
			this.AssociatedObject = null;
		}

		void OnBindingContextChanged(object sender, EventArgs e)
		{
			OnBindingContextChanged();
		}

		/// <summary>
		/// Uses AssociatedObject, so it relies on the behavior still being attached when the event
		/// fires.
		/// </summary>
		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();
			this.BindingContext = AssociatedObject.BindingContext;
		}
	}
}
