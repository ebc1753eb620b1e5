/*
 * Binds a view event, chosen by name at run time, to an ICommand. Attaching hooks a handler onto
 * the view through reflection, and detaching removes it. Changing EventName while attached swaps
 * the handler. When the event fires, OnEvent picks the parameter and runs the command only if
 * CanExecute allows it.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Windows.Input;
using Xamarin.Forms;

namespace CalveTix.GALLALIA.Behaviors
{
	/// <summary>
	/// Runs Command when the attached view raises the event named by EventName. The command gets
	/// the event args through Converter when one is set, otherwise CommandParameter.
	/// </summary>
	public class EventToCommandBehavior : BehaviorBase<View>
	{
		public static readonly BindableProperty EventNameProperty = BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior), null, propertyChanged: OnEventNameChanged);
		public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior), null);
		public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(EventToCommandBehavior), null);
		public static readonly BindableProperty ConverterProperty = BindableProperty.Create(nameof(Converter), typeof(IValueConverter), typeof(EventToCommandBehavior), null);

		/// <summary>
		/// The delegate added to the event, kept so the same instance can be removed later; null
		/// means nothing is registered.
		/// </summary>
		private Delegate _eventHandler;
		private EventInfo _eventInfo;

		public string EventName
		{
			get => (string)GetValue(EventNameProperty);
			set => SetValue(EventNameProperty, value);
		}

		public ICommand Command
		{
			get => (ICommand)GetValue(CommandProperty);
			set => SetValue(CommandProperty, value);
		}

		public object CommandParameter
		{
			get => GetValue(CommandParameterProperty);
			set => SetValue(CommandParameterProperty, value);
		}

		public IValueConverter Converter
		{
			get => (IValueConverter)GetValue(ConverterProperty);
			set => SetValue(ConverterProperty, value);
		}

		protected override void OnAttachedTo(View bindable)
		{
			base.OnAttachedTo(bindable);
			// RegisterEvent does nothing while AssociatedObject is null, so it runs after the base
			// call; an EventName set before attaching is picked up here.
			RegisterEvent(EventName);
		}

		protected override void OnDetachingFrom(View bindable)
		{
			DeregisterEvent();
			base.OnDetachingFrom(bindable);
		}

		private void RegisterEvent(string name)
		{
			if (string.IsNullOrWhiteSpace(name) || AssociatedObject == null)
				return;

			// An unknown name throws rather than binding nothing, so a misspelt event name fails
			// at attach time.
			_eventInfo = AssociatedObject.GetType().GetRuntimeEvent(name)
				?? throw new ArgumentException($"EventToCommandBehavior: can't register the '{name}' event.");
			// OnEvent takes two object parameters, which lets one method be bound to the event's
			// own delegate type.
			_eventHandler = typeof(EventToCommandBehavior).GetTypeInfo().GetDeclaredMethod(nameof(OnEvent))
				.CreateDelegate(_eventInfo.EventHandlerType, this);
			_eventInfo.AddEventHandler(AssociatedObject, _eventHandler);
		}

		private void DeregisterEvent()
		{
			if (_eventHandler == null || AssociatedObject == null)
				return;

			_eventInfo.RemoveEventHandler(AssociatedObject, _eventHandler);
			// Clearing both fields makes a second call return early and lets RegisterEvent start
			// fresh.
			_eventHandler = null;
			_eventInfo = null;
		}

		private void OnEvent(object sender, object eventArgs)
		{
			if (Command == null)
				return;

			// With a Converter set, CommandParameter is ignored and the converter gets a null
			// parameter.
			var parameter = Converter != null
				? Converter.Convert(eventArgs, typeof(object), null, CultureInfo.CurrentUICulture)
				: CommandParameter;

			if (Command.CanExecute(parameter))
				Command.Execute(parameter);
		}

		private static void OnEventNameChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var behavior = (EventToCommandBehavior)bindable;
			// The old handler is removed first so at most one event stays hooked; before
			// attaching, both calls return early.
			behavior.DeregisterEvent();
			behavior.RegisterEvent((string)newValue);
		}
	}
}
