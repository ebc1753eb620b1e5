using System.Collections.ObjectModel;
using CalveTix.Data;
using CalveTix.Helpers;
using CalveTix.Models.CustomModels;
using CalveTix.Services;
using CalveTix.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        public App()
        {
            // The factory runs each time the template is used, so every empty list gets its own
            // layout. Add throws if "NoMatches" already exists.
            Resources.Add("NoMatches", new DataTemplate(() =>
            {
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

            InitializeComponent();
        }

        public static bool Unlocked { get; set; } = false;
        public static bool IsInTestMode { get; set; } = true;
        public static bool DarkMode { get; set; } = false;
        public static string PatientSearchId { get; set; } = string.Empty;
        /// <summary>
        /// Views bound to this collection see items added or removed, but assigning a new
        /// collection is not announced to them.
        /// </summary>
        public static ObservableCollection<HealthBoardExtra> CheckNotifacations { get; set; }= new ObservableCollection<HealthBoardExtra>();
    }
}
