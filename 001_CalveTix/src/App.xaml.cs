using System;
using CalveTix.Models;
using CalveTix.GALLALIA.Views.ProfileView;
using CalveTix.GALLALIA.Views.MyDeceasedsView;
using CalveTix.Services;
using CalveTix.Utility;
using CalveTix.GALLALIA.Repositories.MyDeceasedsRepository;
using CalveTix.GALLALIA.ViewModels.MyDeceasedsViewModel;
using CalveTix.GALLALIA.ViewModels.AppViewModel;
using CalveTix.GALLALIA.Repositories.AppRepository;
using CalveTix.GALLALIA.Services;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using CalveTix.Services.ProfileRepository;
using CalveTix.GALLALIA.Services.LookupServices;
using CalveTix.GALLALIA.Views.LookupsView;
using CalveTix.GALLALIA.ViewModels.LookupViewModel;
using CalveTix.GALLALIA.Services.TitlesServices;
using CalveTix.GALLALIA.Views.TitlesView;
using CalveTix.GALLALIA.ViewModels.TitlesViewModel;
using CalveTix.GALLALIA.ViewModels.AddDeceasedModalViewModel;
using CalveTix.GALLALIA.Views.AddDeceasedNoteView;
using CalveTix.GALLALIA.ViewModels.AddDeceasedNoteViewModel;
using CalveTix.GALLALIA.Services.CertificatesServices;
using Microsoft.Extensions.DependencyInjection;
using CalveTix.GALLALIA.Converters;
using CalveTix.GALLALIA.ViewModels.PDFViewer;
using CalveTix.GALLALIA.Views.PDFViewerView;
using CalveTix.GALLALIA.ViewModels.TransferProcessViewModel;
using CalveTix.GALLALIA.Views.TransferProcessView;
using CalveTix.GALLALIA.Services.CheckCertificateServices;
using CalveTix.GALLALIA.Services.CompletionApplicationServices;
using CalveTix.GALLALIA.Services.ReBookingServices;
using CalveTix.GALLALIA.Services.CancelApplicationServices;
using CalveTix.GALLALIA.Services.ApplicationPDFServices;
using CalveTix.GALLALIA.Services.GetAmendmentDetailsServices;
using CalveTix.GALLALIA.Services.AmendApplicationServices;
using CalveTix.GALLALIA.Services.AmendmentHistoryServices;
using CalveTix.GALLALIA.ViewModels.ApplyCertificateViewModel;
using CalveTix.GALLALIA.Views.ApplyCertificateView;
using CalveTix.GALLALIA.ViewModels.CheckCertificateViewModel;
using CalveTix.GALLALIA.Services.PrepareBookingServices;
using CalveTix.GALLALIA.ViewModels.ReBookingViewModel;
using CalveTix.GALLALIA.Services.PrepareAmendmentServices;
using CalveTix.GALLALIA.ViewModels.AmendApplicationViewModel;
using CalveTix.GALLALIA.Services.SubmitDeceasedJointApplicationServices;
using CalveTix.GALLALIA.ViewModels.CompletionViewModel;
using CalveTix.GALLALIA.Views.CompletionView;
using CalveTix.GALLALIA.Services.GetFamilyMemberServices;
using CalveTix.GALLALIA.Services.DeceasedApplicationServices;
using CalveTix.GALLALIA.Services.TransferProcessServices;
using CalveTix.GALLALIA.Services.TransferDeclarationServices;
using CalveTix.GALLALIA.Services.GetBookingFeeServices;
using CalveTix.GALLALIA.ViewModels.PendingPaymentViewModel;
using CalveTix.GALLALIA.Views.PendingPaymentView;
using CalveTix.GALLALIA.Services.MemberServices;
using CalveTix.GALLALIA.ViewModels.LinkedMembersViewModel;
using CalveTix.GALLALIA.Views.LinkedMembersView;
using CalveTix.GALLALIA.Services.PaymentServices;
using CalveTix.GALLALIA.Services.RefreshTokenServices;
using CalveTix.GALLALIA.Services.DeactivateServices;
using CalveTix.GALLALIA.Services.ActivateServices;
using CalveTix.GALLALIA.ViewModels.LinkPRModalViewModel;
using CalveTix.GALLALIA.Services.NotificationServices;
using CalveTix.GALLALIA.ViewModels.BookingApplicationViewModel;
using CalveTix.GALLALIA.Services.GetEligibleFamilyMemberServices;
using CalveTix.GALLALIA.Services.EditDeceasedServices;

