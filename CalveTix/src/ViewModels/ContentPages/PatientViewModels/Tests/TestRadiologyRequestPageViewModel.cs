/*
 * Holds one radiology request and its patient for display; the page title appends the request's
 * hospital number, or nothing when Request is null.
 */
using CalveTix.Models;
using CalveTix.Models.Tests;
using CalveTix.ViewModels.Shared;

namespace CalveTix.ViewModels.ContentPages.PatientViewModels.Tests
{
    public class TestRadiologyRequestPageViewModel : GeneralPatientViewModel
    {
        TestRadiologyRequest request;
        public override string PageName
        {
            get
            {
                return "Radiology Request " + Request?.HospitalNumber;
            }
        }

        public TestRadiologyRequest Request
        {
            get => request;
            set => SetProperty(ref request, value);
        }
        public TestRadiologyRequestPageViewModel(Patient patient, TestRadiologyRequest request)
        {
            // A null patient leaves CurrentPatient as the base class had it.
            if (patient != null)
            {
                CurrentPatient = patient;
            }
            Request = request;
        }
    }
}
