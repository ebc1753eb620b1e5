/*
 * Builds the patient list in code as two refresh-wrapped collection views that share the same
 * view-model bindings. The landscape copy is shown when IsPortrait is false, the portrait copy
 * when it is true, and each has its own count bar and column header above it.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using CalveTix.Utility;

namespace CalveTix.GALLALIA.CustomControls
{
	public partial class PatientCollectionViewControl : StackLayout
	{
		private RefreshView refreshViewL;
		private CollectionViewControl PatientCollectionViewL;
		private RefreshView refreshView;
		private CollectionViewControl PatientCollectionViewSmall;

		private void InitializeComponent()
		{
			var inverseBooleanConverter = (IValueConverter)Application.Current.Resources["InverseBooleanConverter"];

			refreshViewL = new RefreshView();
			PatientCollectionViewL = new CollectionViewControl();
			refreshView = new RefreshView();
			PatientCollectionViewSmall = new CollectionViewControl();

			var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
			NameScope.SetNameScope(this, nameScope);

			void RegisterNamedElement(string name, Element element)
			{
				nameScope.RegisterName(name, element);
				if (element.StyleId == null)
					element.StyleId = name;
			}

			RegisterNamedElement("refreshViewL", refreshViewL);
			RegisterNamedElement("PatientCollectionViewL", PatientCollectionViewL);
			RegisterNamedElement("refreshView", refreshView);
			RegisterNamedElement("PatientCollectionViewSmall", PatientCollectionViewSmall);

			StackLayout CreateCountBar()
			{
				var infoIcon = new SVG
				{
					HeightRequest = 15,
					HorizontalOptions = LayoutOptions.Start,
					ResourceId = "CalveTix.Resources.Icons.Info.svg"
				};
				infoIcon.SetDynamicResource(SVG.ColourProperty, "GALLALIABlue");
				infoIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding("LoadingSpinnerVisible", converter: inverseBooleanConverter));
				var infoTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
				infoTap.SetBinding(TapGestureRecognizer.CommandProperty, "OpenTimerPopupCommand");
				infoIcon.GestureRecognizers.Add(infoTap);

				var countLabel = new Label
				{
					HorizontalOptions = LayoutOptions.EndAndExpand,
					Padding = new Thickness(5, 0),
					FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
				};
				countLabel.SetBinding(Label.TextProperty, "DisplayCountMessage");
				countLabel.SetDynamicResource(Label.TextColorProperty, "GALLALIALightGrey");
				countLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("CountEmpty", converter: inverseBooleanConverter));

				var countBar = new StackLayout
				{
					Orientation = StackOrientation.Horizontal,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					Children = { infoIcon, countLabel }
				};
				countBar.SetBinding(VisualElement.IsVisibleProperty, "DisplayCount");
				return countBar;
			}

			StackLayout CreateHeader()
			{
				var headerGrid = new Grid { HorizontalOptions = LayoutOptions.FillAndExpand };
				foreach (var width in new[] { 20, 20, 20, 180, 100, 100, 140, 100, 100 })
					headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(width, GridUnitType.Star) });
				headerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

				var titles = new[] { "Name", "Patient ID", "Date Of Birth", "Specialty", "Ward", "Consultant" };
				for (var i = 0; i < titles.Length; i++)
				{
					var title = new Label { Text = titles[i], FontSize = 10, FontAttributes = FontAttributes.Bold };
					Grid.SetColumn(title, i + 3);
					headerGrid.Children.Add(title);
				}

				var divider = new BoxView { WidthRequest = 100, HeightRequest = 1 };
				divider.SetDynamicResource(BoxView.ColorProperty, "GALLALIALightGrey");

				var header = new StackLayout { Children = { headerGrid, divider } };
				header.SetBinding(VisualElement.IsVisibleProperty, "HeaderVisible");
				return header;
			}

			void SetUpPatientList(RefreshView refresher, CollectionViewControl patientList, IValueConverter visibilityConverter, DataTemplate itemTemplate)
			{
				refresher.SetBinding(RefreshView.IsRefreshingProperty, "IsRefreshing");
				refresher.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsPortrait", converter: visibilityConverter));
				refresher.SetBinding(RefreshView.CommandProperty, "RefreshCommand2");
				refresher.Padding = new Thickness(0, 0, 0, 15);

				patientList.AutomationId = "PatientListViewL";
				patientList.SetBinding(SelectableItemsView.SelectedItemProperty, "SelectedPatient");
				patientList.SetBinding(ItemsView.ItemsSourceProperty, "PagedPatients.PatientsSimple");
				patientList.SetBinding(SelectableItemsView.SelectionChangedCommandProperty, "GoToPatientCommand");
				patientList.SelectionMode = SelectionMode.Single;
				patientList.SetBinding(CollectionViewControl.PatientToScrollToProperty, "SavedPatient");
				patientList.SetBinding(CollectionViewControl.GotoRecordProperty, "InitialiseScrollTo");
				patientList.HorizontalOptions = LayoutOptions.FillAndExpand;
				patientList.SetBinding(ItemsView.RemainingItemsThresholdProperty, "ItemTreshold");
				patientList.SetBinding(ItemsView.RemainingItemsThresholdReachedCommandProperty, "LoadMoreDataCommand");
				patientList.ItemTemplate = itemTemplate;

				refresher.Content = patientList;
			}

			var landscapeCountBar = new StackLayout { Children = { CreateCountBar() } };
			landscapeCountBar.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsPortrait", converter: inverseBooleanConverter));
			Children.Add(landscapeCountBar);

			Children.Add(CreateHeader());

			var listUnavailableLabel = new Label
			{
				Text = "List Unavailable. Please Contact Your Local Administrator",
				HorizontalOptions = LayoutOptions.CenterAndExpand
			};
			listUnavailableLabel.SetBinding(VisualElement.IsVisibleProperty, "ListEmpty");
			Children.Add(listUnavailableLabel);

			var noPatientsLabel = new Label
			{
				Text = "No Patients On This List",
				HorizontalOptions = LayoutOptions.CenterAndExpand
			};
			noPatientsLabel.SetBinding(VisualElement.IsVisibleProperty, "CountEmpty");
			Children.Add(noPatientsLabel);

			var largeItemTemplate = new DataTemplate();
			((IDataTemplate)largeItemTemplate).LoadTemplate = new PatientTemplateLarge
			{
				parentValues = new object[] { largeItemTemplate, PatientCollectionViewL, refreshViewL, this },
				root = this
			}.LoadDataTemplate;
			SetUpPatientList(refreshViewL, PatientCollectionViewL, inverseBooleanConverter, largeItemTemplate);
			Children.Add(refreshViewL);

			var portraitCountBar = new StackLayout { Children = { CreateCountBar() } };
			portraitCountBar.SetBinding(VisualElement.IsVisibleProperty, "IsPortrait");
			Children.Add(portraitCountBar);

			Children.Add(CreateHeader());

			var smallItemTemplate = new DataTemplate();
			((IDataTemplate)smallItemTemplate).LoadTemplate = new PatientTemplateSmall
			{
				parentValues = new object[] { smallItemTemplate, PatientCollectionViewSmall, refreshView, this },
				root = this
			}.LoadDataTemplate;
			SetUpPatientList(refreshView, PatientCollectionViewSmall, null, smallItemTemplate);
			Children.Add(refreshView);
		}

		/// <summary>
		/// Row of the landscape list: the wide, column-based tile.
		/// </summary>
		private sealed class PatientTemplateLarge
		{
			internal object[] parentValues;
			internal PatientCollectionViewControl root;

			internal object LoadDataTemplate() => root.CreatePatientItemView();
		}

		/// <summary>
		/// Row of the portrait list: the compact tile.
		/// </summary>
		private sealed class PatientTemplateSmall
		{
			internal object[] parentValues;
			internal PatientCollectionViewControl root;

			/// <summary>
			/// The template calls this each time it creates a row, so every portrait row comes from
			/// the owning control's LoadPatientItemTemplate.
			/// </summary>
			internal object LoadDataTemplate() => root.LoadPatientItemTemplate();
		}
	}
}
