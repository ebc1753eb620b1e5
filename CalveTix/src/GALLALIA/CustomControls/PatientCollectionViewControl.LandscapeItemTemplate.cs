/*
 * Builds in code the view for one patient row: a swipe action for the watch list wrapped around a
 * framed, nine-column detail grid with a deceased overlay behind it. CreatePatientItemView
 * assembles the tree from the inside out and returns the SwipeView root. Bindings with no explicit
 * source resolve against the patient item that becomes the row's BindingContext, while the
 * watch-list command comes through PatientCollectionViewL's BindingContext. FindResource supplies
 * the value converters, and colours and styles are attached as dynamic resources, so they follow
 * later changes to the resource dictionaries.
 */
using MvvmHelpers;
using CalveTix.Utility;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.GALLALIA.CustomControls
{
    public partial class PatientCollectionViewControl : StackLayout
    {
        /// <summary>
        /// Looks a key up in two places and returns the first match, or null when neither has it.
        /// </summary>
        private object FindResource(string key)
        {
            // The control's own dictionary is searched first, so a key defined locally shadows one
            // with the same name at application level.
            if (this.Resources != null && this.Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            // Application.Current is checked because this lookup can run when no application
            // instance exists.
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }

            return null;
        }

        /// <summary>
        /// Each call returns a new tree of views, so no view is shared between two rows.
        /// </summary>
        private View CreatePatientItemView()
        {
            // Close makes the swipe view snap shut as soon as either action is tapped.
            var swipeItems = new SwipeItems
            {
                SwipeBehaviorOnInvoked = SwipeBehaviorOnInvoked.Close
            };

            var removeItem = new SwipeItem
            {
                Text = "Remove",
                BackgroundColor = Color.Red
            };
            // Remove shows only while the patient is on the watch list. The Add item below binds
            // the same flag through the inverse converter, so normally just one of the two is
            // visible at a time.
            removeItem.SetBinding(SwipeItem.IsVisibleProperty, new Binding("PatientIsOnWatchList"));
            // A swipe item inherits the patient item as its context, so the command is reached
            // through PatientCollectionViewL's BindingContext instead. Add and Remove share this
            // one command.
            removeItem.SetBinding(MenuItem.CommandProperty, new Binding("BindingContext.AddRemoveWatchlistCommandW", source: PatientCollectionViewL));
            // The "." path passes the whole patient item as the parameter. Because Add and Remove
            // share the same command, the item is what lets that command act on the right patient.
            removeItem.SetBinding(MenuItem.CommandParameterProperty, new Binding("."));
            swipeItems.Add(removeItem);

            var addItem = new SwipeItem
            {
                Text = "Add",
                BackgroundColor = Color.Gray
            };
            // A missing converter key makes FindResource return null, and casting null to
            // IValueConverter does not throw, so the binding is still created.
            addItem.SetBinding(SwipeItem.IsVisibleProperty, new Binding("PatientIsOnWatchList", converter: (IValueConverter)FindResource("InverseBooleanConverter")));
            addItem.SetBinding(MenuItem.CommandProperty, new Binding("BindingContext.AddRemoveWatchlistCommandW", source: PatientCollectionViewL));
            addItem.SetBinding(MenuItem.CommandParameterProperty, new Binding("."));
            swipeItems.Add(addItem);

            // Putting the items on the right side means they are revealed by dragging the row
            // towards the left.
            var swipeView = new SwipeView
            {
                RightItems = swipeItems
            };

            var outerStack = new StackLayout
            {
                Padding = new Thickness(3, 3)
            };
            // SetDynamicResource keeps the link to the resource key, unlike a one-time lookup, so
            // a replaced resource updates rows that are already built.
            outerStack.SetDynamicResource(VisualElement.BackgroundColorProperty, "GALLALIAWhite");

            var frame = new Frame
            {
                HasShadow = true,
                HeightRequest = 40
            };
            frame.SetDynamicResource(VisualElement.StyleProperty, "FrameTileEffect");

            var innerStack = new StackLayout();
            var containerGrid = new Grid();

            // This grid and detailsGrid below share row 0 and column 0 of containerGrid. Because
            // detailsGrid is added later, it is drawn on top and this grid acts as a background
            // layer.
            var isDeceased = new Grid
            {
                StyleId = "IsDeceased",
                Padding = new Thickness(5, 0),
                Margin = new Thickness(0, 0, -1, -1),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            // The overlay is visible only for deceased patients. DeceasedItemConverter then turns
            // the same flag into the overlay's background colour.
            isDeceased.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsDeceased"));
            Grid.SetColumn(isDeceased, 0);
            Grid.SetRow(isDeceased, 0);
            AbsoluteLayout.SetLayoutFlags(isDeceased, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(isDeceased, new Rectangle(0, 0, 1, 1));
            isDeceased.SetBinding(VisualElement.BackgroundColorProperty, new Binding("IsDeceased", converter: (IValueConverter)FindResource("DeceasedItemConverter")));

            // Half opacity keeps the large watermark text from competing with the patient details
            // drawn over it.
            var deceasedLabel = new Label
            {
                Text = "DECEASED",
                Opacity = 0.5,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Title, typeof(Label))
            };
            deceasedLabel.SetDynamicResource(Label.TextColorProperty, "GALLALIABlack");
            isDeceased.Children.Add(deceasedLabel);
            containerGrid.Children.Add(isDeceased);

            // Star widths are shared out in proportion to their weights. The nine weights add up
            // to 910, so the name column (180) gets 180/910 of the row, about 19.8%, and each
            // timer or watch-list column (20) gets about 2.2%.
            var detailsGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetColumn(detailsGrid, 0);
            Grid.SetRow(detailsGrid, 0);
            AbsoluteLayout.SetLayoutFlags(detailsGrid, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(detailsGrid, new Rectangle(0, 0, 1, 1));
            detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(60, GridUnitType.Star) });
            detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(20, GridUnitType.Star) });
            detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(20, GridUnitType.Star) });
            detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(180, GridUnitType.Star) });
            detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(125, GridUnitType.Star) });
            detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(165, GridUnitType.Star) });
            detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(140, GridUnitType.Star) });
            detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(100, GridUnitType.Star) });
            detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(100, GridUnitType.Star) });

            var newResultLabel = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                HeightRequest = 48,
                Text = "New Result",
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label))
            };
            Grid.SetRow(newResultLabel, 0);
            Grid.SetColumn(newResultLabel, 0);
            // The label appears only when the item reports notifications, and it takes column 0 of
            // the row.
            newResultLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasNotifications"));
            newResultLabel.SetDynamicResource(Label.TextColorProperty, "GALLALIAGreen");
            detailsGrid.Children.Add(newResultLabel);

            var timerDueIcon = new SVG
            {
                HeightRequest = 48,
                ResourceId = "CalveTix.Resources.Icons.TimerDue.svg",
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(timerDueIcon, 1);
            Grid.SetRow(timerDueIcon, 0);
            timerDueIcon.SetDynamicResource(SVG.ColourProperty, "GALLALIAOrange");
            timerDueIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding("ToDoIsUrgent"));
            detailsGrid.Children.Add(timerDueIcon);

            var timerOverIcon = new SVG
            {
                HeightRequest = 48,
                ResourceId = "CalveTix.Resources.Icons.TimerOver.svg",
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(timerOverIcon, 1);
            Grid.SetRow(timerOverIcon, 0);
            timerOverIcon.SetDynamicResource(SVG.ColourProperty, "GALLALIARed");
            timerOverIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding("ToDoIsCritical"));
            detailsGrid.Children.Add(timerOverIcon);

            var watchListIcon = new SVG
            {
                HeightRequest = 48,
                ResourceId = "CalveTix.Resources.Icons.WatchList.svg",
                VerticalOptions = LayoutOptions.Center
            };
            // The watch-list icon reuses the PatientIsOnWatchList flag that also chooses between
            // the Remove and Add swipe items.
            Grid.SetColumn(watchListIcon, 2);
            Grid.SetRow(watchListIcon, 0);
            watchListIcon.SetDynamicResource(SVG.ColourProperty, "DorleVioBlue");
            watchListIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding("PatientIsOnWatchList"));
            detailsGrid.Children.Add(watchListIcon);

            // AutomationId gives UI tests a fixed handle for the name. TailTruncation with
            // MaxLines 1 cuts a long name to a single line ending in an ellipsis.
            var nameLabel = new Label
            {
                AutomationId = "PatientName",
                VerticalTextAlignment = TextAlignment.Center,
                LineBreakMode = LineBreakMode.TailTruncation,
                MaxLines = 1
            };
            // No row is set, so the label takes the default row 0, the only row this grid has.
            Grid.SetColumn(nameLabel, 3);
            nameLabel.SetBinding(Label.TextProperty, new Binding("FullName"));
            nameLabel.SetDynamicResource(Label.TextColorProperty, "DorleVioBlue");
            nameLabel.SetDynamicResource(VisualElement.StyleProperty, "GALLALIALabelListLargeScreen");
            detailsGrid.Children.Add(nameLabel);

            // NoWrap keeps identifiers on one line; overflow is clipped rather than ellipsised,
            // unlike the text columns that follow.
            var nhsNumberLabel = new Label
            {
                LineBreakMode = LineBreakMode.NoWrap
            };
            Grid.SetColumn(nhsNumberLabel, 4);
            nhsNumberLabel.SetBinding(Label.TextProperty, new Binding("FormattedNhsNumber"));
            nhsNumberLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasNhsNumber"));
            nhsNumberLabel.SetDynamicResource(VisualElement.StyleProperty, "GALLALIALabelListLargeScreen");
            detailsGrid.Children.Add(nhsNumberLabel);

            var hospitalNumberLabel = new Label
            {
                LineBreakMode = LineBreakMode.NoWrap
            };
            // The hospital number shares column 4 with the NHS number. HasNhsNumber, read directly
            // for one and through the inverse converter for the other, shows exactly one of them.
            Grid.SetColumn(hospitalNumberLabel, 4);
            hospitalNumberLabel.SetBinding(Label.TextProperty, new Binding("HospitalNumber"));
            hospitalNumberLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasNhsNumber", converter: (IValueConverter)FindResource("InverseBooleanConverter")));
            hospitalNumberLabel.SetDynamicResource(VisualElement.StyleProperty, "GALLALIALabelListLargeScreen");
            detailsGrid.Children.Add(hospitalNumberLabel);

            var dateOfBirthLabel = new Label
            {
                LineBreakMode = LineBreakMode.NoWrap
            };
            Grid.SetColumn(dateOfBirthLabel, 5);
            dateOfBirthLabel.SetBinding(Label.TextProperty, new Binding("FormattedDateOfBirth"));
            dateOfBirthLabel.SetDynamicResource(VisualElement.StyleProperty, "GALLALIALabelListLargeScreen");
            detailsGrid.Children.Add(dateOfBirthLabel);

            // Specialty, ward and clinician use TailTruncation, so long free text shows an
            // ellipsis instead of spilling into the next column.
            var specialtyLabel = new Label
            {
                LineBreakMode = LineBreakMode.TailTruncation
            };
            Grid.SetColumn(specialtyLabel, 6);
            specialtyLabel.SetBinding(Label.TextProperty, new Binding("AdmittedSpecialty"));
            specialtyLabel.SetDynamicResource(VisualElement.StyleProperty, "GALLALIALabelListLargeScreen");
            detailsGrid.Children.Add(specialtyLabel);

            var wardLabel = new Label
            {
                LineBreakMode = LineBreakMode.TailTruncation
            };
            Grid.SetColumn(wardLabel, 7);
            wardLabel.SetBinding(Label.TextProperty, new Binding("Ward"));
            wardLabel.SetDynamicResource(VisualElement.StyleProperty, "GALLALIALabelListLargeScreen");
            detailsGrid.Children.Add(wardLabel);

            var clinicianLabel = new Label
            {
                LineBreakMode = LineBreakMode.TailTruncation
            };
            Grid.SetColumn(clinicianLabel, 8);
            clinicianLabel.SetBinding(Label.TextProperty, new Binding("AdmittedClinician"));
            clinicianLabel.SetDynamicResource(VisualElement.StyleProperty, "GALLALIALabelListLargeScreen");
            detailsGrid.Children.Add(clinicianLabel);

            // The tree is linked from the inside out: the grids go into the stack, the stack into
            // the frame, and the padded outer stack becomes the swipe view's content.
            containerGrid.Children.Add(detailsGrid);
            innerStack.Children.Add(containerGrid);
            frame.Content = innerStack;
            outerStack.Children.Add(frame);
            swipeView.Content = outerStack;

            return swipeView;
        }
    }
}
