/*
 * Toggles a patient's watch-list membership through the app's service manager, converts full
 * patient records to the lighter PatientSimple form, and loads one patient's details by hospital
 * number. The public toggle methods pick add or remove from the current flag. They await a private
 * helper that calls the service and sets the flag only on a true result, then refresh the
 * notification count and show a timed message. The PatientSimple add first loads the full record
 * through GetPatientDetails, because the service's add call takes a Patient.
 */
using System;
using CalveTix.Models;
using System.Linq;
using CalveTix.GALLALIA.Extensions;
using CalveTix.Models.CustomModels;
using System.Collections.Generic;
using CalveTix.GALLALIA.Constants;

namespace CalveTix.GALLALIA.Helpers
{
    public static class PatientHelper
    {
        /// <summary>
        /// Returns the same Patient instance it was given, with IsOnWatchList changed only when the
        /// service reports success; any exception is displayed and logged, and the instance is
        /// returned as it stands.
        /// </summary>
        public static async System.Threading.Tasks.Task<Patient> AddRemoveWatchList(Patient patient)
        {
            try
            {
                Patient ret;

                if (patient.IsOnWatchList)
                    ret = await RemovePatientFromWatchListAsync(patient);
                else
                    ret = await AddPatientToWatchListAsync(patient);

                // Neither the count refresh nor the message below is awaited, so this method
                // returns without waiting for them.
                NotificationHelper.UpdateNotificationCountAsync();

                // The flag is read after the await, so it holds whatever state the private helper
                // left on this same instance.
                if (!patient.IsOnWatchList)
                    PopupHelper.AlertTimerAsync("Patient successfully removed from your watchlist", true, 3, "", "", false, true);
                else
                    PopupHelper.AlertTimerAsync("Patient successfully added to your watchlist", true, 3, "", "", false, true);

                return ret;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return patient;
            }
        }

        /// <summary>
        /// Same flow as AddRemoveWatchList, driven by PatientSimple.PatientIsOnWatchList; the add
        /// path makes an extra service call to load the full record.
        /// </summary>
        public static async System.Threading.Tasks.Task<PatientSimple> AddRemoveWatchListSimple(PatientSimple patient)
        {
            try
            {
                PatientSimple ret;

                if (patient.PatientIsOnWatchList)
                    ret = await RemovePatientFromWatchListSimpleAsync(patient);
                else
                    ret = await AddPatientToWatchListAsyncSimple(patient);

                NotificationHelper.UpdateNotificationCountAsync();

                if (!patient.PatientIsOnWatchList)
                    PopupHelper.AlertTimerAsync("Patient successfully removed from your Watch List", true, 3, "", "", false, true);
                else
                    PopupHelper.AlertTimerAsync("Patient successfully added to your Watch List", true, 3, "", "", false, true);

                return ret;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return patient;
            }
        }

        private static async System.Threading.Tasks.Task<PatientSimple> RemovePatientFromWatchListSimpleAsync(PatientSimple patient)
        {
            // ContinueWith with an async lambda yields a task of a task: the first await unwraps
            // the inner task and the second waits for it, so the flag change or failure alert is
            // finished before patient is returned. If the service call faults, t.Result throws
            // inside the continuation and the exception reaches the public caller's catch.
            await await (await App.ServiceManager).RemovePatientFromWatchListAsync(DomainConstants.HospitalNumber, patient.HospitalNumber).ContinueWith(async t =>
            {
                if (t.Result)
                    patient.PatientIsOnWatchList = false;
                else
                    await PopupHelper.AlertAsync("Failed To Up Remove From Watch List", "Warning");
            });

            return patient;
        }

        private static async System.Threading.Tasks.Task<Patient> RemovePatientFromWatchListAsync(Patient patient)
        {
            // Removal is keyed by DomainConstants.HospitalNumber and the patient's hospital number
            // rather than by the Patient object.
            await await (await App.ServiceManager).RemovePatientFromWatchListAsync(DomainConstants.HospitalNumber, patient.HospitalNumber).ContinueWith(async t =>
            {
                if (t.Result)
                    patient.IsOnWatchList = false;
                else
                    await PopupHelper.AlertAsync("Failed To Up Remove From Watch List", "Warning");
            });

            return patient;
        }

        private static async System.Threading.Tasks.Task<Patient> AddPatientToWatchListAsync(Patient patient)
        {
            // The service add takes the whole Patient, and the flag becomes true only when it
            // returns true.
            await await (await App.ServiceManager).AddPatientToWatchListAsync(patient).ContinueWith(async t =>
            {
                if (t.Result)
                    patient.IsOnWatchList = true;
                else
                    await PopupHelper.AlertAsync("Failed To Add To Watch List", "Warning");
            });

            return patient;
        }

