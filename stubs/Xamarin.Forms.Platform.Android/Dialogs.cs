// Stands in for the alert and action-sheet dialogs of Xamarin.Forms.Platform.Android: they wait for the host to answer them.
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
	/// <summary>An alert or action sheet on screen, with its buttons, until one is chosen.</summary>
	public class Dialog
	{
		readonly System.Action<string> answer;

		internal Dialog(string title, string message, IEnumerable<string> buttons, System.Action<string> answer)
		{
			Title = title;
			Message = message;
			Buttons = buttons.Where(b => b != null).ToList();
			this.answer = answer;
		}

		public string Title { get; }
		public string Message { get; }
		public IReadOnlyList<string> Buttons { get; }

		/// <summary>Chooses a button (null: dismissed with back) and closes the dialog.</summary>
		public void Choose(string button)
		{
			lock (Dialogs.Open)
				Dialogs.Open.Remove(this);
			answer(button);
		}
	}

	public static class Dialogs
	{
		static readonly object subscriber = new object();

		/// <summary>The dialogs on screen, the last one on top.</summary>
		public static List<Dialog> Open { get; } = new List<Dialog>();

		internal static void Listen()
		{
			MessagingCenter.Unsubscribe<Page, AlertArguments>(subscriber, Page.AlertSignalName);
			MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(subscriber, Page.ActionSheetSignalName);
			MessagingCenter.Subscribe<Page, AlertArguments>(subscriber, Page.AlertSignalName, (page, args) =>
				Show(new Dialog(args.Title, args.Message, new[] { args.Accept, args.Cancel }, b => args.SetResult(b != null && b == args.Accept))));
			MessagingCenter.Subscribe<Page, ActionSheetArguments>(subscriber, Page.ActionSheetSignalName, (page, args) =>
				Show(new Dialog(args.Title, null, new[] { args.Destruction }.Concat(args.Buttons).Concat(new[] { args.Cancel }), b => args.SetResult(b ?? args.Cancel))));
		}

		static void Show(Dialog dialog)
		{
			lock (Open)
				Open.Add(dialog);
		}
	}
}
