/*
 * Shows a test result as a PDF. The first result item's ResText is Base64-decoded into a
 * MemoryStream that is handed to the inherited PDFDocumentStream, and the result itself is kept
 * for binding.
 */
using System;
using System.IO;
using CalveTix.Models.Tests;
using CalveTix.ViewModels.Shared;

namespace CalveTix.ViewModels.ContentPages.PatientViewModels.Tests
{
	public class PDFTestPopupPageViewModel : PDFViewerPageViewModel
	{
		#region Fields

		private TestResult _result;

		#endregion Fields

		#region Properties

		public override string PageName => "PDF Test Result Popup";

		#endregion Properties

		#region Constructors

		public PDFTestPopupPageViewModel(TestResult testResult, string title) : base(title)
		{
			Result = testResult;
			// Needs at least one item, and Convert.FromBase64String throws FormatException on text
			// that is not valid Base64.
			PDFDocumentStream = new MemoryStream(Convert.FromBase64String(testResult.Items[0].ResText));
		}

		#endregion Constructors

		/* TEST RESULT */

		#region Properties

		public TestResult Result
		{
			get => _result;
			set => SetProperty(ref _result, value);
		}

		#endregion Properties
	}
}
