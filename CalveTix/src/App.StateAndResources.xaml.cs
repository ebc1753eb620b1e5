/*
 * Holds the app's process-wide state and builds its shared resources in code. The parameterless
 * constructor adds the NoMatches template and then fills the dictionary with formats, styles and
 * converters. The platform constructor chains to it, then stores the OS helper, opens the phone
 * database and shows the loading page. The static members are shared by every page for the life of
 * the process. ServiceManager relies on OSHelper being set first, and CurrentPage reads both the
 * modal stack and GeneralViewModel's navigation stack.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CalveTix.Helpers;
using CalveTix.Models;
using CalveTix.Models.CustomModels;
using CalveTix.Models.PhoneDatabase;
using CalveTix.GALLALIA.Converters;
using CalveTix.GALLALIA.Enums;
using CalveTix.GALLALIA.Helpers;
using CalveTix.GALLALIA.Interfaces;
using CalveTix.Utility;
using CalveTix.ViewModels.Shared;
using CalveTix.Views;
using CalveTix.Views.Login;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace CalveTix
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        public App()
        {
            // Added before InitializeComponent fills the same dictionary, so no key added there
            // may be "NoMatches", since ResourceDictionary.Add throws on a duplicate key.
            Resources.Add("NoMatches", new DataTemplate(() =>
            {
                // The factory runs each time the template is used, so every use gets its own
                // StackLayout and Label.
                return new StackLayout()
                {
                    Children =
                    {
                        new Label()
                        {
                            Text = "There are No Matches",
                            VerticalOptions = LayoutOptions.CenterAndExpand,
                            HorizontalOptions = LayoutOptions.CenterAndExpand,
                        }
                    }
                };
            }));

            // The chained constructor runs this whole body first, so all resources exist before
            // the platform constructor sets MainPage.
            InitializeComponent();
        }

        /// <summary>
        /// The start used by the platform head: it hands over its helper, and the loading page
        /// restores a saved session or shows the login page.
        /// </summary>
        public App(IOSHelper osHelper) : this()
        {
            // Must be assigned before anything reads ServiceManager, which calls through OSHelper
            // and throws while it is still null.
            OSHelper = osHelper;
            PhoneDatabase = new PhoneDatabase();
            // Set last, once the helper and database are in place, so they already exist when the
            // loading page is created.
            MainPage = new LoadingPage();
        }

        public static IOSHelper OSHelper { get; set; }
        /// <summary>
        /// Each read asks the platform for the service manager, which signs in again when the
        /// token has expired.
        /// </summary>
        public static Task<IServiceManager> ServiceManager => OSHelper.GetServiceManager();
        /// <summary>
        /// Opened by each start of the app, in the data folder it has then.
        /// </summary>
        public static PhoneDatabase PhoneDatabase { get; private set; }
        public static Authorisation Authorisation { get; set; }
        public static User User { get; set; }
        public static UserSettings UserSettings { get; set; }
        public static ThemeState AppTheme { get; set; }
        public static bool LoggedIn { get; set; }
        public static bool SessionExpired { get; set; }
        public static bool ScreenshotSendQueued { get; set; }
        public static bool ErrorSendQueued { get; set; }
        public static bool Scanning { get; set; }
        public static bool CheckingFingerprint { get; set; }

        /// <summary>
        /// The name of the page the user sees: a modal page on top, else the page shown inside
        /// CalveTixPage from the app's own navigation stack, else the main page.
        /// </summary>
        public static string CurrentPage
        {
            get
            {
                // Current is null until an Application is constructed; each step is
                // null-conditional, so the property then returns null.
                var mainPage = Current?.MainPage;
                var page = mainPage?.Navigation.ModalStack.LastOrDefault();
                // The app's own stack is read only when no modal page is open and the main page is
                // a CalveTixPage; Peek reads the top entry without removing it.
                if (page == null && mainPage is CalveTixPage && GeneralViewModel.NavigationStack.Count > 0)
                {
                    page = GeneralViewModel.NavigationStack.Peek().Page;
                }
                // For example, with no modal page and a LoadingPage as the main page, this returns
                // "LoadingPage".
                return (page ?? mainPage)?.GetType().Name;
            }
        }

        /// <summary>
        /// Dates are read and written the British way (day first, en-GB month names) on every
        /// thread.
        /// </summary>
        public static void SetBritishFormats()
        {
            // The two Default settings cover threads that get no culture of their own, and the
            // next two set the calling thread directly, so both are needed to cover all threads.
            var british = new CultureInfo("en-GB");
            CultureInfo.DefaultThreadCurrentCulture = british;
            CultureInfo.DefaultThreadCurrentUICulture = british;
            Thread.CurrentThread.CurrentCulture = british;
            Thread.CurrentThread.CurrentUICulture = british;
        }

        public static bool Unlocked { get; set; } = false;
        /// <summary>
        /// Starts as true and stays so until other code sets it.
        /// </summary>
        public static bool IsInTestMode { get; set; } = true;
        public static bool DarkMode { get; set; } = false;
        public static string PatientSearchId { get; set; } = string.Empty;
        /// <summary>
        /// Created once with the class and shared by all readers; items added anywhere raise change
        /// events for any bound view.
        /// </summary>
        public static ObservableCollection<HealthBoardExtra> CheckNotifacations { get; set; }= new ObservableCollection<HealthBoardExtra>();

        /// <summary>
        /// Builds the application wide resources: formats, styles, templates and converters.
        /// </summary>
        private void InitializeComponent()
        {
            // Formats
            Resources.Add("NullableDateFormat", "dd-MMM-yyyy");
            Resources.Add("DateFormat", "{0:dd-MMM-yyyy}");
            Resources.Add("TimeFormat", "{0:HH:mm}");
            Resources.Add("DateTimeFormat", "{0:dd-MMM-yyyy HH:mm}");

            // Implicit styles
            var labelStyle = new Style(typeof(Label));
            labelStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = "Calibri" });
            Resources.Add(labelStyle);

            var buttonStyle = new Style(typeof(Button));
            buttonStyle.Setters.Add(DynamicSetter(Button.TextColorProperty, "GALLALIAWhite"));
            buttonStyle.Setters.Add(DynamicSetter(VisualElement.BackgroundColorProperty, "GALLALIABlue"));
            Resources.Add(buttonStyle);

            // Buttons
            var buttonDefault = new Style(typeof(Button));
            buttonDefault.Setters.Add(new Setter { Property = Button.TextColorProperty, Value = Color.Green });
            buttonDefault.Setters.Add(new Setter { Property = Button.FontFamilyProperty, Value = "Calibri" });
            buttonDefault.Setters.Add(DynamicSetter(VisualElement.BackgroundColorProperty, "GALLALIABlue"));
            Resources.Add("ButtonDefault", buttonDefault);

            var buttonSelected = new Style(typeof(Button));
            buttonSelected.Setters.Add(DynamicSetter(Button.TextColorProperty, "GALLALIAWhite"));
            buttonSelected.Setters.Add(DynamicSetter(VisualElement.BackgroundColorProperty, "DorleVioBlue"));
            Resources.Add("ButtonSelected", buttonSelected);

            var buttonSecondary = new Style(typeof(Button));
            buttonSecondary.Setters.Add(DynamicSetter(Button.TextColorProperty, "GALLALIAWhite"));
            buttonSecondary.Setters.Add(new Setter { Property = Button.FontFamilyProperty, Value = "Calibri" });
            buttonSecondary.Setters.Add(DynamicSetter(VisualElement.BackgroundColorProperty, "DorleVioBlue"));
            Resources.Add("ButtonSecondary", buttonSecondary);

            var buttonLogOut = new Style(typeof(Button));
            buttonLogOut.Setters.Add(DynamicSetter(Button.TextColorProperty, "GALLALIAWhite"));
            buttonLogOut.Setters.Add(new Setter { Property = Button.FontFamilyProperty, Value = "Calibri" });
            buttonLogOut.Setters.Add(DynamicSetter(VisualElement.BackgroundColorProperty, "GALLALIARed"));
            Resources.Add("ButtonLogOut", buttonLogOut);

            var buttonDisable = new Style(typeof(Button));
            buttonDisable.Setters.Add(DynamicSetter(Button.TextColorProperty, "GALLALIADarkGrey"));
            buttonDisable.Setters.Add(new Setter { Property = Button.FontFamilyProperty, Value = "Calibri" });
            buttonDisable.Setters.Add(DynamicSetter(VisualElement.BackgroundColorProperty, "GALLALIALightGrey"));
            buttonDisable.Setters.Add(new Setter { Property = VisualElement.IsEnabledProperty, Value = false });
            Resources.Add("ButtonDisable", buttonDisable);

            // Labels
            var transferLabel = new Style(typeof(Label));
            transferLabel.Setters.Add(DynamicSetter(Label.TextColorProperty, "GALLALIABlue"));
            transferLabel.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = "Calibri" });
            transferLabel.Setters.Add(new Setter { Property = Label.LineBreakModeProperty, Value = LineBreakMode.TailTruncation });
            transferLabel.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 16d });
            Resources.Add("TransferLabel", transferLabel);

            var labelListLargeScreen = new Style(typeof(Label));
            labelListLargeScreen.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 10d });
            labelListLargeScreen.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
            labelListLargeScreen.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            Resources.Add("GALLALIALabelListLargeScreen", labelListLargeScreen);

            var labelListStyle = new Style(typeof(Label));
            labelListStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 16d });
            labelListStyle.Setters.Add(DynamicSetter(Label.TextColorProperty, "GALLALIABlue"));
            labelListStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = "Calibri" });
            labelListStyle.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
            labelListStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center });
            labelListStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            Resources.Add("GALLALIALabelListStyle", labelListStyle);

            var titleStyle = new Style(typeof(Label));
            titleStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 20d });
            titleStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = "Calibri" });
            titleStyle.Setters.Add(DynamicSetter(Label.TextColorProperty, "DorleVioBlue"));
            titleStyle.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
            Resources.Add("GALLALIATitleStyle", titleStyle);

            var headingStyle = new Style(typeof(Label));
            headingStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 16d });
            headingStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = "Calibri" });
            headingStyle.Setters.Add(DynamicSetter(Label.TextColorProperty, "DorleVioBlue"));
            headingStyle.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
            Resources.Add("GALLALIAHeadingStyle", headingStyle);

            var subTitleFontSize = new Style(typeof(Label));
            subTitleFontSize.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = "Calibri" });
            subTitleFontSize.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 16d });
            Resources.Add("GALLALIASubTitleFontSize", subTitleFontSize);

            var bodyFontSize = new Style(typeof(Label));
            bodyFontSize.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = "Calibri" });
            bodyFontSize.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 16d });
            Resources.Add("GALLALIABodyFontSize", bodyFontSize);

            // Navigation
            var navigationPageStyle = new Style(typeof(NavigationPage));
            navigationPageStyle.Setters.Add(DynamicSetter(NavigationPage.BarTextColorProperty, "NavigationText"));
            navigationPageStyle.Setters.Add(DynamicSetter(NavigationPage.BarBackgroundColorProperty, "PrimaryDark"));
            Resources.Add(navigationPageStyle);

            var tabbedPageStyle = new Style(typeof(TabbedPage));
            tabbedPageStyle.Setters.Add(DynamicSetter(TabbedPage.BarTextColorProperty, "NavigationText"));
            tabbedPageStyle.Setters.Add(DynamicSetter(TabbedPage.BarBackgroundColorProperty, "PrimaryDark"));
            Resources.Add(tabbedPageStyle);

            // Icons
            Resources.Add("GALLALIAIcons", IconStyle(50d));
            Resources.Add("GALLALIAIcons20", IconStyle(20d));
            Resources.Add("GALLALIAIcons50", IconStyle(50d));
            Resources.Add("GALLALIAIcons100", IconStyle(100d));

            var gallaliaLabel = new Style(typeof(Label));
            gallaliaLabel.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Center });
            gallaliaLabel.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.End });
            gallaliaLabel.Setters.Add(DynamicSetter(Label.TextColorProperty, "GALLALIALightGrey"));
            gallaliaLabel.Setters.Add(new Setter { Property = Label.FontProperty, Value = new FontTypeConverter().ConvertFromInvariantString("Calibri") });
            gallaliaLabel.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 10d });
            Resources.Add("GALLALIALabel", gallaliaLabel);

            // Layouts
            var stackLayout = new Style(typeof(StackLayout));
            stackLayout.Setters.Add(new Setter { Property = StackLayout.OrientationProperty, Value = StackOrientation.Vertical });
            stackLayout.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.FillAndExpand });
            stackLayout.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.FillAndExpand });
            Resources.Add("GALLALIAStackLayout", stackLayout);

            var stackLayoutClear = new Style(typeof(StackLayout));
            stackLayoutClear.Setters.Add(new Setter { Property = StackLayout.OrientationProperty, Value = StackOrientation.Vertical });
            stackLayoutClear.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.FillAndExpand });
            stackLayoutClear.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.FillAndExpand });
            stackLayoutClear.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.Transparent });
            stackLayoutClear.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 5d });
            Resources.Add("GALLALIAStackLayoutClear", stackLayoutClear);

            // Side bar
            var sideBarInfo = new Style(typeof(Label));
            sideBarInfo.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Micro, typeof(Label)) });
            sideBarInfo.Setters.Add(DynamicSetter(Label.TextColorProperty, "GALLALIAWhite"));
            sideBarInfo.Setters.Add(new Setter { Property = Label.PaddingProperty, Value = new Thickness(10d, 0d) });
            sideBarInfo.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.CenterAndExpand });
            sideBarInfo.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.StartAndExpand });
            Resources.Add("GALLALIASideBarInfo", sideBarInfo);

            var sideBarItem = new Style(typeof(Label));
            sideBarItem.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 20d });
            sideBarItem.Setters.Add(DynamicSetter(Label.TextColorProperty, "GALLALIAWhite"));
            sideBarItem.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.CenterAndExpand });
            sideBarItem.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.CenterAndExpand });
            Resources.Add("GALLALIASideBarItem", sideBarItem);

            var sideBarPortrait = new Style(typeof(Grid));
            sideBarPortrait.Setters.Add(new Setter { Property = Grid.ColumnProperty, Value = 1 });
            sideBarPortrait.Setters.Add(new Setter { Property = Grid.ColumnSpanProperty, Value = 4 });
            sideBarPortrait.Setters.Add(DynamicSetter(VisualElement.BackgroundColorProperty, "DorleVioBlue"));
            sideBarPortrait.Setters.Add(new Setter { Property = Grid.RowSpacingProperty, Value = 10d });
            sideBarPortrait.Setters.Add(new Setter { Property = Grid.ColumnSpacingProperty, Value = 10d });
            Resources.Add("SideBarPortrait", sideBarPortrait);

            // Main view
            var mainViewPortrait = new Style(typeof(ContentView));
            mainViewPortrait.Setters.Add(new Setter { Property = Grid.RowProperty, Value = 1 });
            mainViewPortrait.Setters.Add(new Setter { Property = Grid.RowSpanProperty, Value = 2 });
            mainViewPortrait.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.White });
            mainViewPortrait.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
            mainViewPortrait.Setters.Add(new Setter { Property = Grid.ColumnProperty, Value = 0 });
            mainViewPortrait.Setters.Add(new Setter { Property = Grid.ColumnSpanProperty, Value = 2 });
            Resources.Add("MainViewPortrait", mainViewPortrait);

            var mainViewLandscape = new Style(typeof(ContentView));
            mainViewLandscape.Setters.Add(new Setter { Property = Grid.RowProperty, Value = 0 });
            mainViewLandscape.Setters.Add(new Setter { Property = Grid.RowSpanProperty, Value = 5 });
            mainViewLandscape.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.White });
            mainViewLandscape.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
            mainViewLandscape.Setters.Add(new Setter { Property = Grid.ColumnProperty, Value = 1 });
            mainViewLandscape.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0d, 0d, 0d, 0d) });
            Resources.Add("MainViewLandscape", mainViewLandscape);

            // Navigation bar
            var navBarPortrait = new Style(typeof(Grid));
            navBarPortrait.Setters.Add(new Setter { Property = Grid.RowSpanProperty, Value = 2 });
            navBarPortrait.Setters.Add(new Setter { Property = Grid.ColumnSpanProperty, Value = 2 });
            navBarPortrait.Setters.Add(new Setter { Property = Grid.ColumnSpacingProperty, Value = 0d });
            navBarPortrait.Setters.Add(new Setter { Property = Grid.RowSpacingProperty, Value = 0d });
            navBarPortrait.Setters.Add(new Setter { Property = Grid.RowProperty, Value = 2 });
            navBarPortrait.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 90d });
            Resources.Add("NavBarPortrait", navBarPortrait);

            // Converters
            Resources.Add("DeceasedItemConverter", new DeceasedItemConverter());
            Resources.Add("InverseBooleanConverter", new InverseBooleanConverter());
            Resources.Add("SelectedItemConverter", new ItemSelectedItemConverter());
            Resources.Add("AppearingItemConverter", new ItemAppearingConverter());
            Resources.Add("NWMarginConverter", new MarginConverter());
        }

        /// <summary>
        /// Creates a setter whose value follows a dynamic resource.
        /// </summary>
        private static Setter DynamicSetter(BindableProperty property, string key)
            => new Setter { Property = property, Value = new DynamicResource(key) };

        /// <summary>
        /// Creates a square icon style of the given size.
        /// </summary>
        private static Style IconStyle(double size)
        {
            // The size is applied to both width and height, so IconStyle(20d) yields a 20 by 20
            // icon; GALLALIAIcons and GALLALIAIcons50 are separate instances with the same 50
            // size.
            var style = new Style(typeof(SVG));
            style.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = size });
            style.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = size });
            return style;
        }
    }
}
