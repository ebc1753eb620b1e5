// Stands in for the Android device that runs the app: starts its activity, shows the screen as text and passes on the user's input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Firebase.Messaging;
using Rg.Plugins.Popup.Services;
using Syncfusion.SfPullToRefresh.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using ZXing.Net.Mobile.Forms;
using Dialog = Xamarin.Forms.Platform.Android.Dialog;

namespace CalveTix.Host
{
	public class AndroidDevice
	{
		static readonly Looper looper = Looper.MainLooper;

		// As Android reports an app whose main thread stays blocked.
		const int NotResponding = 30000;

		public Activity Activity { get; }

		// The context actions of the row last swiped, shown until the next input.
		static List<MenuItem> rowActions;

		AndroidDevice(Activity activity)
		{
			Activity = activity;
		}

		/// <summary>Launches the activity as Android does: created, started, resumed, on the main thread.</summary>
		public static AndroidDevice Start(Func<Activity> createActivity)
		{
			var instrumentation = new Instrumentation();
			var activity = looper.Send(() =>
			{
				var created = createActivity();
				instrumentation.CallActivityOnCreate(created, null);
				instrumentation.CallActivityOnStart(created);
				instrumentation.CallActivityOnResume(created);
				// The activity lifecycle callbacks tell the current-activity plugin which one is resumed.
				Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity = created;
				return created;
			}, NotResponding);
			var device = new AndroidDevice(activity);
			device.Settle();
			return device;
		}

		/// <summary>Runs one input line; false for quit.</summary>
		public bool Input(string line)
		{
			var actions = rowActions;
			rowActions = null;
			var parts = line.Trim().Split(new[] { ' ' }, 2);
			var argument = parts.Length > 1 ? parts[1].Trim() : "";
			switch (parts[0])
			{
				case "quit":
					return false;
				case "tap":
					looper.Send(() => { Activity.OnUserInteraction(); Tap(argument, actions); }, NotResponding);
					break;
				case "swipe":
					looper.Send(() => { Activity.OnUserInteraction(); Swipe(argument); }, NotResponding);
					break;
				case "type":
					var nameAndText = argument.Split(new[] { ' ' }, 2);
					looper.Send(() => { Activity.OnUserInteraction(); Type(nameAndText[0], nameAndText.Length > 1 ? nameAndText[1] : ""); }, NotResponding);
					break;
				case "back":
					looper.Send(() => { Activity.OnUserInteraction(); Back(); }, NotResponding);
					break;
				case "scan":
					if (!looper.Send(() => ZXingScannerView.Scan(argument), NotResponding))
						throw new InvalidOperationException("No scanner is on screen.");
					break;
				case "rotate":
					looper.Send(() => { var d = Xamarin.Essentials.DeviceDisplay.MainDisplayInfo; Xamarin.Essentials.DeviceDisplay.SetMainDisplayInfo(new Xamarin.Essentials.DisplayInfo(d.Height, d.Width, d.Density,
						d.Orientation == Xamarin.Essentials.DisplayOrientation.Landscape ? Xamarin.Essentials.DisplayOrientation.Portrait : Xamarin.Essentials.DisplayOrientation.Landscape)); });
					break;
				case "pull":
					looper.Send(() => { Activity.OnUserInteraction(); Pull(Find(argument)); }, NotResponding);
					break;
				case "push":
					var titleAndBody = argument.Split(new[] { '|' }, 2);
					Push(titleAndBody[0], titleAndBody.Length > 1 ? titleAndBody[1] : "");
					break;
				default:
					throw new ArgumentException("Unknown input: " + line);
			}
			Settle();
			return true;
		}

		/// <summary>Waits until the app is idle, shows no running activity indicator and its screen has stayed the same for a second (at most 20 s).</summary>
		public void Settle()
		{
			string last = null;
			var since = DateTime.UtcNow;
			var deadline = DateTime.UtcNow.AddSeconds(20);
			while (DateTime.UtcNow < deadline)
			{
				Thread.Sleep(50);
				if (!looper.IsIdle || looper.Send(Working))
					continue;
				var now = Screen();
				if (now != last)
				{
					last = now;
					since = DateTime.UtcNow;
				}
				else if (DateTime.UtcNow - since > TimeSpan.FromSeconds(1))
					return;
			}
		}

		// A running activity indicator on screen: the app is still at work (signing in, restoring a session, loading).
		static bool Working() =>
			new[] { PageOnScreen(false) }.Concat(PopupNavigation.Instance.PopupStack).Where(p => p != null)
				.SelectMany(Visible).OfType<ActivityIndicator>().Any(a => a.IsRunning);

