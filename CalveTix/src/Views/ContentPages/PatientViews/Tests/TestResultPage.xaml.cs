/*
 * Builds the test result screen in code: a scroll view of patient and result demographics,
 * clinical details, result rows, dates and comments, with a condensed header laid over its top.
 * Every binding resolves against the view model given to the second constructor. Scrolling sends
 * the scroll view to ResizeDemographicsCommand, whose bound height and opacity drive the condensed
 * header.
 */
using CalveTix.Models;
using CalveTix.GALLALIA.Behaviors;
using CalveTix.GALLALIA.CustomControls;
using CalveTix.GALLALIA.Enums;
using CalveTix.ViewModels.ContentPages.PatientViewModels.Tests;
using CalveTix.Utility;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace CalveTix.Views.ContentPages.PatientViews.Tests
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TestResultPage : ContentPage
    {

        bool IsMedScrolled = false;

        public TestResultPage()
        {
            InitializeComponent();
        }

        private TestResultPage TestResultPageView;
        private Xamarin.Forms.ScrollView MainScroll;

        public TestResultPage(TestResultPageViewModel viewModel) : this()
        {
            // The rows' guidelines button reaches the view model through the page by this name.
            var nameScope = new Xamarin.Forms.Internals.NameScope();
            Xamarin.Forms.Internals.NameScope.SetNameScope(this, nameScope);
            ((Xamarin.Forms.Internals.INameScope)nameScope).RegisterName(nameof(TestResultPageView), this);
            // Set last, so the bindings made in InitializeComponent pick up the view model.
            BindingContext = viewModel;
        }

        /// <summary>
        /// The condensed header is added after the scroll view, so it draws on top, and it passes
        /// touches through.
        /// </summary>
        private void InitializeComponent()
        {
            double microSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label));
            double mediumSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));

            var mainGrid = new Grid
            {
                ColumnDefinitions = { new ColumnDefinition { Width = GridLength.Star } },
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star }
                }
            };

            var mainScroll = new Xamarin.Forms.ScrollView();
            TestResultPageView = this;
            MainScroll = mainScroll;
            Grid.SetColumn(mainScroll, 0);
            Grid.SetRow(mainScroll, 0);
            Grid.SetRowSpan(mainScroll, 2);

            var scrolledBehavior = new EventToCommandBehavior();
            scrolledBehavior.SetValue(EventToCommandBehavior.EventNameProperty, "Scrolled");
            scrolledBehavior.SetBinding(EventToCommandBehavior.CommandProperty, "ResizeDemographicsCommand");
            scrolledBehavior.SetValue(EventToCommandBehavior.CommandParameterProperty, mainScroll);
            mainScroll.Behaviors.Add(scrolledBehavior);

            var contentLayout = new StackLayout { VerticalOptions = LayoutOptions.StartAndExpand };

            var demographicsHeader = new DemographicsHeader();
            demographicsHeader.SetBinding(DemographicsHeader.ShowSignificantFindingDotProperty, "SignificantFindingDot");
            demographicsHeader.SetBinding(DemographicsHeader.PatientProperty, "CurrentPatient");
            demographicsHeader.SetBinding(DemographicsHeader.WatchListHandlerProperty, "WatchListChangedCommand");
            contentLayout.Children.Add(demographicsHeader);

            var resultDemographics = new WRRSDemographicsControl();
            resultDemographics.SetBinding(WRRSDemographicsControl.SignOffHandlerProperty, "RefreshData");
            resultDemographics.SetBinding(WRRSDemographicsControl.ResultProperty, "Result");
            resultDemographics.SetBinding(WRRSDemographicsControl.CurrentPatientProperty, "CurrentPatient");
            contentLayout.Children.Add(resultDemographics);

            var resultLayout = new StackLayout { VerticalOptions = LayoutOptions.FillAndExpand };

            var clinicalLayout = new StackLayout();
            var clinicalGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = new GridLength(70) }
                }
            };

            var clinicalTextLayout = new StackLayout();
            Grid.SetColumn(clinicalTextLayout, 0);

            var clinicalHeadingLabel = new Label { Text = "Clinical Information:", FontSize = microSize };
            clinicalHeadingLabel.SetDynamicResource(Label.TextColorProperty, "GALLALIABlack");
            clinicalTextLayout.Children.Add(clinicalHeadingLabel);

            var clinicalDetailsLabel = new Label { FontSize = microSize };
            clinicalDetailsLabel.SetBinding(Label.TextProperty, "ClinicalDetails");
            clinicalDetailsLabel.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, "ShowDetails");
            clinicalDetailsLabel.SetDynamicResource(Label.TextColorProperty, "GALLALIABlack");
            clinicalTextLayout.Children.Add(clinicalDetailsLabel);

            var authorisedByLabel = new Label { FontSize = microSize };
            authorisedByLabel.SetBinding(Label.TextProperty, "AuthorisedBy");
            authorisedByLabel.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, "ShowAuthorisedBy");
            authorisedByLabel.SetDynamicResource(Label.TextColorProperty, "GALLALIABlack");
            clinicalTextLayout.Children.Add(authorisedByLabel);

            clinicalGrid.Children.Add(clinicalTextLayout);

            var flagLayout = new StackLayout { HorizontalOptions = LayoutOptions.EndAndExpand };
            Grid.SetColumn(flagLayout, 1);

            var sensitiveFlag = new SVG { HeightRequest = 28, ResourceId = "CalveTix.Resources.Icons.Flag.svg" };
            sensitiveFlag.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, "Result.IsSensitive");
            sensitiveFlag.SetDynamicResource(SVG.ColourProperty, "GALLALIARed");
            flagLayout.Children.Add(sensitiveFlag);

            clinicalGrid.Children.Add(flagLayout);
            clinicalLayout.Children.Add(clinicalGrid);
            resultLayout.Children.Add(clinicalLayout);

            var narrowScreenLayout = new StackLayout
            {
                Padding = new Thickness(5, 5, 5, 5),
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            narrowScreenLayout.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty,
                new Binding("TestResultsVisible", converter: (IValueConverter)Xamarin.Forms.Application.Current.Resources["InverseBooleanConverter"]));
            narrowScreenLayout.SetDynamicResource(Xamarin.Forms.VisualElement.BackgroundColorProperty, "GALLALIAGrey");

            var narrowScreenLabel = new Label
            {
                FontAttributes = FontAttributes.Bold | FontAttributes.Italic,
                FontSize = mediumSize,
                Text = "This Device screen is not wide enough to view a full test result."
            };
            narrowScreenLabel.SetDynamicResource(Label.TextColorProperty, "GALLALIARed");
            narrowScreenLayout.Children.Add(narrowScreenLabel);

            var rotateDeviceLabel = new Label
            {
                FontAttributes = FontAttributes.Bold | FontAttributes.Italic,
                FontSize = mediumSize,
                Text = "Please rotate the device or view the result on a larger screen."
            };
            rotateDeviceLabel.SetDynamicResource(Label.TextColorProperty, "GALLALIARed");
            narrowScreenLayout.Children.Add(rotateDeviceLabel);

            resultLayout.Children.Add(narrowScreenLayout);

            var clinicalInformationLayout = new StackLayout { Padding = new Thickness(5, 10, 5, 5) };
            clinicalInformationLayout.SetBinding(BindableLayout.ItemsSourceProperty, "ClinicalInformation");
            clinicalInformationLayout.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, "TestResultsVisible");
            var clinicalInformationTemplate = new DataTemplate();
            var clinicalInformationLoader = new ClinicalInformationTemplateLoader
            {
                parentValues = new object[] { clinicalInformationTemplate, clinicalInformationLayout, resultLayout, contentLayout, mainScroll, mainGrid, this },
                root = this
            };
            ((Xamarin.Forms.Internals.IDataTemplate)clinicalInformationTemplate).LoadTemplate = clinicalInformationLoader.LoadDataTemplate;
            BindableLayout.SetItemTemplate(clinicalInformationLayout, clinicalInformationTemplate);
            resultLayout.Children.Add(clinicalInformationLayout);

            var authLabel = new Label { HorizontalOptions = LayoutOptions.StartAndExpand, FontSize = microSize };
            authLabel.SetBinding(Label.TextProperty, "Auth");
            authLabel.SetDynamicResource(Label.FontFamilyProperty, "CourierNew");
            authLabel.SetDynamicResource(Label.TextColorProperty, "GALLALIABlack");
            resultLayout.Children.Add(authLabel);

            var datesLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            var datesGrid = new Grid
            {
                Padding = new Thickness(5, 10, 5, 30),
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = new GridLength(60) }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Star }
                }
            };

            var collectedLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            Grid.SetColumn(collectedLayout, 0);
            Grid.SetRow(collectedLayout, 0);

            var collectedCaption = new Label { FontSize = microSize, Text = "Collected: " };
            collectedCaption.SetDynamicResource(Label.FontFamilyProperty, "CourierNew");
            collectedCaption.SetDynamicResource(Label.TextColorProperty, "GALLALIABlack");
            collectedLayout.Children.Add(collectedCaption);

            var collectedLabel = new Label { HorizontalOptions = LayoutOptions.StartAndExpand, FontSize = microSize };
            collectedLabel.SetDynamicResource(Label.FontFamilyProperty, "CourierNew");
            collectedLabel.SetBinding(Label.TextProperty, "Result.DateCollectedString");
            collectedLabel.SetDynamicResource(Label.TextColorProperty, "GALLALIABlack");
            collectedLayout.Children.Add(collectedLabel);

            datesGrid.Children.Add(collectedLayout);

            var receivedLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            Grid.SetColumn(receivedLayout, 0);
            Grid.SetRow(receivedLayout, 1);

            var receivedCaption = new Label { FontSize = microSize, Text = "Received: " };
            receivedCaption.SetDynamicResource(Label.FontFamilyProperty, "CourierNew");
            receivedCaption.SetDynamicResource(Label.TextColorProperty, "GALLALIABlack");
            receivedLayout.Children.Add(receivedCaption);

            var receivedLabel = new Label { HorizontalOptions = LayoutOptions.StartAndExpand, FontSize = microSize };
            receivedLabel.SetDynamicResource(Label.FontFamilyProperty, "CourierNew");
            receivedLabel.SetBinding(Label.TextProperty, "Result.DateReceivedString");
            receivedLabel.SetDynamicResource(Label.TextColorProperty, "GALLALIABlack");
            receivedLayout.Children.Add(receivedLabel);

            datesGrid.Children.Add(receivedLayout);
            datesLayout.Children.Add(datesGrid);
            resultLayout.Children.Add(datesLayout);

            contentLayout.Children.Add(resultLayout);

            var commentsSection = new StackLayout();
            commentsSection.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, "TestResultsVisible");

            var separator = new BoxView { WidthRequest = 100, HeightRequest = 1 };
            separator.SetDynamicResource(BoxView.ColorProperty, "GALLALIALightGrey");
            commentsSection.Children.Add(separator);

            var commentsLayout = new StackLayout { Padding = new Thickness(5, 5, 5, 5) };
            commentsLayout.SetBinding(BindableLayout.ItemsSourceProperty, "Comments");
            commentsLayout.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, "ShowComments");
            var commentTemplate = new DataTemplate();
            var commentLoader = new CommentTemplateLoader
            {
                parentValues = new object[] { commentTemplate, commentsLayout, commentsSection, contentLayout, mainScroll, mainGrid, this },
                root = this
            };
            ((Xamarin.Forms.Internals.IDataTemplate)commentTemplate).LoadTemplate = commentLoader.LoadDataTemplate;
            BindableLayout.SetItemTemplate(commentsLayout, commentTemplate);
            commentsSection.Children.Add(commentsLayout);

            contentLayout.Children.Add(commentsSection);

            mainScroll.Content = contentLayout;
            mainGrid.Children.Add(mainScroll);

            var condensedHeader = new DemographicsHeaderCondensed
            {
                InputTransparent = true,
                VerticalOptions = LayoutOptions.StartAndExpand
            };
            condensedHeader.SetBinding(Xamarin.Forms.VisualElement.HeightProperty, "SmallDemographicsHeight");
            condensedHeader.SetBinding(Xamarin.Forms.VisualElement.OpacityProperty, "SmallVisibility");
            Grid.SetColumn(condensedHeader, 0);
            Grid.SetRow(condensedHeader, 0);
            condensedHeader.SetBinding(DemographicsHeaderCondensed.ShowSignificantFindingDotProperty, "SignificantFindingDot");
            condensedHeader.SetDynamicResource(Xamarin.Forms.VisualElement.BackgroundColorProperty, "GALLALIAWhite");
            condensedHeader.SetBinding(DemographicsHeaderCondensed.PatientProperty, "CurrentPatient");
            mainGrid.Children.Add(condensedHeader);

            Content = mainGrid;
        }

        private sealed partial class ClinicalInformationTemplateLoader
        {
            /// <summary>
            /// Holds the template, its layout and its ancestors, ending with the page.
            /// </summary>
            internal object[] parentValues;
            internal TestResultPage root;
        }

        /// <summary>
        /// One row per result comment.
        /// </summary>
        private sealed class CommentTemplateLoader
        {
            internal object[] parentValues;
            internal TestResultPage root;

            /// <summary>
            /// Called once per comment item; the new label binds to that item's MainComment.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var commentLabel = new Label { FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)) };
                commentLabel.SetBinding(Label.TextProperty, "MainComment");
                commentLabel.SetDynamicResource(Label.FontFamilyProperty, "CourierNew");
                commentLabel.SetDynamicResource(Label.TextColorProperty, "GALLALIABlack");
                return commentLabel;
            }
        }
    }
}
