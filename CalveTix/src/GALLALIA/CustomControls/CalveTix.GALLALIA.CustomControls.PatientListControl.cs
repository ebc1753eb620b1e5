/*
 * Builds the patient list control's whole visual tree in code. It adds a tappable info icon with a
 * count message, a column header row, an empty-list message and two list views, in that order.
 * Every element binds by property path to whatever BindingContext the control inherits. Both lists
 * share the same items, selection, refresh and scroll bindings, and IsPortrait decides which one
 * is visible. Finally the control and both lists get names in a name scope and are stored in the
 * class's members.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using CalveTix.GALLALIA.Behaviors;
using CalveTix.Utility;

namespace CalveTix.GALLALIA.CustomControls {
	public partial class PatientListControl : StackLayout {

		private void InitializeComponent () {
			// The resource indexer throws if the key is missing, so this key must already be in
			// the application resources. The one converter instance serves both inverted bindings
			// below.
			var inverseBooleanConverter = (IValueConverter)Application.Current.Resources["InverseBooleanConverter"];

			// Local helper that makes a small bold header label and places it in the given grid
			// column.
			Label HeaderLabel (string text, int column) {
				var label = new Label {
					Text = text,
					FontSize = 10,
					FontAttributes = FontAttributes.Bold
				};
				Grid.SetColumn (label, column);
				return label;
			}

			var countLayout = new StackLayout {
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			// DisplayCount shows or hides the whole row, including the icon and the message.
			countLayout.SetBinding (VisualElement.IsVisibleProperty, "DisplayCount");

			var infoIcon = new SVG {
				HeightRequest = 15,
				HorizontalOptions = LayoutOptions.Start,
				ResourceId = "CalveTix.Resources.Icons.Info.svg"
			};
			// A dynamic resource, so the icon's colour changes whenever the resource value is
			// replaced at runtime.
			infoIcon.SetDynamicResource (SVG.ColourProperty, "GALLALIABlue");
			// Inverted binding: the icon is hidden while LoadingSpinnerVisible is true and shown
			// otherwise.
			infoIcon.SetBinding (VisualElement.IsVisibleProperty, new Binding ("LoadingSpinnerVisible", converter: inverseBooleanConverter));
			var timerTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
			timerTap.SetBinding (TapGestureRecognizer.CommandProperty, "OpenTimerPopupCommand");
			infoIcon.GestureRecognizers.Add (timerTap);
			countLayout.Children.Add (infoIcon);

			var countLabel = new Label {
				HorizontalOptions = LayoutOptions.EndAndExpand,
				Padding = new Thickness (5, 0),
				FontSize = Device.GetNamedSize (NamedSize.Small, typeof (Label))
			};
			countLabel.SetBinding (Label.TextProperty, "DisplayCountMessage");
			countLabel.SetDynamicResource (Label.TextColorProperty, "GALLALIALightGrey");
			countLayout.Children.Add (countLabel);
			this.Children.Add (countLayout);

			var headerLayout = new StackLayout ();
			headerLayout.SetBinding (VisualElement.IsVisibleProperty, "HeaderVisible");
			// Star widths are proportional and sum to 780, so the Name column (180*) gets about
			// 23% of the width and each 100* column about 13%.
			var headerGrid = new Grid {
				HorizontalOptions = LayoutOptions.FillAndExpand,
				ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter ().ConvertFromInvariantString ("20*, 20*, 20*, 180*, 100*, 100*, 140*, 100*, 100*"),
				RowDefinitions = { new RowDefinition { Height = GridLength.Auto } }
			};
			// Headers fill columns 3 to 8 only, so the three 20* columns on the left stay blank in
			// the header.
			headerGrid.Children.Add (HeaderLabel ("Name", 3));
			headerGrid.Children.Add (HeaderLabel ("Patient ID", 4));
			headerGrid.Children.Add (HeaderLabel ("Date Of Birth", 5));
			headerGrid.Children.Add (HeaderLabel ("Specialty", 6));
			headerGrid.Children.Add (HeaderLabel ("Ward", 7));
			headerGrid.Children.Add (HeaderLabel ("Consultant", 8));
			headerLayout.Children.Add (headerGrid);
			var headerSeparator = new BoxView {
				WidthRequest = 100,
				HeightRequest = 1
			};
			headerSeparator.SetDynamicResource (BoxView.ColorProperty, "GALLALIALightGrey");
			headerLayout.Children.Add (headerSeparator);
			this.Children.Add (headerLayout);

			var emptyListLabel = new Label {
				Text = "List Unavailable. Please Contact Your Local Administrator",
				HorizontalOptions = LayoutOptions.CenterAndExpand
			};
			// Only ListEmpty controls this message; nothing in this method hides the lists when it
			// shows.
			emptyListLabel.SetBinding (VisualElement.IsVisibleProperty, "ListEmpty");
			this.Children.Add (emptyListLabel);

			var portraitList = new ScrollToListView {
				AutomationId = "PatientListViewL",
				BackgroundColor = Color.Transparent,
				HasUnevenRows = true,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			portraitList.SetBinding (ScrollToListView.GotoRecordProperty, "InitialiseScrollTo");
			portraitList.SetBinding (ScrollToListView.ShowMoreProperty, "ShowMorePatients");
			portraitList.SetBinding (ListView.IsPullToRefreshEnabledProperty, "IsRefreshingAllowed");
			portraitList.SetBinding (ListView.IsRefreshingProperty, "IsRefreshing");
			// Visible when IsPortrait is false, while smallList below is visible when it is true,
			// so for any boolean value exactly one list shows.
			portraitList.SetBinding (VisualElement.IsVisibleProperty, new Binding ("IsPortrait", converter: inverseBooleanConverter));
			portraitList.SetBinding (ListView.ItemsSourceProperty, "PagedPatients.PatientsSimple");
			portraitList.SetBinding (ScrollToListView.PatientToReturnToProperty, "SavedPatient");
			portraitList.SetBinding (ListView.RefreshCommandProperty, "RefreshCommand");
			// TwoWay, so a row the user picks is written back to SelectedPatient, and a value set
			// there selects the row.
			portraitList.SetBinding (ListView.SelectedItemProperty, new Binding ("SelectedPatient", BindingMode.TwoWay));
			// The DataTemplate gets a custom LoadTemplate delegate, which runs each time a cell's
			// content is created. The template object is given the template, its list and this
			// control, plus the control as root.
			var portraitTemplate = new DataTemplate ();
			((IDataTemplate)portraitTemplate).LoadTemplate = new PortraitItemTemplate {
				parentValues = new object[] { portraitTemplate, portraitList, this },
				root = this
			}.LoadDataTemplate;
			portraitList.ItemTemplate = portraitTemplate;
			// Turns the list's ItemSelected event into a call of GoToPatientCommand from the
			// binding context.
			var portraitSelection = new EventToCommandBehavior ();
			portraitSelection.SetValue (EventToCommandBehavior.EventNameProperty, "ItemSelected");
			portraitSelection.SetBinding (EventToCommandBehavior.CommandProperty, "GoToPatientCommand");
			portraitList.Behaviors.Add (portraitSelection);
			this.Children.Add (portraitList);

			// With HasUnevenRows set, RowHeight -1 leaves each row's height to its content instead
			// of a fixed value.
			var smallList = new ScrollToListView {
				AutomationId = "PatientListViewL",
				HasUnevenRows = true,
				RowHeight = -1,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			smallList.SetBinding (VisualElement.IsVisibleProperty, "IsPortrait");
			smallList.SetBinding (ScrollToListView.ShowMoreProperty, "ShowMorePatients");
			smallList.SetBinding (ScrollToListView.GotoRecordProperty, "InitialiseScrollTo");
			smallList.SetBinding (ScrollToListView.PatientToReturnToProperty, "SavedPatient");
			smallList.SetBinding (ListView.ItemsSourceProperty, "PagedPatients.PatientsSimple");
			smallList.SetBinding (ListView.IsRefreshingProperty, "IsRefreshing");
			smallList.SetBinding (ListView.IsPullToRefreshEnabledProperty, "IsRefreshingAllowed");
			smallList.SetBinding (ListView.RefreshCommandProperty, "RefreshCommand");
			smallList.SetBinding (ListView.SelectedItemProperty, new Binding ("SelectedPatient", BindingMode.TwoWay));
			// The empty header and footer add 5 units above and 10 units of padding at the end of
			// the list, with no content.
			smallList.Header = new StackLayout { Padding = new Thickness (0, 5) };
			var smallTemplate = new DataTemplate ();
			((IDataTemplate)smallTemplate).LoadTemplate = new SmallItemTemplate {
				parentValues = new object[] { smallTemplate, smallList, this },
				root = this
			}.LoadDataTemplate;
			smallList.ItemTemplate = smallTemplate;
			smallList.Footer = new StackLayout { Padding = new Thickness (0, 10) };
			var smallSelection = new EventToCommandBehavior ();
			smallSelection.SetValue (EventToCommandBehavior.EventNameProperty, "ItemSelected");
			smallSelection.SetBinding (EventToCommandBehavior.CommandProperty, "GoToPatientCommand");
			smallList.Behaviors.Add (smallSelection);
			this.Children.Add (smallList);

			// Reuses a name scope already attached to the control if there is one; otherwise it
			// creates one and attaches it.
			var nameScope = NameScope.GetNameScope (this) ?? new NameScope ();
			NameScope.SetNameScope (this, nameScope);
			nameScope.RegisterName ("PatientListControlView", this);
			// The StyleId is set only when it has none, so a value given earlier is kept. The same
			// check is repeated for both lists.
			if (this.StyleId == null) {
				this.StyleId = "PatientListControlView";
			}
			nameScope.RegisterName ("PatientListViewPotrait", portraitList);
			if (portraitList.StyleId == null) {
				portraitList.StyleId = "PatientListViewPotrait";
			}
			nameScope.RegisterName ("PatientListViewSmall", smallList);
			if (smallList.StyleId == null) {
				smallList.StyleId = "PatientListViewSmall";
			}
			// Stores the three elements in the class's members so other code in the class can
			// reach them directly, without a name lookup.
			PatientListControlView = this;
			PatientListViewPotrait = portraitList;
			PatientListViewSmall = smallList;
		}
	}
}
