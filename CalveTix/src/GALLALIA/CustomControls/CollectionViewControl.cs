/*
 * Scrolls the view to the listed patient whose NhsNumber matches PatientToScrollTo whenever
 * GotoRecord changes. That patient is kept in a static field shared by all instances, so it must
 * be set before GotoRecord changes.
 */
using System.Collections.ObjectModel;
using System.Linq;
using CalveTix.Models.CustomModels;
using Xamarin.Forms;

namespace CalveTix.GALLALIA.CustomControls;

public class CollectionViewControl : CollectionView
{

	#region Properties

	public static readonly BindableProperty GotoRecordProperty =
	   BindableProperty.Create(nameof(GotoRecord), typeof(bool), typeof(ScrollToListView), false, propertyChanged: GotoRecordPropertyChanged);

	public static readonly BindableProperty PatientToScrollToProperty =
		BindableProperty.Create(nameof(PatientToScrollTo), typeof(PatientSimple), typeof(ScrollToListView), null, propertyChanged: PatientToScrollToPropertyChanged);

	static PatientSimple patientToScrollTo;

	#endregion

	static void PatientToScrollToPropertyChanged(BindableObject bindable, object oldValue, object newValue)
	{
		// A null value keeps the previously stored patient rather than clearing it.
		if(newValue == null)
		{
			return;
		}

		patientToScrollTo = newValue as PatientSimple;
	}

	public bool GotoRecord
	{
		get => (bool)GetValue(GotoRecordProperty);
		set => SetValue(GotoRecordProperty, value);
	}

	public PatientSimple PatientToScrollTo
	{
		get => (PatientSimple)GetValue(PatientToScrollToProperty);
		set => SetValue(PatientToScrollToProperty, value);
	}

	static void GotoRecordPropertyChanged(BindableObject bindable, object oldValue, object newValue)
	{
		var control = (CollectionView)bindable;
		// Only an ObservableCollection<PatientSimple> source is searched; any other source type
		// ends the call without scrolling.
		var breastServices = control.ItemsSource as ObservableCollection<PatientSimple>;

		if (breastServices is null || !breastServices.Any() || patientToScrollTo is null)
			return;

		// count becomes the first match's index: with three items matching the second it is 1;
		// with no match it is 3, so no scroll happens.
		int count = 0;

		foreach (var r in breastServices)
		{
			if (r.NhsNumber == patientToScrollTo.NhsNumber)
				break;

			count++;
		}

		if (patientToScrollTo != null && count < breastServices.Count)
		{
			// Group index -1 addresses an ungrouped list.
			control.ScrollTo(count, -1, ScrollToPosition.MakeVisible, true);
		}
	}
}
