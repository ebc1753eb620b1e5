/*
 * Builds, in code, the visual tree for one patient tile in a list: a swipeable card with status
 * icons, identifiers and admission details. FindStaticResource supplies the converters, and
 * LoadPatientItemTemplate assembles the views from the inside out and returns the outermost
 * SwipeView. Every binding is a relative path resolved against the patient item the tile is bound
 * to. The exception is the two swipe commands, which are read from the binding context of
 * PatientCollectionViewL. Each call creates new views and keeps no state on the control.
 */
using CalveTix.Helpers;
using CalveTix.GALLALIA.Helpers;
using CalveTix.Models;
using CalveTix.Utility;
using CalveTix.ViewModels;
using CalveTix.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.GALLALIA.CustomControls
{
    public partial class PatientCollectionViewControl : StackLayout
    {
        /// <summary>
        /// Looks in this control's own Resources first, so a key defined there wins over the
        /// application-wide entry. If neither dictionary holds the key, the application
        /// ResourceDictionary indexer throws KeyNotFoundException rather than returning null.
        /// </summary>
        private object FindStaticResource(string key)
        {
            // The Resources null check lets the lookup fall through to the application dictionary
            // when the control has no local dictionary.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }

        /// <summary>
        /// Returns a fresh, unshared view tree on every call, so each tile built from it has its
        /// own views and bindings.
        /// </summary>
        private View LoadPatientItemTemplate()
        {
            // The converter is fetched once and reused by the Add swipe item, the hospital number
            // row and the not-admitted label. The cast throws InvalidCastException if the resource
            // is not an IValueConverter.
            var inverseBooleanConverter = (IValueConverter)FindStaticResource("InverseBooleanConverter");

            // Swipe actions for adding or removing the patient from the watch list
            var removeItem = new SwipeItem { Text = "Remove", BackgroundColor = Color.Red };
            // Remove is shown when PatientIsOnWatchList is true and Add through the inverse
            // converter, so for a boolean value exactly one of the two appears.
            removeItem.SetBinding(SwipeItem.IsVisibleProperty, "PatientIsOnWatchList");
            // The command path is resolved on PatientCollectionViewL rather than on the item,
            // whose context is the patient. Both swipe items bind the same command, so that
            // command has to decide between adding and removing from the patient it receives.
            removeItem.SetBinding(MenuItem.CommandProperty, new Binding("BindingContext.AddRemoveWatchlistCommandW", source: PatientCollectionViewL));
            // The "." path passes the whole bound patient item as the command parameter.
            removeItem.SetBinding(MenuItem.CommandParameterProperty, ".");

            var addItem = new SwipeItem { Text = "Add", BackgroundColor = Color.Gray };
            addItem.SetBinding(SwipeItem.IsVisibleProperty, new Binding("PatientIsOnWatchList", converter: inverseBooleanConverter));
            addItem.SetBinding(MenuItem.CommandProperty, new Binding("BindingContext.AddRemoveWatchlistCommandW", source: PatientCollectionViewL));
            addItem.SetBinding(MenuItem.CommandParameterProperty, ".");

            // Close makes the swipe view snap shut after either item is invoked.
            var rightItems = new SwipeItems { SwipeBehaviorOnInvoked = SwipeBehaviorOnInvoked.Close };
            rightItems.Add(removeItem);
            rightItems.Add(addItem);

            var swipeView = new SwipeView { RightItems = rightItems };

            var container = new StackLayout { Padding = new Thickness(3, 3) };
            // Dynamic resources are re-read whenever the named dictionary entry is replaced, so
            // theme colours can change while the tile is on screen.
            container.SetDynamicResource(VisualElement.BackgroundColorProperty, "GALLALIAWhite");

            var frame = new Frame { HasShadow = true };
            frame.SetDynamicResource(VisualElement.StyleProperty, "FrameTileEffect");

            var tile = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.Transparent
            };

            // Deceased overlay
            var deceasedOverlay = new StackLayout
            {
                Padding = new Thickness(5),
                Margin = new Thickness(0, 0, -1, -1),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            // All flags with bounds (0, 0, 1, 1) are proportional values, meaning full width and
            // full height, and they apply only while the overlay sits in an AbsoluteLayout.
            AbsoluteLayout.SetLayoutFlags(deceasedOverlay, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(deceasedOverlay, new Rectangle(0, 0, 1, 1));
            // Because the tile is a vertical StackLayout, the overlay appears as its own row above
            // the patient data when IsDeceased is true.
            deceasedOverlay.SetBinding(VisualElement.IsVisibleProperty, "IsDeceased");

            var deceasedLabel = new Label
            {
                Text = "DECEASED",
                Opacity = 0.5,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Title, typeof(Label))
            };
            deceasedLabel.SetDynamicResource(Label.TextColorProperty, "GALLALIABlack");
            deceasedOverlay.Children.Add(deceasedLabel);
            tile.Children.Add(deceasedOverlay);

            var patientData = new StackLayout
            {
                AutomationId = "PatientData",
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(0, 5),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            // The row background follows IsDeceased through the converter, so deceased patients
            // are tinted as well as labelled.
            patientData.SetBinding(VisualElement.BackgroundColorProperty, new Binding("IsDeceased", converter: (IValueConverter)FindStaticResource("DeceasedItemConverter")));

            // Indicator column
            var indicators = new StackLayout { WidthRequest = 40 };

            var newResultLabel = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                Text = "New Result",
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label))
            };
            newResultLabel.SetBinding(VisualElement.IsVisibleProperty, "HasNotifications");
            newResultLabel.SetDynamicResource(Label.TextColorProperty, "GALLALIAGreen");
            indicators.Children.Add(newResultLabel);

            var timerDueIcon = new SVG { HeightRequest = 22, ResourceId = "CalveTix.Resources.Icons.TimerDue.svg" };
            timerDueIcon.SetDynamicResource(SVG.ColourProperty, "GALLALIAOrange");
            // Each icon's visibility comes from its own flag, so the urgent, critical and
            // watch-list icons can show together or not at all.
            timerDueIcon.SetBinding(VisualElement.IsVisibleProperty, "ToDoIsUrgent");
            indicators.Children.Add(timerDueIcon);

            var timerOverIcon = new SVG { HeightRequest = 22, ResourceId = "CalveTix.Resources.Icons.TimerOver.svg" };
            timerOverIcon.SetDynamicResource(SVG.ColourProperty, "GALLALIARed");
            timerOverIcon.SetBinding(VisualElement.IsVisibleProperty, "ToDoIsCritical");
            indicators.Children.Add(timerOverIcon);

            var watchListIcon = new SVG { HeightRequest = 22, ResourceId = "CalveTix.Resources.Icons.WatchList.svg" };
            watchListIcon.SetDynamicResource(SVG.ColourProperty, "DorleVioBlue");
            watchListIcon.SetBinding(VisualElement.IsVisibleProperty, "PatientIsOnWatchList");
            indicators.Children.Add(watchListIcon);

            patientData.Children.Add(indicators);

            // Patient details
            var details = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.Transparent
            };

            var nameLabel = new Label
            {
                AutomationId = "PatientName",
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                FontAttributes = FontAttributes.Bold,
                LineBreakMode = LineBreakMode.TailTruncation,
                MaxLines = 1
            };
            // A single line with tail truncation keeps long names from changing the tile height.
            nameLabel.SetBinding(Label.TextProperty, "FormattedName");
            nameLabel.SetDynamicResource(Label.TextColorProperty, "DorleVioBlue");
            details.Children.Add(nameLabel);

            var identifiers = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0
            };

            var nhsNumberRow = new StackLayout { Orientation = StackOrientation.Horizontal };
            // HasNhsNumber selects between this row and the hospital number row, which uses the
            // inverse converter, so only one identifier is shown.
            nhsNumberRow.SetBinding(VisualElement.IsVisibleProperty, "HasNhsNumber");
            nhsNumberRow.Children.Add(new Label { Text = "NHS:", FontSize = 12 });
            var nhsNumberLabel = new Label { FontSize = 12, FontAttributes = FontAttributes.Bold };
            nhsNumberLabel.SetBinding(Label.TextProperty, "FormattedNhsNumber");
            nhsNumberRow.Children.Add(nhsNumberLabel);
            identifiers.Children.Add(nhsNumberRow);

            var hospitalNumberRow = new StackLayout { Orientation = StackOrientation.Horizontal };
            hospitalNumberRow.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasNhsNumber", converter: inverseBooleanConverter));
            hospitalNumberRow.Children.Add(new Label { Text = "Hospital:", FontSize = 12 });
            var hospitalNumberLabel = new Label { FontSize = 12, FontAttributes = FontAttributes.Bold };
            hospitalNumberLabel.SetBinding(Label.TextProperty, "HospitalNumber");
            hospitalNumberRow.Children.Add(hospitalNumberLabel);
            identifiers.Children.Add(hospitalNumberRow);

            // This empty FillAndExpand spacer takes the leftover width and pushes the date of
            // birth row to the right edge.
            identifiers.Children.Add(new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand });

            var dateOfBirthRow = new StackLayout { Orientation = StackOrientation.Horizontal };
            dateOfBirthRow.Children.Add(new Label { Text = "DOB:", FontSize = 12 });
            var dateOfBirthLabel = new Label { FontSize = 12, FontAttributes = FontAttributes.Bold };
            dateOfBirthLabel.SetBinding(Label.TextProperty, "FormattedDateOfBirth");
            dateOfBirthRow.Children.Add(dateOfBirthLabel);
            identifiers.Children.Add(dateOfBirthRow);

            details.Children.Add(identifiers);

            // Admission details
            var specialtyRow = new StackLayout { Orientation = StackOrientation.Horizontal };
            // The specialty, consultant and ward rows share the IsAdmitted binding, and the
            // not-admitted label further down shows in their place when it is false.
            specialtyRow.SetBinding(VisualElement.IsVisibleProperty, "IsAdmitted");
            specialtyRow.Children.Add(new Label { Text = "Specialty:", FontSize = 12 });
            var specialtyLabel = new Label { FontSize = 12, FontAttributes = FontAttributes.Bold, LineBreakMode = LineBreakMode.TailTruncation };
            specialtyLabel.SetBinding(Label.TextProperty, "AdmittedSpecialty");
            specialtyRow.Children.Add(specialtyLabel);
            details.Children.Add(specialtyRow);

            var consultantRow = new StackLayout { Orientation = StackOrientation.Horizontal };
            consultantRow.SetBinding(VisualElement.IsVisibleProperty, "IsAdmitted");
            consultantRow.Children.Add(new Label { Text = "Consultant:", FontSize = 12 });
            var consultantLabel = new Label { FontSize = 12, FontAttributes = FontAttributes.Bold, LineBreakMode = LineBreakMode.TailTruncation };
            consultantLabel.SetBinding(Label.TextProperty, "AdmittedClinician");
            consultantRow.Children.Add(consultantLabel);
            details.Children.Add(consultantRow);

            var wardRow = new StackLayout { Orientation = StackOrientation.Horizontal };
            wardRow.SetBinding(VisualElement.IsVisibleProperty, "IsAdmitted");
            // NoWrap and the large MinimumWidthRequest keep the caption from wrapping or being
            // squeezed, so the tail-truncated bold value gives way instead.
            wardRow.Children.Add(new Label { Text = "Ward:", FontSize = 12, LineBreakMode = LineBreakMode.NoWrap, MinimumWidthRequest = 1000 });
            var wardLabel = new Label { FontSize = 12, FontAttributes = FontAttributes.Bold, LineBreakMode = LineBreakMode.TailTruncation };
            wardLabel.SetBinding(Label.TextProperty, "Ward");
            wardRow.Children.Add(wardLabel);
            details.Children.Add(wardRow);

            var notAdmittedLabel = new Label { Text = "Not Currently Admitted", FontAttributes = FontAttributes.Bold };
            notAdmittedLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsAdmitted", converter: inverseBooleanConverter));
            details.Children.Add(notAdmittedLabel);

            // Assembly runs from the inside out: details and indicators go into patientData, then
            // the tile, frame, container and swipe view, and the outermost view is returned.
            patientData.Children.Add(details);
            tile.Children.Add(patientData);
            frame.Content = tile;
            container.Children.Add(frame);
            swipeView.Content = container;
            return swipeView;
        }
    }
}
