using System;
using System.Collections.Generic;
using Xamarin.Forms;
using CalveTix.Models.CustomModels;
using System.Linq;
using System.Collections;
using System.Collections.ObjectModel;
using CalveTix.Models.Tests;
using CalveTix.GALLALIA.Helpers;
using System.Windows.Input;

namespace CalveTix.GALLALIA.CustomControls
{
  /// <summary>
  /// A ListView that can scroll back to a stored patient or unsigned test when GotoRecord becomes
  /// true, and that asks for more rows when the last item appears.
  /// </summary>
  public class ScrollToListView : ListView
    {
        #region Properties

        // Need a list to check if this list is a patient list or a test list
       bool IsPatientList { get; set; } = true;

        /// <summary>
        /// Two-way, so the list can write the value back to the bound view model.
        /// </summary>
        public static readonly BindableProperty GotoRecordProperty =
            BindableProperty.Create(
                "GotoRecord",
                typeof(bool),
                typeof(ScrollToListView),
                false,
                BindingMode.TwoWay,
                propertyChanged: GotoRecordPropertyChanged);

        /// <summary>
        /// A BindableProperty for PatientToReturnTo
        /// </summary>
        public static readonly BindableProperty PatientToReturnToProperty =
            BindableProperty.Create(
                "PatientToReturnTo",
                typeof(PatientSimple),
                typeof(ScrollToListView),
                null,
                BindingMode.TwoWay,
                propertyChanged: PatientToReturnToPropertyChanged);

        /// <summary>
        /// A BindableProperty for TestToReturnTo
        /// </summary>
        public static readonly BindableProperty TestToReturnToProperty =
            BindableProperty.Create(
                "TestToReturnToProperty",
                typeof(UnsignedNotification),
                typeof(ScrollToListView),
                null,
                BindingMode.TwoWay,
                propertyChanged: TestToReturnToPropertyChanged);

        /// <summary>
        /// A BindableProperty for LoadMoreCommand
        /// </summary>
        public static BindableProperty LoadMoreCommandProperty =
            BindableProperty.Create("LoadMoreCommand", typeof(ICommand), typeof(ScrollToListView), null, BindingMode.OneWay);


        /// <summary>
        /// A BindableProperty for ShowMore
        /// </summary>
        public static readonly BindableProperty ShowMoreProperty =
            BindableProperty.Create(
                "ShowMore",
                typeof(bool),
                typeof(ScrollToListView),
                null,
                BindingMode.TwoWay,
                propertyChanged: ShowMorePropertyChanged);

        /// <summary>
        /// The PatientSimple to goto
        /// </summary>
        private PatientSimple patientToGoTo;

        /// <summary>
        /// The UnsignedNotification to goto
        /// </summary>
        private UnsignedNotification testToGoTo;

        /// <summary>
        /// a bool holding if you should show more patients
        /// </summary>
        private bool showMorePatients;

