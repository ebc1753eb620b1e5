/*
 * Builds, in code, the row template for MainListView, where each row shows a patient's name, NHS
 * or hospital number, date of birth and a "Not In Local PAS" flag. A "DECEASED" banner sits
 * underneath these details in the same grid cell. Text and visibility bind to properties of each
 * list item. The context-menu command binds to this control's own BindingContext instead. The
 * constructor needs InitializeComponent to run before the template is assigned.
 */
using System;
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
            // Runs first so that MainListView, which the compiled XAML part sets up, exists before
            // LoadDataTemplate assigns its ItemTemplate.
            InitializeComponent();
            
            LoadDataTemplate();
        }

        private void LoadDataTemplate()
        {
            // The factory lambda runs for each cell the list view creates, so every row gets its
            // own new set of views and nothing below is shared between rows.
            MainListView.ItemTemplate = new DataTemplate(() =>
            {
                var deceasedLabel = new Label
                {
                    Text = "DECEASED",
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontSize = (Double)(new FontSizeConverter()).ConvertFromInvariantString("Title")
                };
                // A dynamic resource is used so the colour follows later changes to the
                // "GALLALIABlack" resource.
                deceasedLabel.SetDynamicResource(Label.TextColorProperty, "GALLALIABlack");

                var IsDeceasedGrid = new Grid
                {
                    Children = { deceasedLabel },
                    Padding = new Thickness(5, 0, 5, 0),
                    Margin = new Thickness(0, 0, -1, -1),
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                // The banner is only visible while the item's IsDeceased is true.
                IsDeceasedGrid.SetBinding(Grid.IsVisibleProperty, new Binding("IsDeceased"));
                // Row 0, column 0 is the same cell the detail grid takes, so the two overlap, with
                // the detail grid added after it and drawn on top.
                Grid.SetColumn(IsDeceasedGrid, 0);
                Grid.SetRow(IsDeceasedGrid, 0);
                AbsoluteLayout.SetLayoutFlags(IsDeceasedGrid, AbsoluteLayoutFlags.All);
                AbsoluteLayout.SetLayoutBounds(IsDeceasedGrid, new Rectangle(0, 0, 1, 1));

                var nameLabel = new Label
                {
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    FontSize = (double) (new FontSizeConverter()).ConvertFromInvariantString("10"),
                    FontAttributes = (FontAttributes)(new FontAttributesConverter()).ConvertFromInvariantString("Bold"),
                    MaxLines = 1
                };
                // No column is set here, so the name stays in the default column 0.
                nameLabel.SetBinding(Label.TextProperty, "FormattedName");
                nameLabel.SetDynamicResource(Label.TextColorProperty, "DorleVioBlue");

                var nhsNumberLabel = new Label
                {
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    LineBreakMode = LineBreakMode.NoWrap,
                    FontSize = (double) (new FontSizeConverter()).ConvertFromInvariantString("10"),
                    FontAttributes = (FontAttributes)(new FontAttributesConverter()).ConvertFromInvariantString("Bold")
                };
                nhsNumberLabel.SetBinding(Label.TextProperty, "FormattedNhsNumber");
                // This label and hospitalNumberLabel both sit in column 1, and their visibility is
                // driven by the same HasNhsNumber flag.
                nhsNumberLabel.SetBinding(Label.IsVisibleProperty, "HasNhsNumber");
                Grid.SetColumn(nhsNumberLabel, 1);

                var hospitalNumberLabel = new Label
                {
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    LineBreakMode = LineBreakMode.NoWrap,
                    FontSize = (double) (new FontSizeConverter()).ConvertFromInvariantString("10"),
                    FontAttributes = (FontAttributes)(new FontAttributesConverter()).ConvertFromInvariantString("Bold")
                };
                hospitalNumberLabel.SetBinding(Label.TextProperty, "HospitalNumber");
                // The inverse converter makes this label visible only when HasNhsNumber is false.
                // For example, HasNhsNumber true shows the NHS number and hides this one. If the
                // "InverseBooleanConverter" key is missing from the application resources, the
                // indexer throws while the cell is being built.
                hospitalNumberLabel.SetBinding(Label.IsVisibleProperty, new Binding("HasNhsNumber", converter: (IValueConverter)Application.Current.Resources["InverseBooleanConverter"]));
                Grid.SetColumn(hospitalNumberLabel, 1);

                var dateOfBirthLabel = new Label
                {
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    FontSize = (double) (new FontSizeConverter()).ConvertFromInvariantString("10"),
                    FontAttributes = (FontAttributes)(new FontAttributesConverter()).ConvertFromInvariantString("Bold")
                };
                dateOfBirthLabel.SetBinding(Label.TextProperty, "FormattedDateOfBirth");
                Grid.SetColumn(dateOfBirthLabel, 2);

                var notInLocalPasLabel = new Label
                {
                    Text = "Not In Local PAS",
                    FontAttributes = (FontAttributes)(new FontAttributesConverter()).ConvertFromInvariantString("Bold"),
                    LineBreakMode = LineBreakMode.NoWrap,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    FontSize = (double) (new FontSizeConverter()).ConvertFromInvariantString("12")
                };
                // The red badge in column 3 appears only for items whose NotInLocalPas is true.
                notInLocalPasLabel.SetBinding(Label.IsVisibleProperty, "NotInLocalPas");
                notInLocalPasLabel.SetDynamicResource(Label.TextColorProperty, "GALLALIAWhite");
                notInLocalPasLabel.SetDynamicResource(VisualElement.BackgroundColorProperty, "GALLALIARed");
                Grid.SetColumn(notInLocalPasLabel, 3);

                var grid = new Grid
                {
                    Children =
                    {
                        nameLabel,
                        nhsNumberLabel,
                        hospitalNumberLabel,
                        dateOfBirthLabel,
                        notInLocalPasLabel
                    },
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = (GridLength) new GridLengthTypeConverter().ConvertFromInvariantString ("Auto") },
                        new ColumnDefinition { Width = (GridLength) new GridLengthTypeConverter().ConvertFromInvariantString ("Auto") },
                        new ColumnDefinition { Width = (GridLength) new GridLengthTypeConverter().ConvertFromInvariantString ("Auto") },
                        new ColumnDefinition { Width = (GridLength) new GridLengthTypeConverter().ConvertFromInvariantString ("Auto") }
                    },
                    Padding = new Thickness(5, 0),
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                // The row background comes from converting IsDeceased with
                // "DeceasedItemConverter", which must exist in the application resources for the
                // same reason as above.
                grid.SetBinding(VisualElement.BackgroundColorProperty, new Binding("IsDeceased", converter: (IValueConverter)Application.Current.Resources["DeceasedItemConverter"]));
                Grid.SetColumn(grid, 0);
                Grid.SetRow(grid, 0);
                AbsoluteLayout.SetLayoutFlags(grid, AbsoluteLayoutFlags.All);
                AbsoluteLayout.SetLayoutBounds(grid, new Rectangle(0.0, 0.0, 1.0, 1.0));

                // Both children share this grid's single cell, so the banner and the details
                // overlap.
                var menu = new Grid
                {
                    Children = { IsDeceasedGrid, grid }
                };

                var stackLayout = new StackLayout
                {
                    Children = { menu }
                };

                var frame = new Frame { Content = stackLayout };
                frame.SetDynamicResource(VisualElement.StyleProperty, "FrameTileEffect");

                var viewCell = new ViewCell {View = frame, Height = 50};
                // Each cell gets its own name scope, so registering "IsDeceased" in every row
                // never collides with the same name in another row.
                var nameScope = new NameScope();
                NameScope.SetNameScope(viewCell, nameScope);
                ((INameScope)nameScope).RegisterName("IsDeceased", IsDeceasedGrid);
                // StyleId is only filled in when it is unset, so an existing value is kept.
                if (IsDeceasedGrid.StyleId == null)
                {
                    IsDeceasedGrid.StyleId = "IsDeceased";
                }

                var addOrRemoveWatchlist = new MenuItem();
                addOrRemoveWatchlist.SetBinding (MenuItem.TextProperty, "AddOrRemoveWatchlist");
                // The item is shown as destructive while it is on the watchlist, which suits a
                // remove action.
                addOrRemoveWatchlist.SetBinding(MenuItem.IsDestructiveProperty, "IsOnWatchList");
                // Source is this control, so the command is looked up on the control's
                // BindingContext and not on the row's item.
                addOrRemoveWatchlist.SetBinding(MenuItem.CommandProperty, new Binding("BindingContext.AddRemoveWatchlistCommand", source: this));
                // The "." path passes the row's own item as the command parameter, so the command
                // knows which patient to add or remove.
                addOrRemoveWatchlist.SetBinding(MenuItem.CommandParameterProperty, new Binding("."));
                viewCell.ContextActions.Add(addOrRemoveWatchlist);

                return viewCell;
            });
        }
    }
}
