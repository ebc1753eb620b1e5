/*
 * Builds a results row in code: a text block shown when the item is not a guidelines link, and a
 * guidelines button shown when it is. Two labels bound to the same text toggle on
 * IsAbnormalResult, giving black regular or red bold text. Resources and named elements are looked
 * up through parentValues, with resources falling back to the application.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.ContentPages.PatientViews.Tests
{
	[XamlFilePath("Views/ContentPages/PatientViews/Tests/TestResultPage.xaml")]
	public partial class TestResultPage : ContentPage
	{
		private sealed partial class ClinicalInformationTemplateLoader
		{
			internal object LoadDataTemplate()
			{
				var inverseBooleanConverter = FindResource("InverseBooleanConverter") as IValueConverter;

				var stackLayout = new StackLayout();
				// A fresh name scope keeps names inside each template instance from clashing with
				// names in the page's scope.
				NameScope.SetNameScope(stackLayout, new NameScope());
				stackLayout.HorizontalOptions = LayoutOptions.FillAndExpand;

				var innerStack = new StackLayout();
				// Shown only when IsAKILink is false, so exactly one of this stack and
				// guidelinesStack is visible.
				innerStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsAKILink", converter: inverseBooleanConverter));

				var normalResultLabel = new Label();
				// The inverse binding here and the direct one below mean exactly one of the two
				// labels shows.
				normalResultLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsAbnormalResult", converter: inverseBooleanConverter));
				normalResultLabel.SetDynamicResource(Label.FontFamilyProperty, "CourierNew");
				normalResultLabel.SetBinding(Label.TextProperty, new Binding("ResultLabel"));
				normalResultLabel.FontSize = 11.5;
				normalResultLabel.SetDynamicResource(Label.TextColorProperty, "GALLALIABlack");
				innerStack.Children.Add(normalResultLabel);

				var abnormalResultLabel = new Label();
				abnormalResultLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsAbnormalResult"));
				abnormalResultLabel.SetDynamicResource(Label.FontFamilyProperty, "CourierNew");
				abnormalResultLabel.SetBinding(Label.TextProperty, new Binding("ResultLabel"));
				abnormalResultLabel.FontSize = 11.5;
				abnormalResultLabel.SetDynamicResource(Label.TextColorProperty, "GALLALIARed");
				abnormalResultLabel.FontAttributes = FontAttributes.Bold;
				innerStack.Children.Add(abnormalResultLabel);

				stackLayout.Children.Add(innerStack);

				var guidelinesStack = new StackLayout();
				guidelinesStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsAKILink"));
				guidelinesStack.HorizontalOptions = LayoutOptions.CenterAndExpand;

				var guidelinesButton = new Button
				{
					FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Button)),
					Text = "View AKI Guidelines",
					FontAttributes = FontAttributes.Bold
				};
				guidelinesButton.SetDynamicResource(Button.TextColorProperty, "GALLALIAWhite");
				guidelinesButton.SetDynamicResource(VisualElement.BackgroundColorProperty, "GALLALIARed");
				// The source is the element named TestResultPageView, so the command comes from
				// that page's binding context, not from the row's item.
				guidelinesButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.PdfViewerCommand", source: FindReference("TestResultPageView")));
				guidelinesButton.SetBinding(Button.CommandParameterProperty, new Binding("PdfLink"));
				guidelinesStack.Children.Add(guidelinesButton);

				stackLayout.Children.Add(guidelinesStack);
				return stackLayout;
			}

			/// <summary>
			/// Checks each parent's resources in order and returns the first match, then the
			/// application resources, else null.
			/// </summary>
			private object FindResource(string key)
			{
				if (parentValues != null)
				{
					foreach (var parent in parentValues)
					{
						if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
							return value;
					}
				}
				if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out var applicationValue))
					return applicationValue;
				return null;
			}

			/// <summary>
			/// Returns the first non-null FindByName result across the parents, with no application
			/// fallback; null if none match.
			/// </summary>
			private object FindReference(string name)
			{
				if (parentValues != null)
				{
					foreach (var parent in parentValues)
					{
						if (parent is Element element)
						{
							var found = element.FindByName<object>(name);
							if (found != null)
								return found;
						}
					}
				}
				return null;
			}
		}
	}
}
