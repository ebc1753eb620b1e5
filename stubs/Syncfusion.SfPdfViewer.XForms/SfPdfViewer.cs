// Stands in for Syncfusion's SfPdfViewer: loads the PDF stream, counts its pages, shows the current page's text, pages through it and searches it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Input;
using Xamarin.Forms;

namespace Syncfusion.SfPdfViewer.XForms
{
    public enum AnnotationMode { None, Highlight, Underline, StrikeThrough, Ink, FreeText, Shape }

    public class Toolbar
    {
        public bool Enabled { get; set; } = true;
    }

    public class TextMatchFoundEventArgs : EventArgs
    {
        public string SearchedText { get; internal set; }
        public int PageNumber { get; internal set; }
    }

    public class SfPdfViewer : ContentView
    {
        public static readonly BindableProperty InputFileStreamProperty =
            BindableProperty.Create(nameof(InputFileStream), typeof(Stream), typeof(SfPdfViewer), null,
                propertyChanged: (b, o, n) => ((SfPdfViewer)b).Load((Stream)n));

        /// <summary>
        /// Only the current page's extracted text is shown in a label, where Syncfusion's viewer
        /// draws the pages themselves.
        /// </summary>
        readonly Label pageText = new Label();
        IList<string> pages = new List<string>();
        int pageNumber;
        string searchedText;
        int matchPage, matchIndex = -1;

        public SfPdfViewer()
        {
            Content = new ScrollView { Content = pageText };
            GoToPageCommand = new Command<object>(p => { if (int.TryParse(p?.ToString(), out var n)) GoToPage(n); });
            GoToNextPageCommand = new Command(() => GoToPage(PageNumber + 1));
            GoToPreviousPageCommand = new Command(() => GoToPage(PageNumber - 1));
            SearchNextTextCommand = new Command<string>(text => Search(text, true));
            SearchPreviousTextCommand = new Command<string>(text => Search(text, false));
        }

        public event EventHandler<TextMatchFoundEventArgs> TextMatchFound;

        public Stream InputFileStream
        {
            get => (Stream)GetValue(InputFileStreamProperty);
            set => SetValue(InputFileStreamProperty, value);
        }

        public int PageCount => pages.Count;

        public int PageNumber
        {
            get => pageNumber;
            private set
            {
                pageNumber = value;
                pageText.Text = value > 0 ? pages[value - 1] : string.Empty;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Toolbar, EnableScrollHead, ZoomPercentage and AnnotationMode are only stored; nothing in
        /// this stub reads them, so they change neither display nor input.
        /// </summary>
        public Toolbar Toolbar { get; set; } = new Toolbar();
        public bool EnableScrollHead { get; set; } = true;
        public double ZoomPercentage { get; set; } = 100;
        public AnnotationMode AnnotationMode { get; set; }

        public ICommand GoToPageCommand { get; }
        public ICommand GoToNextPageCommand { get; }
        public ICommand GoToPreviousPageCommand { get; }
        public ICommand SearchNextTextCommand { get; }
        public ICommand SearchPreviousTextCommand { get; }

        public void GoToPage(int number)
        {
            if (number >= 1 && number <= PageCount)
                PageNumber = number;
        }

        void Load(Stream stream)
        {
            pages = stream == null ? new List<string>() : PdfText.Pages(stream);
            searchedText = null;
            OnPropertyChanged(nameof(PageCount));
            PageNumber = PageCount > 0 ? 1 : 0;
        }

        // Finds the next (or previous) match after the last one, across pages, and shows its page.
        void Search(string text, bool forward)
        {
            if (string.IsNullOrEmpty(text) || PageCount == 0)
                return;
            if (!string.Equals(text, searchedText, StringComparison.OrdinalIgnoreCase))
            {
                searchedText = text;
                matchPage = forward ? 0 : PageCount - 1;
                matchIndex = forward ? -1 : int.MaxValue;
            }
            for (int tried = 0; tried <= PageCount; tried++)
            {
                var page = pages[matchPage];
                var index = forward
                    ? (matchIndex + 1 <= page.Length ? page.IndexOf(text, matchIndex + 1, StringComparison.OrdinalIgnoreCase) : -1)
                    : (matchIndex > 0 ? page.LastIndexOf(text, Math.Min(matchIndex - 1, page.Length - 1), StringComparison.OrdinalIgnoreCase) : -1);
                if (index >= 0)
                {
                    matchIndex = index;
                    GoToPage(matchPage + 1);
                    TextMatchFound?.Invoke(this, new TextMatchFoundEventArgs { SearchedText = text, PageNumber = matchPage + 1 });
                    return;
                }
                matchPage = (matchPage + (forward ? 1 : PageCount - 1)) % PageCount;
                matchIndex = forward ? -1 : int.MaxValue;
            }
        }
    }
}
