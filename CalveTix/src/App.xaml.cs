/*
 * Sets up the app's dependency injection container and its first page. The constructor loads the
 * XAML, builds the container with ConfigureServices, stores it on
 * Instance.Current.ServiceProvider, and then resolves AppShell from it as the main page. The
 * IpAddressManager property reads that same shared provider, so it only works after the
 * constructor has assigned it. Resuming is handed to Instance.Current.OnResume. AuthContext and
 * AppShellInstance are static, with setters that only code in this assembly can call.
 */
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
            // InitializeComponent runs before the container is built, so resources declared in
            // App's XAML are loaded before AppShell and anything it depends on are constructed.
            InitializeComponent();

            //// Create the AppShell page
            Instance.Current.ServiceProvider = ConfigureServices();
            // The provider must be assigned on the line above before this call, because this line
            // and the IpAddressManager property both read Instance.Current.ServiceProvider.
            // AppShell is registered as a singleton, so every later GetService<AppShell> returns
            // this same instance.
            var appShell = Instance.Current.ServiceProvider.GetService<AppShell>();
            // SetMainPage writes to Current.MainPage, and Current is this running App, so the
            // resolved shell becomes the root page.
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
            // Each call starts from a new collection. Calling ConfigureServices a second time
            // gives a separate container with its own singletons, not shared with the first.
            var services = new ServiceCollection();

            // Configure DB, Memory Cache and Http Client
            services.ConfigureDatabaseServices();
            // Registration order does not decide resolution. Only when a service type is
            // registered more than once does the later registration win for a single GetService
            // call.
            services.ConfigureMemoryCacheServices();
            services.ConfigureTransientHttpServices();

            // Repositories
            services.AddSingleton<IAppRepository, AppRepository>();
            // ApiKeyManager and IpAddressManager are registered as concrete classes with no
            // interface, so they must be requested by their class type.
            services.AddSingleton<ApiKeyManager>();
            services.AddSingleton<IpAddressManager>();
            services.AddSingleton<IProfileRepository, ProfileRepository>();
            services.AddSingleton<IMyDeceasedsRepository, MyDeceasedsRepository>();
            // Transient repositories give a new instance on every resolution. A singleton that
            // receives one keeps that one instance for the life of the container.
            services.AddTransient<ILinkedMembersRepository, LinkedMembersRepository>();
            services.AddTransient<IMessagesRepository, MessagesRepository>();
            

            // View Models
            services.AddSingleton<AppViewModel>();
            // Singleton view models keep their state for the app's lifetime, across every page
            // that resolves them. Transient ones, such as LinkedMembersViewModel, start fresh each
            // time they are resolved.
            services.AddSingleton<MyDeceasedsViewModel>();
            services.AddSingleton<MyDeceasedModalViewModel>();
            services.AddTransient<LinkedMembersViewModel>();
            services.AddTransient<MessagesViewModel>();
            // Registered as transient, so each time it is requested it starts with no state left
            // over from an earlier modal.
            services.AddTransient<SearchMyDeceasedsModalViewModel>();
            // BookingApplicationViewModel is a singleton, so its data persists between uses unless
            // it is cleared explicitly.
            services.AddSingleton<BookingApplicationViewModel>();
            services.AddTransient<AddDeceasedNoteViewModel>();
            services.AddTransient<PDFViewerViewModel>();
            services.AddTransient<TransferProcessViewModel>();
            services.AddSingleton<CompletionViewModel>();
            services.AddTransient<AmendApplicationViewModel>();
            services.AddTransient<RebookingViewModel>();
            services.AddTransient<CheckCertificateViewModel>();
            services.AddSingleton<ApplyCertificateViewModel>();
            services.AddTransient<PendingPaymentViewModel>();
            services.AddTransient<LinkPRModalViewModel>();

            // Pages
            services.AddSingleton<AppShell>();
            // Singleton pages are built once, on first resolution, and the same object is reused
            // after that.
            services.AddSingleton<MyDeceasedsPage>();
            services.AddSingleton<AddDeceasedNotePage>();
            services.AddSingleton<ProfileMenuPage>();
            // SearchMyDeceasedsModalPage, PDFViewerPage, TransferProcessPage and CompletionPage
            // are transient, so each request creates a new page object.
            services.AddTransient<SearchMyDeceasedsModalPage>();
            services.AddTransient<PDFViewerPage>();
            services.AddTransient<TransferProcessPage>();
            services.AddTransient<CompletionPage>();
            // MyApplicationsPage and the pages after it are singletons, so their state remains
            // when the user returns to them.
            services.AddSingleton<MyApplicationsPage>();
            services.AddSingleton<ApplyCertificatePage>();
            services.AddSingleton<PendingPaymentPage>();

            // Services
            services.AddSingleton<ProfileService>();
            // Every service in this block is a singleton. One instance serves all consumers in the
            // container, so any state a service keeps between calls is shared across the app.
            services.AddSingleton<MyDeceasedsService>();
            services.AddSingleton<LookupService>();
            services.AddSingleton<TitlesService>();
            // Deceased and living certificate lookups are separate classes, each registered under
            // its own concrete type.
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
            // Deceased and living PDF application services are likewise registered side by side as
            // separate concrete types.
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
            // LinkedMembersService is a singleton, while LinkedMembersRepository above is
            // transient. The scopes are independent registrations.
            services.AddSingleton<LinkedMembersService>();
            services.AddSingleton<PaymentService>();
            // RefreshTokenService is a single shared instance, as are DeactivateService and
            // ActivateService that follow.
            services.AddSingleton<RefreshTokenService>();
            services.AddSingleton<DeactivateService>();
            services.AddSingleton<ActivateService>();
            services.AddSingleton<MessagesService>();
            services.AddSingleton<NotificationService>();
            // EditDeceasedService closes the list. A new service also needs a line here before
            // GetService can return it rather than null.
            services.AddSingleton<EditDeceasedService>();

            // BuildServiceProvider creates no singletons yet. Each is constructed lazily the first
            // time it is resolved. With the default options, a missing constructor dependency only
            // fails when that type is first requested, not at build time.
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

            // Templates
            Resources.Add("EmtpyCollectionTemplate", new DataTemplate(LoadEmptyCollectionTemplate));

        #endregion
    }
}
