/*
 * Provides a tappable view that shows a text label and a notification-count badge, with its values
 * exposed as bindable properties so a page can bind to them. The constructor ties the inner label
 * to Text and attaches a tap handler to the whole view. A tap raises Clicked first and then runs
 * ClickCommand with ClickCommandParameter. OnPropertyChanged reacts to changes in Text and
 * NoNotifications: it upper-cases the text on Android and shows or hides the badge.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.GALLALIA.CustomControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotificationButtonControl : ContentView
    {
        public static readonly BindableProperty TextProperty = BindableProperty
            .Create("Text", typeof(string), typeof(NotificationButtonControl),null, BindingMode.TwoWay);

        public static readonly BindableProperty NoNotificationsProperty = BindableProperty
            .Create("NoNotifications", typeof(int), typeof(NotificationButtonControl), 0, BindingMode.TwoWay);

        public static readonly BindableProperty ControlButtonProperty = BindableProperty
            .Create("ControlButton", typeof(string), typeof(NotificationButtonControl), null, BindingMode.TwoWay);

        public static readonly BindableProperty ClickCommandProperty = BindableProperty
            .Create("ClickCommand", typeof(ICommand), typeof(NotificationButtonControl), null, BindingMode.TwoWay);

        public static readonly BindableProperty ClickCommandParameterProperty = BindableProperty
            .Create("ClickCommandParameter", typeof(object), typeof(NotificationButtonControl), null, BindingMode.TwoWay);

        public NotificationButtonControl()
        {
            InitializeComponent();

            // Binding with this view as the source keeps the label in step with Text, including
            // the upper-cased value that OnPropertyChanged writes back on Android.
            ControlLabel.SetBinding(Xamarin.Forms.Label.TextProperty, new Binding("Text", source: this));

            GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(() =>
                {
                    // Clicked fires on every tap, before the command check, whether or not a
                    // command is set or can run.
                    Clicked?.Invoke(this, EventArgs.Empty);
                    if (ClickCommand == null)
                        return;
                    // The command runs only when CanExecute accepts the current parameter;
                    // otherwise the tap only raises Clicked.
                    if (ClickCommand.CanExecute(ClickCommandParameter))
                        ClickCommand.Execute(ClickCommandParameter);
                })
            });
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public int NoNotifications
        {
            get => (int)GetValue(NoNotificationsProperty);
            set => SetValue(NoNotificationsProperty, value);
        }

        public string ControlButton
        {
            get => (string)GetValue(ControlButtonProperty);
            set => SetValue(ControlButtonProperty, value);
        }

        public ICommand ClickCommand
        {
            get => (ICommand)GetValue(ClickCommandProperty);
            set => SetValue(ClickCommandProperty, value);
        }

        public event EventHandler Clicked;

        public object ClickCommandParameter
        {
            get => GetValue(ClickCommandParameterProperty);
            set => SetValue(ClickCommandParameterProperty, value);
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == TextProperty.PropertyName && Device.RuntimePlatform == Device.Android)
                Text = Text?.ToUpper();

            if (propertyName == NoNotificationsProperty.PropertyName)
            {
                // A count of 3 shows the circle with "3"; zero or any negative count hides it.
                // Hiding leaves the last count text in the label.
                if (NoNotifications > 0)
                {
                    NotificationCircle.IsVisible = true;
                    NotificationLabel.Text = NoNotifications.ToString();
                }
                else
                {
                    NotificationCircle.IsVisible = false;
                }
            }
        }
    }
}
