/*
 * A content view stacking an image and a label in one grid cell: ResourceId's change callback
 * loads the image from this assembly's embedded resources, while Text, TextSize, TextX and TextY
 * reach the label through bindings to the view itself.
 */
using Xamarin.Forms;

namespace CalveTix.Utility
{
    /// <summary>
    /// An icon drawn from the embedded resource ResourceId names, tinted by Colour, with optional
    /// Text laid over it at TextX/TextY. An icon missing from the assembly leaves a blank space of
    /// the requested size.
    /// </summary>
    public class SVG : ContentView
    {
        public static readonly BindableProperty ColourProperty = BindableProperty.Create(nameof(Colour), typeof(Color), typeof(SVG), Color.Default);
        public static readonly BindableProperty ResourceIdProperty = BindableProperty.Create(nameof(ResourceId), typeof(string), typeof(SVG), null, propertyChanged: OnResourceIdChanged);
        /// <summary>
        /// Null or empty text hides the label, so the icon shows alone; any other text makes it
        /// visible.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(SVG), null,
            propertyChanged: (bindable, oldValue, newValue) => ((SVG)bindable)._label.IsVisible = !string.IsNullOrEmpty((string)newValue));
        public static readonly BindableProperty TextSizeProperty = BindableProperty.Create(nameof(TextSize), typeof(float), typeof(SVG), 14f);
        public static readonly BindableProperty TextXProperty = BindableProperty.Create(nameof(TextX), typeof(float), typeof(SVG), 0f);
        public static readonly BindableProperty TextYProperty = BindableProperty.Create(nameof(TextY), typeof(float), typeof(SVG), 0f);

        private readonly Image _icon = new Image { Aspect = Aspect.AspectFit };
        /// <summary>
        /// Starts hidden to match Text's null default, since the visibility callback runs only when
        /// Text changes.
        /// </summary>
        private readonly Label _label = new Label { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center, IsVisible = false };

        public SVG()
        {
            // Each binding names this view as its source, so the label follows the view's own
            // properties and not whatever BindingContext it inherits.
            _label.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            _label.SetBinding(Label.FontSizeProperty, new Binding(nameof(TextSize), source: this));
            // TextX and TextY move the label away from the grid's centre, so 0 and 0 leave the
            // text centred over the icon.
            _label.SetBinding(TranslationXProperty, new Binding(nameof(TextX), source: this));
            _label.SetBinding(TranslationYProperty, new Binding(nameof(TextY), source: this));
            // With no rows or columns both children share one cell; the label, added second, is
            // drawn over the image.
            Content = new Grid { Children = { _icon, _label } };
        }

        public Color Colour
        {
            get => (Color)GetValue(ColourProperty);
            set => SetValue(ColourProperty, value);
        }

        public string ResourceId
        {
            get => (string)GetValue(ResourceIdProperty);
            set => SetValue(ResourceIdProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public float TextSize
        {
            get => (float)GetValue(TextSizeProperty);
            set => SetValue(TextSizeProperty, value);
        }

        public float TextX
        {
            get => (float)GetValue(TextXProperty);
            set => SetValue(TextXProperty, value);
        }

        public float TextY
        {
            get => (float)GetValue(TextYProperty);
            set => SetValue(TextYProperty, value);
        }

        private static void OnResourceIdChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var svg = (SVG)bindable;
            var resourceId = (string)newValue;
            var assembly = typeof(SVG).Assembly;

            // A null id, or a name the manifest lacks, sets no source and leaves the icon blank;
            // otherwise the lambda opens the stream when the image loads.
            svg._icon.Source = resourceId != null && assembly.GetManifestResourceInfo(resourceId) != null
                ? ImageSource.FromStream(() => assembly.GetManifestResourceStream(resourceId))
                : null;
        }
    }
}
