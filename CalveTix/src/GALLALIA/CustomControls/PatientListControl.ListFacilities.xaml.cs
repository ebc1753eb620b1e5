/*
 * Shows a collection of patient records by writing a count label, binding the items to a list view
 * and swapping the loader for the content. Every UI change is queued onto the main thread, and a
 * failed data request shows an empty-result message instead.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.ObjectModel;
using CalveTix.GALLALIA.Models;
using Syncfusion.SfPullToRefresh.XForms;
using Syncfusion.ListView.XForms;
using Xamarin.Forms.Internals;

namespace CalveTix.GALLALIA.CustomControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PatientListControl : StackLayout
    {
        public PatientListControl()
        {
            InitializeComponent();
        }

        public async Task LoadListFacilities(ObservableCollection<Patients> items)
        {
            // Not awaited, so the label update may run after SetFacilities returns. For three
            // items the label reads "3 record(s) found".
            Device.BeginInvokeOnMainThread(() =>
            {
                Threshold.Text = items.Count.ToString() + " record(s) found";
            });

            await this.SetFacilities(items);
        }

        public async Task SetFacilities(ObservableCollection<Patients> items)
        {
              // The five updates are queued separately, so they can run in any order; the method
              // returns once all have run.
              await Task.WhenAll(
                Task.Run(() => Device.InvokeOnMainThreadAsync(() => Threshold.Text = items.Count.ToString() + " record(s) found")),
                Task.Run(() => Device.InvokeOnMainThreadAsync(() => PatientLst.ItemsSource = items)),
                Task.Run(() => Device.InvokeOnMainThreadAsync(() => adornment.IsVisible = true)),
                Task.Run(() => Device.InvokeOnMainThreadAsync(() => loader.IsVisible = false)),
                Task.Run(() => Device.InvokeOnMainThreadAsync(() => InnerPage.IsVisible = true))
            );
        }

        void OnDataRequestFailed(object sender, RequestFailedEventArgs args)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                Threshold.Text = "No record found!";
                // Pull-to-refresh is switched off after a failure, so the user can't retry by
                // pulling.
                OuterPage.HasPullToRefresh = false;
                loader.IsVisible = false;
            });
        }
    }
}
