/*
 * A tappable navigation item whose text, icon resource and notification count are bindable
 * properties, copied onto named child elements as they change. A tap runs Command with a null
 * parameter when CanExecute allows it. Highlight and Shadow switch its colours and label weight
 * between the selected and resting looks through dynamic resources.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.GALLALIA.CustomControls
{
    /// <summary>
    /// One item of the shell's navigation bars: an icon over a label, tapped to run Command.
    /// The shell highlights the item of the page shown and shadows the others.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NavBarCell : ContentView
    {
        public static readonly BindableProperty TextProperty = BindableProperty
            .Create("Text", typeof(string), typeof(NavBarCell), null);

        public static readonly BindableProperty ResourceIdProperty = BindableProperty
            .Create("ResourceId", typeof(string), typeof(NavBarCell), null);

        public static readonly BindableProperty CommandProperty = BindableProperty
            .Create("Command", typeof(ICommand), typeof(NavBarCell), null);

        /// <summary>
        /// Count of pending notifications; a value above zero shows the badge.
        /// </summary>
        public static readonly BindableProperty NoNotificationsProperty = BindableProperty
            .Create("NoNotifications", typeof(int), typeof(NavBarCell), 0);

        public NavBarCell()
        {
            InitializeComponent();

            // Command is read at tap time, so a binding set after construction still takes effect;
            // a null Command makes the tap do nothing.
            GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(() =>
                {
                    if (Command != null && Command.CanExecute(null))
                        Command.Execute(null);
                })
            });

            // Every cell starts in resting colours until the shell highlights one.
            Shadow();
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public string ResourceId
        {
            get => (string)GetValue(ResourceIdProperty);
            set => SetValue(ResourceIdProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public int NoNotifications
        {
            get => (int)GetValue(NoNotificationsProperty);
            set => SetValue(NoNotificationsProperty, value);
        }

        /// <summary>
        /// Marks this item as the one whose page is shown.
        /// </summary>
        public void Highlight()
        {
            SetColour("DorleVioBlue");
            CellLabel.FontAttributes = FontAttributes.Bold;
        }

        /// <summary>
        /// Returns this item to its resting colours.
        /// </summary>
        public void Shadow()
        {
            SetColour("GALLALIADarkGrey");
            CellLabel.FontAttributes = FontAttributes.None;
        }

        private void SetColour(string key)
        {
            // Dynamic resources keep following the key, so a later change to the resource
            // dictionary recolours the cell without another call.
            CellIcon.SetDynamicResource(Utility.SVG.ColourProperty, key);
            CellLabel.SetDynamicResource(Label.TextColorProperty, key);
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Each property change is copied onto its child view; a value still at its default
            // never raises this, so it is not copied.
            if (propertyName == TextProperty.PropertyName)
                CellLabel.Text = Text;

            if (propertyName == ResourceIdProperty.PropertyName)
                CellIcon.ResourceId = ResourceId;

            if (propertyName == NoNotificationsProperty.PropertyName)
            {
                // For example, 3 shows the badge reading 3, while 0 hides it; the label text is
                // still set to 0 behind the hidden circle.
                NotificationCircle.IsVisible = NoNotifications > 0;
                NotificationLabel.Text = NoNotifications.ToString();
            }
        }
    }
}
