/*
 * Metadata for one stored document, plus a thumbnail that is held as a base64 string and turned
 * into an image source when the UI needs it.
 */
using System;
using System.IO;
using Xamarin.Forms;

namespace CalveTix.Models
{
    public class DocumentDetail
    {
        public Guid ID { get; set; }
        public string GMCCode { get; set; }
        public string Content { get; set; }
        public string TypeCode { get; set; }
        public bool Draft { get; set; }
        public string SourceLHB { get; set; }
        public Guid DocumentID { get; set; }
        public string Author { get; set; }
        public Guid SuperSessionSetID { get; set; }
        public string MIMEType { get; set; }
        public bool IsSensitive { get; set; }
        public DateTime DocumentDateTime { get; set; }
        public bool Searchable { get; set; }
        public int SequenceNumber { get; set; }
        public DateTime EventDateTime { get; set; }
        public bool ReadOnly { get; set; }
        public string VersionDescription { get; set; }
        public string MisfiledBy { get; set; }
        public DateTime MisfiledDate { get; set; }
        public string MisfilingAcceptedBy { get; set; }
        public DateTime MisfilingAcceptedOn { get; set; }
        public string LocationCode { get; set; }
        public string Title { get; set; }
        public string Thumbnail { get; set; }

        /// <summary>
        /// Each read builds a new ImageSource and returns null when Thumbnail is blank. The base64
        /// text is decoded inside the stream factory, so bad base64 raises a FormatException only
        /// when the image source opens the stream, not when this getter runs.
        /// </summary>
        public ImageSource ThumbnailImage
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(Thumbnail))
                {
                    // The factory makes a fresh MemoryStream on every call, so the source can be
                    // read more than once.
                    return ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(Thumbnail)));
                }

                return null;
            }
        }
    }
}
