/*
 * Backs a page showing one test request, splitting its DataList into problems, medication and
 * clinical details by each item's ObservationActType code. The constructor sets Request first
 * because each Set method reads Request.DataList.
 */
using System.Collections.Generic;
using System.Linq;
using CalveTix.Models;
using CalveTix.Models.Tests;
using CalveTix.ViewModels.Shared;

namespace CalveTix.ViewModels.ContentPages.PatientViewModels.Tests
{
    public class TestRequestPageViewModel : GeneralPatientViewModel
    {
        TestRequest _request;
        IEnumerable<ClinicalObservationItem> _problems;
        IEnumerable<ClinicalObservationItem> _medication;
        IEnumerable<ClinicalObservationItem> _cilinicalDetails;
        public TestRequestPageViewModel(Patient patient, TestRequest request)
        {
            if (patient != null)
            {
                CurrentPatient = patient;
            }
            Request = request;
            SetProblems();
            SetMedication();
            SetClinicalDetails();
        }
        public override string PageName
        {
            get
            {
                return $"Test Request {CurrentPatient?.ObfuscatedHospitalNumber}, {Request.RequestedDateTime.ShortDateDetails}";
            }
        }
        public TestRequest Request
        {
            get => _request;
            set => SetProperty(ref _request, value);
        }
        public IEnumerable<ClinicalObservationItem> Problems
        {
            get => _problems;
            set => SetProperty(ref _problems, value);
        }

        public IEnumerable<ClinicalObservationItem> Medication
        {
            get => _medication;
            set => SetProperty(ref _medication, value);
        }
        public IEnumerable<ClinicalObservationItem> ClinicalDetails
        {
            get => _cilinicalDetails;
            set => SetProperty(ref _cilinicalDetails, value);
        }

        /// <summary>
        /// Public, so the lists can be rebuilt after Request is replaced; the Request setter alone
        /// does not refresh them.
        /// </summary>
        public void SetProblems()
        {
            // Where is deferred, so Problems is evaluated each time it is enumerated and reflects
            // DataList at that moment; only items coded exactly "_PROB" match.
            this.Problems = this.Request.DataList.Where(t => t.ObservationActType == "_PROB");
        }

        public void SetMedication()
        {
            // Items coded "_MEDI"; an item matches at most one of the three lists, and items with
            // other codes appear in none.
            this.Medication = this.Request.DataList.Where(t => t.ObservationActType == "_MEDI");
        }

        public void SetClinicalDetails()
        {
            this.ClinicalDetails = this.Request.DataList.Where(t => t.ObservationActType == "_CLDE");
        }
    }
}
