/*
 * Converts simple request and result records from the service into ResultListItem objects for
 * display lists. Both methods split Details on '^', taking the label from the first field and the
 * date from the third; the request version also takes an ID from the second field. Patient fields
 * are copied only when MatchPatient is set. For abnormal results, Department decides which flag is
 * set: one containing "RAD" sets HasSignificantFinding, and any other non-empty department sets
 * HasAbnormalResults.
 */
using System.Collections.Generic;
using CalveTix.Models.CustomModels;
using CalveTix.Models.Tests;
using CalveTix.GALLALIA.Enums;

namespace CalveTix.GALLALIA.Helpers
{
    public static class SimpleHelper
    {
        public static IEnumerable<ResultListItem> ConvertResultsSimpleToTestResult(IEnumerable<RequestResultItemSimple> resultsSimple)
        {
            var tests = new List<ResultListItem>();

            //This is a hack so we don't need to change the XAML / Model for the time being, until
            //we get the format sorted in Cerner
            foreach (var result in resultsSimple)
            {
                var test = new ResultListItem();
                // Details must have at least three '^'-separated fields, such as "Label^ID^date".
                // With fewer fields, combined[2] throws IndexOutOfRangeException, and this method
                // does not catch it.
                var combined = result.Details.Split('^');

                if (result.MatchPatient != null)
                {
                    test.AddressLine1 = result.MatchPatient?.AddressLine1;
                    test.FirstName = result.MatchPatient?.FirstName;
                    test.Surname = result.MatchPatient?.Surname;
                    test.NhsNumber = result.MatchPatient?.NhsNumber;
                    test.HospitalNumber = result.MatchPatient?.HospitalNumber;

                    //This date should be serialised as UTC date time in JSON.
                    test.DateOfBirth = new GALLALIADateTime(result.MatchPatient.DateOfBirth);
                    test.Gender = result.MatchPatient?.Gender;
                    test.Postcode = result.MatchPatient?.PostCode;
                }

                // Example: an abnormal result in department "XRAD" sets HasSignificantFinding and
                // leaves this false, while an abnormal result in "HAEM" does the reverse. A null
                // or empty department leaves both flags false. Contains is a case-sensitive match.
                test.HasAbnormalResults = !string.IsNullOrEmpty(result?.Department) && !result.Department.Contains("RAD") && result?.IsAbnormalResult == true;
                test.IsSensitive = result.IsSensitive;
                test.IsSignedOff = result.IsSignedOff == true;
                test.Label = combined[0];
                test.Date = new GALLALIADateTime(combined[2]);

                // A missing ReportId becomes 0.
                test.ReportID = result?.ReportId ?? 0;
                test.Type = RequestResultType.TestResult;
                test.Department = result?.Department;
                test.Location = result?.Location;
                test.Clinician = result?.Requestor;
                test.IsNew = result.IsNew;
                test.HasSignificantFinding = !string.IsNullOrEmpty(result?.Department) && result.Department.Contains("RAD") && result?.IsAbnormalResult == true;

                tests.Add(test);
            }

            return tests;
        }

        /// <summary>
        /// Builds ResultListItem objects but returns them typed as RequestResultItem. Unlike the
        /// test conversion, it sets no ReportID or Type. Any exception thrown inside the loop ends
        /// it and is discarded. The caller then gets only the items converted before the failing
        /// record, for example one whose Details has only two fields.
        /// </summary>
        public static List<RequestResultItem> ConvertRequestsSimpleToResultListItem(List<RequestResultItemSimple> requestsSimple)
        {
            var requests = new List<RequestResultItem>();

            try
            {
                foreach (var result in requestsSimple)
                {
                    var request = new ResultListItem();
                    var combined = result.Details.Split('^');

                    if (result.MatchPatient != null)
                    {
                        request.AddressLine1 = result.MatchPatient?.AddressLine1;
                        request.FirstName = result.MatchPatient?.FirstName;
                        request.Surname = result.MatchPatient?.Surname;
                        request.NhsNumber = result.MatchPatient?.NhsNumber;
                        request.HospitalNumber = result.MatchPatient?.HospitalNumber;

                        //This date should be serialised as UTC date time in JSON.
                        request.DateOfBirth = new GALLALIADateTime(result.MatchPatient.DateOfBirth);
                        request.Gender = result.MatchPatient?.Gender;
                        request.Postcode = result.MatchPatient?.PostCode;
                    }

                    request.HasAbnormalResults = !string.IsNullOrEmpty(result?.Department) && !result.Department.Contains("RAD") && result?.IsAbnormalResult == true;
                    request.IsSensitive = result.IsSensitive;
                    request.IsSignedOff = result.IsSignedOff == true;

                    request.Label = combined[0];
                    // The second '^' field is kept as the ID string without parsing.
                    request.ID = combined[1];
                    request.Department = result?.Department;
                    request.Location = result?.Location;
                    request.Clinician = result.Requestor;

                    //This date should be serialised as UTC date time in JSON.
                    request.Date = new GALLALIADateTime(combined[2]);

                    request.HasSignificantFinding = !string.IsNullOrEmpty(result?.Department) && result.Department.Contains("RAD") && result?.IsAbnormalResult == true;

                    requests.Add(request);
                }
            }
            catch (System.Exception)
            {
            }

            return requests;
        }
    }
}