		/// <summary>Waits (at most the timeout) until the condition, checked on the main thread, holds.</summary>
		public bool WaitFor(Func<bool> condition, int timeoutSeconds = 20)
		{
			var deadline = DateTime.UtcNow.AddSeconds(timeoutSeconds);
			while (DateTime.UtcNow < deadline)
			{
				if (looper.Send(condition, NotResponding))
					return true;
				Thread.Sleep(50);
			}
			return false;
		}

		/// <summary>The page on screen: a modal page over the main page; a navigation page's current page.</summary>
		public Page Page => looper.Send(() => PageOnScreen(false), NotResponding);

		static Page PageOnScreen(bool withPopups)
		{
			var main = Xamarin.Forms.Application.Current?.MainPage;
			var page = (withPopups ? PopupNavigation.Instance.PopupStack.LastOrDefault() : null) ?? main?.Navigation.ModalStack.LastOrDefault() ?? main;
			while (page is IPageContainer<Page> container && container.CurrentPage != null)
				page = container.CurrentPage;
			return page;
		}

		public IReadOnlyList<Page> Popups => looper.Send(() => PopupNavigation.Instance.PopupStack.Cast<Page>().ToList(), NotResponding);

		static Dialog OpenDialog
		{
			get { lock (Dialogs.Open) return Dialogs.Open.LastOrDefault(); }
		}

		/// <summary>The screen as text: the page, the popups over it, then an open alert.</summary>
		public string Screen()
		{
			// Work the app finishes off the main thread may change the page while it is read: then it is read again.
			for (var attempt = 1; ; attempt++)
			{
				try { return looper.Send(ScreenText, NotResponding); }
				catch (AggregateException ex) when (ex.InnerException is InvalidOperationException && attempt < 5) { Thread.Sleep(50); }
			}
		}

		string ScreenText()
		{
			var text = new StringBuilder();
			var page = PageOnScreen(false);
			if (page != null)
				Describe(page, text);
			foreach (var popup in Popups)
				Describe(popup, text.Append("popup "));
			if (rowActions != null)
				text.AppendLine("actions " + string.Join(" ", rowActions.Select(a => "[" + a.Text + "]")));
			var dialog = OpenDialog;
			if (dialog != null)
				text.AppendLine($"alert \"{dialog.Title}\" {dialog.Message} " + string.Join(" ", dialog.Buttons.Select(b => "[" + b + "]")));
			if (Activity.IsFinishing)
				text.AppendLine("(the activity has closed)");
			return text.ToString();
		}

		static void Describe(Page page, StringBuilder text)
		{
			text.AppendLine($"{page.GetType().Name} \"{page.Title}\"");
			foreach (var element in Visible(page))
			{
				string value;
				switch (element)
				{
					case Label label: value = label.Text ?? label.FormattedText?.ToString(); break;
					case Entry entry: value = entry.IsPassword ? new string('*', entry.Text?.Length ?? 0) : entry.Text; break;
					case Editor editor: value = editor.Text; break;
					case Button button: value = button.Text; break;
					case Switch toggle: value = toggle.IsToggled ? "on" : "off"; break;
					case CheckBox check: value = check.IsChecked ? "on" : "off"; break;
					case Picker picker: value = picker.SelectedIndex < 0 ? "" : picker.Items[picker.SelectedIndex]; break;
					default: continue;
				}
				text.AppendLine($"  {element.GetType().Name}{(element.StyleId == null ? "" : " " + element.StyleId)}: {value}");
			}
		}

		/// <summary>The visible elements of a page, in order, with the items of its lists.</summary>
		static IEnumerable<Element> Visible(Element element)
		{
			if (element is VisualElement visual && !visual.IsVisible)
				yield break;
			yield return element;
			IEnumerable<Element> children;
			switch (element)
			{
				case ListView list: children = Cells(list); break;
				case ViewCell cell: children = new[] { cell.View }; break;
				case ItemsView items: children = Realize(items); break;
				default: children = ((IElementController)element).LogicalChildren; break;
			}
			foreach (var child in children.Where(c => c != null).ToList())
				foreach (var descendant in Visible(child))
					yield return descendant;
		}

		static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Cell, object> appeared = new System.Runtime.CompilerServices.ConditionalWeakTable<Cell, object>();

		// As a list view's renderer does: a row appears (ItemAppearing) when it is first shown.
		static IEnumerable<Element> Cells(ListView list)
		{
			var items = list.TemplatedItems;
			var cells = Enumerable.Range(0, items.Count).Select(i => items[i]).ToList();
			foreach (var cell in cells)
				if (!appeared.TryGetValue(cell, out _))
				{
					appeared.Add(cell, null);
					list.SendCellAppearing(cell);
				}
			return cells;
		}