        private static async System.Threading.Tasks.Task<PatientSimple> AddPatientToWatchListAsyncSimple(PatientSimple patient)
        {
            // The add call needs a full Patient, so the record is fetched by hospital number
            // first; if that fetch faults, the empty Patient it returns is what gets sent.
            var patientOrig = await GetPatientDetails(patient.HospitalNumber);

            await await (await App.ServiceManager).AddPatientToWatchListAsync(patientOrig).ContinueWith(async t =>
            {
                // Only a successful result marks the entry as on the watch list.
                if (t.Result)
                    patient.PatientIsOnWatchList = true;
                else
                    await PopupHelper.AlertAsync("Failed To Add To Watch List", "Warning");
            });
            return patient;
        }
        
        /// <summary>
        /// Null entries are skipped, so the result can be shorter than the input; any exception
        /// while mapping makes the method return null rather than a partial collection.
        /// </summary>
        public static GALLALIACollection<PatientSimple> ConvertPatientToSimplePatient(GALLALIACollection<Patient> patients)
        {
            try
            {
                var tmpPatient = new GALLALIACollection<PatientSimple>();

                foreach (var patient in patients)
                    if (patient != null)
                        tmpPatient.Add(new PatientSimple()
                        {
                            HospitalNumber = patient?.HospitalNumber,
                            NhsNumber = patient?.NhsNumber,
                            FamilyName = patient?.FamilyName,
                            GivenName = patient?.GivenName,
                            Sex = patient?.Sex,
                            DateOfBirth = (DateTime)patient?.DateOfBirth,
                            DateOfDeath = (DateTime)patient?.DateOfDeath,
                            IssuingAuthority = patient.IssuingAuthority,
                            FullName = patient?.FullName,
                            AdmittedSpecialty = patient?.Specialty,
                            AdmittedClinician = patient?.Clinician,
                            Ward = patient?.Ward,
                            HasNotifications = (bool)patient?.HasNotifications,
                            PatientIsOnWatchList = (bool)patient?.IsOnWatchList,
                            ToDoIsUrgent = patient.ToDoIsUrgent,
                            ToDoIsCritical = patient.ToDoIsCritical
                        });

                return tmpPatient;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Unlike the collection version, a null entry becomes an empty PatientSimple, so the list
        /// keeps one item per input.
        /// </summary>
        public static IEnumerable<PatientSimple> ConvertPatientToSimplePatientList(List<Patient> patients)
        {
            try
            {
                var tmpPatient = patients.Select((patient) =>
                {

                    if (patient != null)
                        return new PatientSimple()
                        {
                            HospitalNumber = patient?.HospitalNumber,
                            NhsNumber = patient?.NhsNumber,
                            FamilyName = patient?.FamilyName,
                            GivenName = patient?.GivenName,
                            Sex = patient?.Sex,
                            DateOfBirth = (DateTime)patient?.DateOfBirth,
                            DateOfDeath = (DateTime)patient?.DateOfDeath,
                            IssuingAuthority = patient.IssuingAuthority,
                            FullName = patient?.FullName,
                            AdmittedSpecialty = patient?.Specialty,
                            AdmittedClinician = patient?.Clinician,
                            Ward = patient?.Ward,
                            HasNotifications = (bool)patient?.HasNotifications,
                            PatientIsOnWatchList = (bool)patient?.IsOnWatchList,
                            ToDoIsUrgent = patient.ToDoIsUrgent,
                            ToDoIsCritical = patient.ToDoIsCritical
                        };
                    else
                        return new PatientSimple();
                }


                    );

                // ToList forces the lazy Select inside the try, so mapping exceptions are caught
                // here and yield null instead of surfacing later when the caller enumerates.
                return tmpPatient.ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }


        public static async System.Threading.Tasks.Task<Patient> GetPatientDetails(string hospitalNumber)
        {
            var service = await App.ServiceManager;

            Patient currentPatient = new Patient();

            // GetPatientAsync starts as soon as this initializer runs, with the hospital number
            // formatted first; GenericAsync receives the already running task along with a
            // description.
            var asyncTask = new AsyncParameter<Patient>
            {
                Description = "Getting Patient Data " + hospitalNumber,
                AsyncTask = service.GetPatientAsync(DomainConstants.HospitalNumber, FormatHelper.FormatHosptialNumber(hospitalNumber))
            };

            await App.OSHelper.GenericAsync(asyncTask).ContinueWith((ta) =>
            {
                // On a fault the error is shown and logged, and currentPatient stays the empty
                // instance created above.
                if (asyncTask.AsyncTask.IsFaulted)
                {
                    ErrorHelper.DisplayAndLogError(asyncTask.AsyncTask.Exception);
                    return;
                }

                // The result is read from App.OSHelper.MyResults, state that GenericAsync fills,
                // rather than from the task itself.
                currentPatient = (Patient)App.OSHelper.MyResults.SingleResult;

            });

            return currentPatient;
        }
    }
}