        /// <summary>
        /// LoadMoreCommand
        /// </summary>
        public ICommand LoadMoreCommand
        {
            get
            {
                return (ICommand)GetValue(LoadMoreCommandProperty);
            }
            set
            {
                SetValue(LoadMoreCommandProperty, value);
            }
        }
        /// <summary>
        /// Will hold the PatientSimple for us to return to
        /// </summary>
        public PatientSimple PatientToReturnTo
        {
            get
            {
                return (PatientSimple)GetValue(PatientToReturnToProperty);
            }
            set
            {
                SetValue(PatientToReturnToProperty, value);
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ScrollToListView()
        {

            // Load-more detection depends only on rows appearing. Scrolling caused by GotoRecord
            // triggers it as well.
            ItemAppearing += ScrollToListView_ItemAppearing; 
        }


        #endregion

        #region Events

        /// <summary>
        /// Determines if we are near the end of the list and ready to 
        /// Load More
        /// </summary>
        /// <param name="sender">The ListView</param>
        /// <param name="e">The args</param>
        private void ScrollToListView_ItemAppearing(object sender, ItemVisibilityEventArgs e)
        {

            IList items = this.ItemsSource as IList;
            // Cleared on every appearing row, so ShowMore stays true only while the most recently
            // appeared row is the last one.
            ShowMore = false;
            if (items != null && e.Item == items[items.Count - 1])
            {
                if (LoadMoreCommand != null && LoadMoreCommand.CanExecute(null))
                {
                    LoadMoreCommand.Execute(null);
                }
                // Raised even when no command is bound or CanExecute is false, so the flag reports
                // that the end was reached, not that a load ran.
                ShowMore = true;
            }
        }


        #endregion

        #region Method


        /// <summary>
        /// a bool holding if you should show more patients
        /// </summary>
        public bool ShowMore
        {
            get
            {
                return (bool)GetValue(ShowMoreProperty);
            }
            set
            {
                SetValue(ShowMoreProperty, value);
            }
        }

        /// <summary>
        /// Determines whether or not to return the user to a record
        /// </summary>
        public bool GotoRecord
        {
            get { return (bool)GetValue(GotoRecordProperty); }
            set { SetValue(GotoRecordProperty, value); }
        }

        /// <summary>
        /// Called when the GotoRecord property has been changed
        /// </summary>
        /// <param name="bindable"></param>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        static void GotoRecordPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var listView = (ScrollToListView)bindable;
            
            // Scrolling happens only on a change to true while the list is visible and has a
            // source. Leaving GotoRecord true means a later true does not fire again, because the
            // property has not changed.
            if(listView.IsVisible == false || (bool)newValue == false || listView.ItemsSource == null)
            {
                return;
            }

            // Whichever target property of this list changed last decides which branch runs here.
            if (listView.IsPatientList)
            {
                try
                {
                    // Go to record
                    ObservableCollection<PatientSimple> patients = listView.ItemsSource as ObservableCollection<PatientSimple>;

                    if (patients == null)
                        return;

                    // check if we have anything in the list
                    if (!patients.Any())
                        return;

                    // Matches on HospitalNumber alone. When several patients share a number, the
                    // first one in the list is the target.
                    var foundPatient = patients.FirstOrDefault(qry => qry.HospitalNumber == listView.patientToGoTo.HospitalNumber);

                    if (foundPatient == null)
                        return;

                    // Scrolls without animation and only as far as needed to bring the row into
                    // view.
                    listView.ScrollTo(foundPatient, ScrollToPosition.MakeVisible, false);
                }
                catch (Exception ex)
                {
                    ErrorHelper.DisplayAndLogError(ex);
                }
            }
            else
            {
                // Go to record
                ObservableCollection<UnsignedNotification> tests = listView.ItemsSource as ObservableCollection<UnsignedNotification> ;

                if (tests == null)
                    return;

                // check if we have anything in the list
                if (!tests.Any())
                    return;

                // Compares SpecimenNumber.Value on both sides. This branch has no try/catch, so an
                // exception here reaches the caller of the property setter.
                var foundTest = tests.FirstOrDefault(qry => qry.SpecimenNumber.Value == listView.testToGoTo.SpecimenNumber.Value);

                if (foundTest == null)
                    return;

                listView.ScrollTo(foundTest, ScrollToPosition.MakeVisible, false);
            }

        }

        /// <summary>
        /// will hold if we have a new PatientSimple
        /// </summary>
        /// <param name="bindable"></param>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        static void PatientToReturnToPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // A null target is ignored, so clearing the binding keeps the previous patient and the
            // current mode.
            if (newValue == null)
                return;

            var listView = (ScrollToListView)bindable;
            listView.patientToGoTo = newValue as PatientSimple;

            // Selects the patient branch for this list only.
            listView.IsPatientList = true;
        }

        /// <summary>
        /// Will determin if we should show more patients
        /// </summary>
        /// <param name="bindable"></param>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        static void ShowMorePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue == null)
                return;

            ((ScrollToListView)bindable).showMorePatients = (bool)newValue;
        }

        /// <summary>
        /// will hold if we have a new Unsigned Notification
        /// </summary>
        /// <param name="bindable"></param>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        static void TestToReturnToPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue == null)
                return;

            var listView = (ScrollToListView)bindable;
            listView.testToGoTo = newValue as UnsignedNotification;

            // Selects the test branch for this list only.
            listView.IsPatientList = false;
        }

        #endregion
    }
}