		// As a collection view's renderer does: one view per item, made from the item template.
		static IEnumerable<Element> Realize(ItemsView view)
		{
			var items = view.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
			var realized = view.LogicalChildren.OfType<View>().ToList();
			if (realized.Count != items.Count || realized.Where((v, i) => !ReferenceEquals(v.BindingContext, items[i])).Any())
			{
				foreach (var old in realized)
					view.RemoveLogicalChild(old);
				foreach (var item in items)
				{
					var content = view.ItemTemplate?.CreateContent(item, view) as View ?? new Label { Text = item?.ToString() };
					content.BindingContext = item;
					view.AddLogicalChild(content);
				}
			}
			if (items.Count == 0 && view.EmptyView is View empty)
				return new[] { empty };
			return view.LogicalChildren;
		}

		static Element Find(string nameOrText)
		{
			// Taps go to the popup on top, if any, else to the page.
			var elements = Visible(PageOnScreen(true)).ToList();
			return elements.FirstOrDefault(e => e.StyleId == nameOrText)
				?? elements.FirstOrDefault(e => (e as Button)?.Text == nameOrText || (e as Label)?.Text == nameOrText)
				?? throw new ArgumentException("Nothing on screen is named or reads: " + nameOrText);
		}

		// A pull-to-refresh, or a list that refreshes on a pull (the one holding the element named), pulled down.
		static void Pull(Element element)
		{
			for (var e = element; e != null; e = e.Parent)
				switch (e)
				{
					case SfPullToRefresh pull:
						pull.StartRefreshing();
						return;
					case ListView list when list.IsPullToRefreshEnabled:
						list.BeginRefresh();
						return;
				}
			throw new ArgumentException("Nothing there refreshes on a pull.");
		}

		// A swipe on a row shows its context actions; a tap on one of them runs it.
		static void Swipe(string nameOrText)
		{
			for (Element e = Find(nameOrText); e != null; e = e.Parent)
				if (e is Cell cell && cell.ContextActions.Count > 0)
				{
					rowActions = cell.ContextActions.ToList();
					return;
				}
			throw new ArgumentException("No row with actions holds: " + nameOrText);
		}

		void Tap(string nameOrText, List<MenuItem> actions = null)
		{
			var action = actions?.FirstOrDefault(a => a.Text == nameOrText);
			if (action != null)
			{
				((IMenuItemController)action).Activate();
				return;
			}
			var dialog = OpenDialog;
			if (dialog != null)
			{
				if (dialog.Buttons.Contains(nameOrText))
					dialog.Choose(nameOrText);
				return;
			}
			var element = Find(nameOrText);
			switch (element)
			{
				case Button button:
					if (button.IsEnabled)
						((IButtonController)button).SendClicked();
					return;
				case Switch toggle:
					toggle.IsToggled = !toggle.IsToggled;
					return;
				case CheckBox check:
					check.IsChecked = !check.IsChecked;
					return;
			}
			// The touch goes to the nearest element that takes taps: a gesture, a list row.
			for (var e = element; e != null; e = e.Parent)
			{
				var taps = (e as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().ToList();
				if (taps?.Count > 0)
				{
					foreach (var tap in taps)
						tap.SendTapped((View)e);
					return;
				}
				if (e is Cell cell && cell.Parent is ListView list)
				{
					list.NotifyRowTapped(list.TemplatedItems.IndexOf(cell), cell);
					return;
				}
				if (e.Parent is SelectableItemsView items && items.SelectionMode != SelectionMode.None)
				{
					items.SelectedItem = e.BindingContext;
					return;
				}
			}
		}

		static void Type(string name, string text)
		{
			switch (Find(name))
			{
				case Entry entry:
					entry.Text = text;
					if (entry.ReturnCommand != null || typeof(Entry).GetField(nameof(Entry.Completed), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(entry) != null)
						entry.SendCompleted();
					break;
				case Editor editor:
					editor.Text = text;
					break;
				// A picker's list, a date or a time dialog: the item that reads TEXT, the date or the time chosen.
				case Picker picker:
					picker.SelectedIndex = Enumerable.Range(0, picker.Items.Count).First(i => picker.Items[i] == text);
					break;
				case DatePicker date:
					date.Date = DateTime.Parse(text);
					break;
				case TimePicker time:
					time.Time = TimeSpan.Parse(text);
					break;
				case var other:
					throw new ArgumentException(name + " is not a text field: " + other.GetType().Name);
			}
		}

		void Back()
		{
			var dialog = OpenDialog;
			if (dialog != null)
				dialog.Choose(null);
			else
				Activity.OnBackPressed();
		}

		// As Firebase delivers a push message: to the app's messaging service, off the main thread.
		void Push(string title, string body)
		{
			var serviceType = Activity.GetType().Assembly.GetTypes().Single(t => typeof(FirebaseMessagingService).IsAssignableFrom(t));
			var service = (FirebaseMessagingService)System.Activator.CreateInstance(serviceType);
			Task.Run(() => service.OnMessageReceived(new RemoteMessage(title, body))).Wait();
		}
	}
}