namespace CalveTix
{
    public partial class App : Application
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the Microsoft Authentication context.
        /// </summary>
        public static AuthenticationContextHelper AuthContext { get; internal set; }

        /// <summary>
        /// Gets or sets a reference to the AppShell page.
        /// </summary>
        public static AppShell AppShellInstance { get; internal set; }

        /// <summary>
        /// Gets the IpAddressManager.
        /// </summary>
        public IpAddressManager IpAddressManager => Instance.Current.ServiceProvider.GetService<IpAddressManager>();

        #endregion
        #region Contructor

        /// <summary>
        /// Initializes a new instance of the <see cref="App" /> class.
        /// </summary>
        public App()
        {
            // Resources must exist before any page is resolved, because pages built from the
            // container can look up these styles and converters as soon as they are constructed.
            InitializeComponent();

            //// Create the AppShell page
            Instance.Current.ServiceProvider = ConfigureServices();
            // The service provider has to be assigned before AppShell is resolved, since code
            // reached through Instance.Current.ServiceProvider would otherwise see no container
            // while the shell and its pages are being built.
            var appShell = Instance.Current.ServiceProvider.GetService<AppShell>();
            // The shell comes from the container as a singleton, so later lookups of AppShell get
            // this same main page instance.
            SetMainPage(appShell);
        }

        #endregion
        #region Methods

        /// <summary>
        /// Sets the main page for the app.
        /// </summary>
        /// <param name="page">The page to use as the main page.</param>
        public static void SetMainPage(Page page) => Current.MainPage = page;


