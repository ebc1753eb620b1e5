/*
 * Holds the state for a popup that shows a PDF: a title, the document stream, display flags bound
 * by the view, and a command that closes the popup. The constructors set only the title and,
 * optionally, the stream; the other properties are assigned after construction.
 */
using System.IO;
using System.Windows.Input;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace CalveTix.ViewModels.Shared
{
    public class PDFViewerPageViewModel : GeneralViewModel
    {

        public override string PageName => "PDF Viewer Page Popup";
        /// <summary>
        /// For subclasses; leaves every property at its default.
        /// </summary>
        protected PDFViewerPageViewModel()
        {
        }

        public PDFViewerPageViewModel(Stream pdfStream, string title)
        {
            Title = title;
            PDFDocumentStream = pdfStream;
        }
        /// <summary>
        /// Leaves PDFDocumentStream null for callers that assign the stream later.
        /// </summary>
        public PDFViewerPageViewModel(string title)
        {
            Title = title;
        }


        private string _title;
        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        private bool showComments;
        public bool ShowComments
        {
            get => showComments;
            set => SetProperty(ref showComments, value);
        }

        private bool _showSingleDetails;
        public bool ShowSingleDetails
        {
            get => _showSingleDetails;
            set => SetProperty(ref _showSingleDetails, value);
        }

        private string _signedOffDetails;
        public string SignedOffDetails
        {
            get => _signedOffDetails;
            set => SetProperty(ref _signedOffDetails, value);
        }
        private Stream _pdfDocumentStream;
        public Stream PDFDocumentStream
        {
            get => _pdfDocumentStream;
            // Only the reference is stored, and nothing in this class disposes the stream.
            set => SetProperty(ref _pdfDocumentStream, value);
        }
        /// <summary>
        /// A new Command is built on each read; PopAsync(true) removes the top popup with
        /// animation.
        /// </summary>
        public ICommand ExitCommand => new Command(async () =>
        {
            await PopupNavigation.Instance.PopAsync(true);
        });
        
    }
}
