/*
 * Wraps a Syncfusion PDF viewer with toolbars, page-number navigation and text search, and shows
 * whatever stream is set on the bindable PdfStream. Setting PdfStream runs PDFPropertyChanged,
 * which hands a non-null stream to the viewer. The constructor subscribes to display changes so
 * that the toolbars are hidden on short screens, and wires up the page-entry and search events.
 * The upper toolbar's width follows the main page's width once construction has finished.
 */
using System;
using System.IO;
using Syncfusion.SfPdfViewer.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.GALLALIA.CustomControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PDFViewerControl : ContentView
    {
        public static BindableProperty PdfStreamProperty = BindableProperty.Create(nameof(PdfStream), typeof(Stream), typeof(PDFViewerControl), null, BindingMode.TwoWay, null, PDFPropertyChanged, null, null);

        private readonly bool isPageInitiated;
        private readonly SfPdfViewer pdfViewer;

        public PDFViewerControl()
        {
            InitializeComponent();

            // The static display event holds only a weak reference, so it does not keep this
            // control alive; once the control is collected, the handler removes itself on the next
            // display change.
            var weakSelf = new WeakReference<PDFViewerControl>(this);
            EventHandler<DisplayInfoChangedEventArgs> displayHandler = null;
            displayHandler = (s, args) =>
            {
                if (weakSelf.TryGetTarget(out var control))
                {
                    control.OnMainDisplayInfoChanged(s, args);
                }
                else
                {
                    DeviceDisplay.MainDisplayInfoChanged -= displayHandler;
                }
            };
            DeviceDisplay.MainDisplayInfoChanged += displayHandler;
            // Sets the toolbar visibility for the current screen, since the event fires only on
            // later changes.
            OnMainDisplayInfoChanged(null, null);

            pdfViewer = pdfViewerControl;
            pdfViewerControl.TextMatchFound += PdfViewerControl_TextMatchFound;
            pageNumberEntry.Completed += PageNumberEntry_Completed;

            pdfViewer.SetBinding(SfPdfViewer.InputFileStreamProperty, new Binding("PdfStreamProperty", BindingMode.Default, null, null, null, this));

            isPageInitiated = true;
        }

        void OnMainDisplayInfoChanged(object sender, DisplayInfoChangedEventArgs e)
        {
            // The height is in device-independent units: 1920 px at density 3 gives 640, so the
            // toolbars are shown, while 1080 px at density 3 gives 360, so they are hidden.
            var show = DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density > 600;
            UpperToolbar.IsVisible = show;
            BottomToolbar.IsVisible = show;
        }

        void PageNumberEntry_Completed(object sender, EventArgs e)
        {
            // Unparsable text yields 0, which matches neither branch and is ignored; with a
            // PageCount of 10, "12" resets the entry to the current page, while "3" jumps to page
            // 3.
            int.TryParse(pageNumberEntry.Text, out var pageNumber);
            if (pageNumber > pdfViewerControl.PageCount || pageNumber < 0)
            {
                pageNumberEntry.Text = pdfViewerControl.PageNumber.ToString();
            }
            else if (pageNumber > 0)
            {
                pdfViewerControl.GoToPage(pageNumber);
            }
        }

        static void PDFPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var pdfViewerControlControl = (PDFViewerControl)bindable;

            // A null stream is ignored, so the previously loaded document stays displayed.
            if (pdfViewerControlControl.PdfStream == null)
            {
                return;
            }

            pdfViewerControlControl.pdfViewer.InputFileStream = pdfViewerControlControl.PdfStream;
            pdfViewerControlControl.pdfViewer.AnnotationMode = AnnotationMode.None;
        }
        public Stream PdfStream
        {
            set => SetValue(PdfStreamProperty, value);
            get => (Stream)GetValue(PdfStreamProperty);
        }

        protected override void OnSizeAllocated(double w, double h)
        {
            base.OnSizeAllocated(w, h);
            if (Application.Current.MainPage != null)
            {
                // isPageInitiated keeps this from running before the constructor has finished.
                if (Application.Current.MainPage.Width > 0 &&
                    isPageInitiated)
                {
                    UpperToolbar.WidthRequest = Application.Current.MainPage.Width;
                }
            }
        }

        void OnSearchClicked(object sender, EventArgs e)
        {
            textSearchEntry.Focus();
        }

        void PdfViewerControl_TextMatchFound(object sender, TextMatchFoundEventArgs args)
        {
            // Nothing here hides these buttons again after a match has been found.
            searchNextButton.IsVisible = true;
            searchPreviousButton.IsVisible = true;
        }
    }
}
