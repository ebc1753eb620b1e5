/*
 * Builds, in code, the view cell that renders one row of the patient list: a framed card whose
 * labels, icons and overlays bind to properties of the row's binding context.
 * CreatePatientViewCell assembles the whole tree, and small static helpers supply the icons,
 * caption/value rows and labels. FindResource resolves converters from this control's resources
 * first, then from the application's. The cell's context action takes its command from the binding
 * context of the element named "PatientListControlView" and passes the row item as the parameter.
 * Most parts show or hide through boolean properties such as IsDeceased, IsAdmitted and
 * HasNhsNumber, and an inverse converter pairs the parts that replace each other.
 */
using System;
using CalveTix.Utility;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace CalveTix.GALLALIA.CustomControls
{
    public delegate void AddRemove_PatientWatchlist(BindableObject content, EventArgs args);

    public partial class PatientListControl : StackLayout
    {
        #region Item Template

        /// <summary>
        /// Each call builds a new, independent cell with its own name scope. Every converter it
        /// looks up must exist either in this control's resources or in the application's when the
        /// call runs, because the fallback lookup indexes the application dictionary directly.
        /// </summary>
        private ViewCell CreatePatientViewCell()
        {
            var cell = new ViewCell();

            var watchlistMenuItem = new MenuItem();
            // The text comes from the item's AddOrRemoveWatchlist, and PatientIsOnWatchList
            // decides whether the action is marked destructive. So a patient already on the
            // watchlist shows the action in its destructive (removal) form.
            watchlistMenuItem.SetBinding(MenuItem.TextProperty, "AddOrRemoveWatchlist");
            watchlistMenuItem.SetBinding(MenuItem.IsDestructiveProperty, "PatientIsOnWatchList");
            // The row's own binding context is the patient item, so the command is taken from the
            // named list control's BindingContext instead. That element has to be findable by name
            // at the moment the cell is built.
            watchlistMenuItem.SetBinding(MenuItem.CommandProperty,
                new Binding("BindingContext.AddRemoveWatchlistCommandW", source: FindByName("PatientListControlView")));
            // The path "." passes the row's whole binding context, the patient item, as the
            // command parameter.
            watchlistMenuItem.SetBinding(MenuItem.CommandParameterProperty, ".");
            cell.ContextActions.Add(watchlistMenuItem);

            var frame = new Frame();
            frame.SetDynamicResource(VisualElement.StyleProperty, "FrameTileEffect");
            frame.HasShadow = true;

            var containerGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.Transparent
            };

            // Shaded overlay shown for deceased patients
            var deceasedGrid = new Grid
            {
                Padding = new Thickness(5, 0),
                Margin = new Thickness(0, 0, -1, -1),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            // The overlay appears only when IsDeceased is true. Its background comes from the same
            // converter as patientData's, so the two layers shade consistently.
            deceasedGrid.SetBinding(VisualElement.IsVisibleProperty, "IsDeceased");
            // Both the overlay and patientData sit in row 0, column 0 of containerGrid, so they
            // stack. The overlay is added first, which places patientData on top of it.
            Grid.SetColumn(deceasedGrid, 0);
            Grid.SetRow(deceasedGrid, 0);
            AbsoluteLayout.SetLayoutFlags(deceasedGrid, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(deceasedGrid, new Rectangle(0, 0, 1, 1));
            deceasedGrid.SetBinding(VisualElement.BackgroundColorProperty,
                new Binding("IsDeceased", converter: (IValueConverter)FindResource("DeceasedItemConverter")));

            // Each cell gets its own name scope, so the name "IsDeceased" registered here cannot
            // clash between rows.
            var nameScope = new NameScope();
            NameScope.SetNameScope(cell, nameScope);
            ((INameScope)nameScope).RegisterName("IsDeceased", deceasedGrid);
            // StyleId is filled with the registered name only when nothing has set it yet, so an
            // existing value is kept.
            if (deceasedGrid.StyleId == null)
            {
                deceasedGrid.StyleId = "IsDeceased";
            }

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
            deceasedGrid.Children.Add(deceasedLabel);
            containerGrid.Children.Add(deceasedGrid);

            var patientData = new StackLayout
            {
                AutomationId = "PatientData",
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(0, 5),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            AbsoluteLayout.SetLayoutFlags(patientData, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(patientData, new Rectangle(0, 0, 1, 1));
            patientData.SetBinding(VisualElement.BackgroundColorProperty,
                new Binding("IsDeceased", converter: (IValueConverter)FindResource("DeceasedItemConverter")));

            // Status icons column
            var iconColumn = new StackLayout { WidthRequest = 40 };

            var newResultLabel = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                Text = "New Result",
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label))
            };
            // The "New Result" caption shows only while HasNotifications is true.
            newResultLabel.SetBinding(VisualElement.IsVisibleProperty, "HasNotifications");
            newResultLabel.SetDynamicResource(Label.TextColorProperty, "GALLALIAGreen");
            iconColumn.Children.Add(newResultLabel);

            // Each icon has its own visibility path, so any combination of urgent, critical and
            // watchlist icons can show at once, stacked in the 40-wide column.
            iconColumn.Children.Add(CreateIcon("CalveTix.Resources.Icons.TimerDue.svg", "GALLALIAOrange", "ToDoIsUrgent"));
            iconColumn.Children.Add(CreateIcon("CalveTix.Resources.Icons.TimerOver.svg", "GALLALIARed", "ToDoIsCritical"));
            iconColumn.Children.Add(CreateIcon("CalveTix.Resources.Icons.WatchList.svg", "DorleVioBlue", "PatientIsOnWatchList"));
            patientData.Children.Add(iconColumn);

            // Patient details column
            var detailsColumn = new StackLayout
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
            // MaxLines 1 with tail truncation keeps a long name on one line, ending in an
            // ellipsis.
            nameLabel.SetBinding(Label.TextProperty, "FormattedName");
            nameLabel.SetDynamicResource(Label.TextColorProperty, "DorleVioBlue");
            detailsColumn.Children.Add(nameLabel);

            var identifiersRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0
            };

            var nhsNumberRow = CreateDetailRow("NHS:", CreateValueLabel("FormattedNhsNumber"));
            // The NHS row shows when HasNhsNumber is true, and the hospital row below binds the
            // same flag through InverseBooleanConverter. The two rows therefore take turns in the
            // same slot.
            nhsNumberRow.SetBinding(VisualElement.IsVisibleProperty, "HasNhsNumber");
            identifiersRow.Children.Add(nhsNumberRow);

            var hospitalNumberRow = CreateDetailRow("Hospital:", CreateValueLabel("HospitalNumber"));
            hospitalNumberRow.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("HasNhsNumber", converter: (IValueConverter)FindResource("InverseBooleanConverter")));
            identifiersRow.Children.Add(hospitalNumberRow);

            // This empty expanding layout soaks up the spare width and pushes the DOB row to the
            // right edge.
            identifiersRow.Children.Add(new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand });

            identifiersRow.Children.Add(CreateDetailRow("DOB:", CreateValueLabel("FormattedDateOfBirth")));
            detailsColumn.Children.Add(identifiersRow);

            var specialtyValue = CreateValueLabel("AdmittedSpecialty");
            specialtyValue.LineBreakMode = LineBreakMode.TailTruncation;
            var specialtyRow = CreateDetailRow("Specialty:", specialtyValue);
            // Specialty, consultant and ward all depend on IsAdmitted. The "Not Currently
            // Admitted" label further down uses the inverse, so it shows in their place.
            specialtyRow.SetBinding(VisualElement.IsVisibleProperty, "IsAdmitted");
            detailsColumn.Children.Add(specialtyRow);

            var consultantValue = CreateValueLabel("AdmittedClinician");
            consultantValue.LineBreakMode = LineBreakMode.TailTruncation;
            var consultantRow = CreateDetailRow("Consultant:", consultantValue);
            consultantRow.SetBinding(VisualElement.IsVisibleProperty, "IsAdmitted");
            detailsColumn.Children.Add(consultantRow);

            var wardCaption = CreateCaptionLabel("Ward:");
            wardCaption.LineBreakMode = LineBreakMode.NoWrap;
            // NoWrap plus a large minimum width stops the caption from being squeezed, so when
            // space runs short the value label truncates instead.
            wardCaption.MinimumWidthRequest = 1000;
            var wardValue = CreateValueLabel("Ward");
            wardValue.LineBreakMode = LineBreakMode.TailTruncation;
            // The ward row is built by hand instead of with CreateDetailRow because its caption
            // needs the extra settings above.
            var wardRow = new StackLayout { Orientation = StackOrientation.Horizontal };
            wardRow.SetBinding(VisualElement.IsVisibleProperty, "IsAdmitted");
            wardRow.Children.Add(wardCaption);
            wardRow.Children.Add(wardValue);
            detailsColumn.Children.Add(wardRow);

            var notAdmittedLabel = new Label
            {
                Text = "Not Currently Admitted",
                FontAttributes = FontAttributes.Bold
            };
            notAdmittedLabel.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("IsAdmitted", converter: (IValueConverter)FindResource("InverseBooleanConverter")));
            detailsColumn.Children.Add(notAdmittedLabel);

            patientData.Children.Add(detailsColumn);
            containerGrid.Children.Add(patientData);

            // The finished tree is frame → containerGrid → overlay and patient data; the frame
            // becomes the cell's view.
            frame.Content = containerGrid;
            cell.View = frame;
            return cell;
        }

        /// <summary>
        /// Builds an SVG icon 22 high from an embedded resource id. Its colour follows a dynamic
        /// resource key, so theme changes recolour it, and its visibility binds to the given
        /// property of the row item.
        /// </summary>
        private static SVG CreateIcon(string resourceId, string colourKey, string visibilityPath)
        {
            var icon = new SVG { HeightRequest = 22 };
            icon.ResourceId = resourceId;
            icon.SetDynamicResource(SVG.ColourProperty, colourKey);
            icon.SetBinding(VisualElement.IsVisibleProperty, visibilityPath);
            return icon;
        }

        /// <summary>
        /// Puts a fixed caption and a bound value side by side, caption first.
        /// </summary>
        private static StackLayout CreateDetailRow(string caption, Label valueLabel)
        {
            var row = new StackLayout { Orientation = StackOrientation.Horizontal };
            row.Children.Add(CreateCaptionLabel(caption));
            row.Children.Add(valueLabel);
            return row;
        }

        private static Label CreateCaptionLabel(string text)
        {
            // Captions use a literal size of 12, not a named size, so they match the value labels.
            return new Label { Text = text, FontSize = 12 };
        }

        private static Label CreateValueLabel(string path)
        {
            // Value labels are bold and 12 in size. Their text binds to the given path on the
            // row's binding context.
            var label = new Label { FontSize = 12, FontAttributes = FontAttributes.Bold };
            label.SetBinding(Label.TextProperty, path);
            return label;
        }

        private object FindResource(string key)
        {
            // A key found in this control's resources overrides one of the same name in the
            // application's resources. Resources is null-checked before use. There is no such
            // check on Application.Current.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            return Application.Current.Resources[key];
        }

        #endregion
    }
}
