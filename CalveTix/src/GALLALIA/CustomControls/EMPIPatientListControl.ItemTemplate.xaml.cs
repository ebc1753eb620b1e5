/*
 * Builds, in code, the row template for a patient list. Each row is a ViewCell whose view is a
 * styled Frame, and inside it a grid stacks a "DECEASED" banner under a grid of patient details,
 * all bound to properties of the row's binding context. A context-menu item on each row sends the
 * row item to a command taken from this control's own BindingContext. Colours and the frame style
 * are dynamic resources looked up by key. Converters are fetched through FindConverter each time
 * the template builds a cell.
 */
using CalveTix.Utility;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace CalveTix.GALLALIA.CustomControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EMPIPatientListControl : StackLayout
    {
        public EMPIPatientListControl()
        {
            // Loads the XAML half of this partial class, so any resources it declares exist before
            // FindConverter searches this control's Resources.
            InitializeComponent();
        }

        /// <summary>
        /// Each call returns a new DataTemplate. Its factory lambda runs once for every cell the
        /// list creates, so each row gets its own tree of views and name scope, and the converter
        /// lookups happen then, not when this method is called.
        /// </summary>
        public DataTemplate LoadDataTemplate()
        {
            DataTemplate dt = new DataTemplate (() => {
                var PatientViewCell = new ViewCell ();
                var IsDeceased = new Grid ();
                var nameScope = new NameScope ();
                // Gives every cell its own name scope and registers that cell's banner grid as
                // "IsDeceased" in it, so a lookup of that name inside one row resolves to that
                // row's grid.
                NameScope.SetNameScope (PatientViewCell, nameScope);
                ((INameScope)nameScope).RegisterName ("IsDeceased", IsDeceased);
                // StyleId is set to the registered name only if nothing has set it already.
                if (IsDeceased.StyleId == null)
                    IsDeceased.StyleId = "IsDeceased";
                var AddOrRemoveWatchlist = new MenuItem ();
                AddOrRemoveWatchlist.SetBinding (MenuItem.TextProperty, "AddOrRemoveWatchlist");
                // The destructive flag follows IsOnWatchList, so the same menu item is marked
                // destructive only while the row's patient is on the watch list.
                AddOrRemoveWatchlist.SetBinding (MenuItem.IsDestructiveProperty, "IsOnWatchList");
                // Text, flag and parameter resolve against the row item, but this binding uses
                // source: this, so its path is read from the control's BindingContext instead. The
                // "." parameter then hands the whole row item to that command.
                AddOrRemoveWatchlist.SetBinding (MenuItem.CommandProperty, new Binding ("BindingContext.AddRemoveWatchlistCommand", source: this));
                AddOrRemoveWatchlist.SetBinding (MenuItem.CommandParameterProperty, ".");
                PatientViewCell.ContextActions.Add (AddOrRemoveWatchlist);
                var FrameTileEffect = new Frame ();
                // SetDynamicResource keeps following the key, so replacing the "FrameTileEffect"
                // style, or a colour key below, in resources at runtime also restyles cells that
                // already exist.
                FrameTileEffect.SetDynamicResource (VisualElement.StyleProperty, "FrameTileEffect");
                IsDeceased.Padding = new Thickness (5, 0, 5, 0);
                IsDeceased.SetBinding (VisualElement.IsVisibleProperty, "IsDeceased");
                IsDeceased.Margin = new Thickness (0, 0, -1, -1);
                Grid.SetColumn (IsDeceased, 0);
                Grid.SetRow (IsDeceased, 0);
                AbsoluteLayout.SetLayoutFlags (IsDeceased, AbsoluteLayoutFlags.All);
                AbsoluteLayout.SetLayoutBounds (IsDeceased, new Rectangle (0, 0, 1, 1));
                IsDeceased.HorizontalOptions = LayoutOptions.FillAndExpand;
                var IsDeceasedLabel = new Label ();
                IsDeceasedLabel.Text = "DECEASED";
                IsDeceasedLabel.SetDynamicResource (Label.TextColorProperty, "GALLALIABlack");
                IsDeceasedLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
                IsDeceasedLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
                IsDeceasedLabel.HorizontalTextAlignment = TextAlignment.Center;
                // Named sizes are resolved per platform for a Label, so the banner text size
                // differs by device rather than being a fixed number.
                IsDeceasedLabel.FontSize = Device.GetNamedSize (NamedSize.Title, typeof (Label));
                IsDeceased.Children.Add (IsDeceasedLabel);
                var detailsGrid = new Grid ();
                detailsGrid.RowSpacing = 1;
                detailsGrid.Padding = new Thickness (15, 0, 0, 15);
                detailsGrid.HorizontalOptions = LayoutOptions.FillAndExpand;
                // The background is computed from the bool IsDeceased through the converter stored
                // under "DeceasedItemConverter". If that key is in neither dictionary,
                // FindConverter gives null and the binding runs with no converter.
                detailsGrid.SetBinding (VisualElement.BackgroundColorProperty, new Binding ("IsDeceased", converter: FindConverter ("DeceasedItemConverter")));
                // Layout is two auto-width columns by three auto-height rows: row 0 holds the name
                // across both columns, row 1 the number stack in column 0 and date of birth in
                // column 1, and row 2 the local PAS badge.
                detailsGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });
                detailsGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });
                detailsGrid.RowDefinitions.Add (new RowDefinition { Height = GridLength.Auto });
                detailsGrid.RowDefinitions.Add (new RowDefinition { Height = GridLength.Auto });
                detailsGrid.RowDefinitions.Add (new RowDefinition { Height = GridLength.Auto });
                var FormattedName = new Label ();
                FormattedName.SetBinding (Label.TextProperty, "FormattedName");
                Grid.SetRow (FormattedName, 0);
                Grid.SetColumn (FormattedName, 0);
                Grid.SetColumnSpan (FormattedName, 2);
                FormattedName.SetDynamicResource (Label.TextColorProperty, "DorleVioBlue");
                FormattedName.FontSize = Device.GetNamedSize (NamedSize.Small, typeof (Label));
                FormattedName.FontAttributes = FontAttributes.Bold;
                // A long name stays on one line and is cut at the end, so the row's height does
                // not grow with the name.
                FormattedName.LineBreakMode = LineBreakMode.TailTruncation;
                FormattedName.MaxLines = 1;
                detailsGrid.Children.Add (FormattedName);
                var NotInLocalPAS = new Label ();
                NotInLocalPAS.Text = "Not In Local PAS";
                Grid.SetColumn (NotInLocalPAS, 0);
                Grid.SetRow (NotInLocalPAS, 2);
                // The red badge shows only when the row's NotInLocalPas is true. It sits alone in
                // row 2, so that auto-height row takes its height from the badge.
                NotInLocalPAS.SetBinding (VisualElement.IsVisibleProperty, "NotInLocalPas");
                NotInLocalPAS.SetDynamicResource (Label.TextColorProperty, "GALLALIAWhite");
                NotInLocalPAS.SetDynamicResource (VisualElement.BackgroundColorProperty, "GALLALIARed");
                NotInLocalPAS.FontSize = 12;
                NotInLocalPAS.FontAttributes = FontAttributes.Bold;
                NotInLocalPAS.LineBreakMode = LineBreakMode.NoWrap;
                NotInLocalPAS.VerticalOptions = LayoutOptions.CenterAndExpand;
                detailsGrid.Children.Add (NotInLocalPAS);
                var NhsNumberStackLayout = new StackLayout ();
                // The NHS stack and the hospital stack share row 1, column 0. The NHS stack binds
                // HasNhsNumber directly. The hospital stack binds the same flag through the
                // converter keyed "InverseBooleanConverter", so which one shows depends on that
                // flag and that converter.
                Grid.SetRow (NhsNumberStackLayout, 1);
                Grid.SetColumn (NhsNumberStackLayout, 0);
                NhsNumberStackLayout.SetBinding (VisualElement.IsVisibleProperty, "HasNhsNumber");
                NhsNumberStackLayout.Orientation = StackOrientation.Horizontal;
                var NhsTitle = new Label ();
                NhsTitle.Text = "NHS:";
                NhsTitle.FontSize = 12;
                NhsNumberStackLayout.Children.Add (NhsTitle);
                var FormattedNhsNumber = new Label ();
                FormattedNhsNumber.SetBinding (Label.TextProperty, "FormattedNhsNumber");
                FormattedNhsNumber.FontSize = 12;
                FormattedNhsNumber.FontAttributes = FontAttributes.Bold;
                NhsNumberStackLayout.Children.Add (FormattedNhsNumber);
                detailsGrid.Children.Add (NhsNumberStackLayout);
                var HospitalNumberStackLayout = new StackLayout ();
                Grid.SetRow (HospitalNumberStackLayout, 1);
                Grid.SetColumn (HospitalNumberStackLayout, 0);
                HospitalNumberStackLayout.SetBinding (VisualElement.IsVisibleProperty, new Binding ("HasNhsNumber", converter: FindConverter ("InverseBooleanConverter")));
                HospitalNumberStackLayout.Orientation = StackOrientation.Horizontal;
                var HospitalTitle = new Label ();
                HospitalTitle.Text = "Hospital:";
                HospitalTitle.FontSize = 12;
                HospitalNumberStackLayout.Children.Add (HospitalTitle);
                var HospitalNumber = new Label ();
                HospitalNumber.SetBinding (Label.TextProperty, "HospitalNumber");
                HospitalNumber.FontSize = 12;
                HospitalNumber.FontAttributes = FontAttributes.Bold;
                HospitalNumberStackLayout.Children.Add (HospitalNumber);
                detailsGrid.Children.Add (HospitalNumberStackLayout);
                var DobStackLayout = new StackLayout ();
                Grid.SetRow (DobStackLayout, 1);
                // Date of birth has no visibility binding and so stays in every row, beside
                // whichever number stack is shown.
                Grid.SetColumn (DobStackLayout, 1);
                DobStackLayout.Orientation = StackOrientation.Horizontal;
                var DobTitle = new Label ();
                DobTitle.Text = "DOB:";
                DobTitle.FontSize = 12;
                DobStackLayout.Children.Add (DobTitle);
                var FormattedDateOfBirth = new Label ();
                FormattedDateOfBirth.SetBinding (Label.TextProperty, "FormattedDateOfBirth");
                FormattedDateOfBirth.FontSize = 12;
                FormattedDateOfBirth.FontAttributes = FontAttributes.Bold;
                DobStackLayout.Children.Add (FormattedDateOfBirth);
                detailsGrid.Children.Add (DobStackLayout);
                var overlayGrid = new Grid ();
                // Both children sit in row 0, column 0 of overlayGrid. Children added later are drawn
                // above earlier ones, so detailsGrid covers the IsDeceased banner. Changing this order
                // changes which layer shows.
                overlayGrid.Children.Add (IsDeceased);
                overlayGrid.Children.Add (detailsGrid);
                // The overlay grid is wrapped in a StackLayout that becomes the frame's single
                // content.
                var frameContent = new StackLayout ();
                frameContent.Children.Add (overlayGrid);
                FrameTileEffect.Content = frameContent;
                // The cell's whole visible tree hangs from the frame, which the lambda returns as
                // the new cell.
                PatientViewCell.View = FrameTileEffect;
                return PatientViewCell;
            });
            return dt;
        }

        /// <summary>
        /// Searches this control's own Resources first, then the application's. It returns null
        /// when the key is in neither, or when the value found is not an IValueConverter, because
        /// the as cast yields null.
        /// </summary>
        private IValueConverter FindConverter(string key)
        {
            if (Resources.TryGetValue (key, out var value))
                return value as IValueConverter;
            // Application.Current is checked for null before its Resources are read, so the method
            // still returns null instead of throwing when no application object is set.
            if (Application.Current != null && Application.Current.Resources.TryGetValue (key, out value))
                return value as IValueConverter;
            return null;
        }
    }
}