        /// <summary>
        /// Configures the .NET core build in DI container services.
        /// </summary>
        /// <returns>The service collection.</returns>
        public static IServiceProvider ConfigureServices()
        {
            // Every type resolved through the provider must be registered here; GetService returns
            // null for an unregistered type rather than throwing.
            var services = new ServiceCollection();

            // Configure DB, Memory Cache and Http Client
            services.ConfigureDatabaseServices();
            // Database, cache and HTTP registrations come first so the repositories and services
            // below can take them as constructor dependencies.
            services.ConfigureMemoryCacheServices();
            services.ConfigureTransientHttpServices();

            // Repositories
            services.AddSingleton<IAppRepository, AppRepository>();
            // Singletons live for the whole app and are shared by every consumer, so any state
            // they hold survives navigation between pages.
            services.AddSingleton<ApiKeyManager>();
            services.AddSingleton<IpAddressManager>();
            services.AddSingleton<IProfileRepository, ProfileRepository>();
            services.AddSingleton<IMyDeceasedsRepository, MyDeceasedsRepository>();
            // Transient registrations give a new instance per resolution, so each resolving
            // consumer gets its own copy.
            services.AddTransient<ILinkedMembersRepository, LinkedMembersRepository>();
            services.AddTransient<IMessagesRepository, MessagesRepository>();
            

            // View Models
            services.AddSingleton<AppViewModel>();
            // A singleton view model keeps its loaded list and selection between visits to its
            // page; changing it to transient resets that state on each resolution.
            services.AddSingleton<MyDeceasedsViewModel>();
            // Shared with every consumer that resolves it, so values set for one modal use are
            // still present the next time it is resolved.
            services.AddSingleton<MyDeceasedModalViewModel>();
            services.AddTransient<LinkedMembersViewModel>();
            services.AddTransient<MessagesViewModel>();
            // Transient so each search modal starts with empty criteria.
            services.AddTransient<SearchMyDeceasedsModalViewModel>();
            services.AddSingleton<BookingApplicationViewModel>();
            services.AddTransient<AddDeceasedNoteViewModel>();
            services.AddTransient<PDFViewerViewModel>();
            services.AddTransient<TransferProcessViewModel>();
            // Singleton, so a completion flow keeps its state across reopenings of the page even
            // though CompletionPage itself is transient.
            services.AddSingleton<CompletionViewModel>();
            services.AddTransient<AmendApplicationViewModel>();
            services.AddTransient<RebookingViewModel>();
            services.AddTransient<CheckCertificateViewModel>();
            // Paired with the singleton ApplyCertificatePage below, so the page and its view model
            // persist together.
            services.AddSingleton<ApplyCertificateViewModel>();
            services.AddTransient<PendingPaymentViewModel>();
            services.AddTransient<LinkPRModalViewModel>();

            // Pages
            services.AddSingleton<AppShell>();
            // A singleton page is created once and reused; a page registered this way must not be
            // pushed onto the navigation stack twice at the same time.
            services.AddSingleton<MyDeceasedsPage>();
            services.AddSingleton<AddDeceasedNotePage>();
            services.AddSingleton<ProfileMenuPage>();
            // Transient pages are created fresh on every resolution, which suits modals and
            // viewers opened repeatedly with different data.
            services.AddTransient<SearchMyDeceasedsModalPage>();
            services.AddTransient<PDFViewerPage>();
            services.AddTransient<TransferProcessPage>();
            services.AddTransient<CompletionPage>();
            // Registered as its own concrete type, so it is resolved by that type rather than
            // through an interface.
            services.AddSingleton<MyApplicationsPage>();
            services.AddSingleton<ApplyCertificatePage>();
            services.AddSingleton<PendingPaymentPage>();

            // Services
            services.AddSingleton<ProfileService>();
            services.AddSingleton<MyDeceasedsService>();
            services.AddSingleton<LookupService>();
            services.AddSingleton<TitlesService>();
            services.AddSingleton<GetDeceasedCertificateService>();
            services.AddSingleton<GetLivingCertificateService>();
            services.AddSingleton<DeceasedApplicationService>();
            services.AddSingleton<GetFamilyMemberService>();
            services.AddSingleton<GetBookingFeeService>();
            services.AddSingleton<TransferDeclarationService>();
            services.AddSingleton<TransferProcessService>();
            services.AddSingleton<CheckCertificateService>();
            services.AddSingleton<CompletionApplicationService>();
            services.AddSingleton<ReBookingService>();
            services.AddSingleton<CancelApplicationService>();
            services.AddSingleton<DeceasedPDFApplicationService>();
            services.AddSingleton<LivingPDFApplicationService>();
            services.AddSingleton<GetAmendmentDetailsService>();
            services.AddSingleton<AmendApplicationService>();
            services.AddSingleton<AmendmentHistoryService>();
            services.AddSingleton<GetEligibleFamilyMemberService>();
            services.AddSingleton<PrepareBookingService>();
            services.AddSingleton<PrepareAmendmentService>();
            services.AddSingleton<SubmitDeceasedJointApplicationService>();
            services.AddSingleton<MemberService>();
            services.AddSingleton<LinkedMembersService>();
            services.AddSingleton<PaymentService>();
            services.AddSingleton<RefreshTokenService>();
            services.AddSingleton<DeactivateService>();
            services.AddSingleton<ActivateService>();
            services.AddSingleton<MessagesService>();
            services.AddSingleton<NotificationService>();
            services.AddSingleton<EditDeceasedService>();

            // Building freezes the registrations; services added to the collection after this call
            // are not visible to the returned provider.
            return services.BuildServiceProvider();
        }

        /// <summary>
        /// Handles when the application resumes.
        /// </summary>
        protected override async void OnResume()
        {
            // Call base code of our logic
            await Instance.Current.OnResume();
        }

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

            // Templates
            Resources.Add("EmtpyCollectionTemplate", new DataTemplate(LoadEmptyCollectionTemplate));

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

        #endregion
    }
}
