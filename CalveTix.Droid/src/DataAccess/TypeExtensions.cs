/*
 * Converts between the AppService web service types and the app's own models, in both directions,
 * as static extension methods. Composite converters for patients, demographics, admissions and
 * test reports build their result by calling smaller converters for each nested part, down to leaf
 * converters for type codes, identifiers, names and addresses. Most converters turn null into
 * null. Service-to-app methods return List<T> where the service uses arrays, and app-to-service
 * methods build arrays. A few reshape values on the way: request or result typing, urgency and
 * patient-type codes, time-of-day ticks, and user settings that read App.User.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalveTix.Models;
using CalveTix.Models.CustomModels;
using CalveTix.Models.ServiceTypes;
using CalveTix.Models.PhoneDatabase;
using CalveTix.Models.Tests;
using CalveTix.GALLALIA.Enums;
using CalveTix.GALLALIA.Extensions;
using AdmissionDetailsStructure = CalveTix.Models.ServiceTypes.AdmissionDetailsStructure;
using AddressStructure = CalveTix.Models.ServiceTypes.AddressStructure;
using AnyXMLStructure = CalveTix.Models.ServiceTypes.AnyXMLStructure;
using AuditRecordStructure = CalveTix.Models.ServiceTypes.AuditRecordStructure;
using CareAgentStructure = CalveTix.Models.ServiceTypes.CareAgentStructure;
using ContactInformationStructure = CalveTix.Models.ServiceTypes.ContactInformationStructure;
using DocumentType = CalveTix.Models.DocumentType;
using ErrorLog = CalveTix.Models.PhoneDatabase.ErrorLog;
using GPStructure = CalveTix.Models.ServiceTypes.GPStructure;
using HealthBoard = CalveTix.Models.PhoneDatabase.HealthBoard;
using Hospital = CalveTix.Models.Hospital;
using InPatientLocationStructure = CalveTix.Models.ServiceTypes.InPatientLocationStructure;
using IdentifierStructure = CalveTix.Models.ServiceTypes.IdentifierStructure;
using NotificationDetail = CalveTix.Models.NotificationDetail;
using NotificationTimeSetting = CalveTix.Models.NotificationTimeSetting;
using PatientDemographicsStructure = CalveTix.Models.ServiceTypes.PatientDemographicsStructure;
using PatientIdentificationInformationStructure = CalveTix.Models.ServiceTypes.PatientIdentificationInformationStructure;
using PersonNameStructure = CalveTix.Models.ServiceTypes.PersonNameStructure;
using PersonNextOfKinStructure = CalveTix.Models.ServiceTypes.PersonNextOfKinStructure;
using Specialty = CalveTix.Models.Specialty;
using ToDoCategory = CalveTix.Models.ToDoCategory;
using ToDoItem = CalveTix.Models.ToDoItem;
using TypeStructure = CalveTix.Models.ServiceTypes.TypeStructure;
using UnsignedNotification = CalveTix.Models.Tests.UnsignedNotification;
using User = CalveTix.Models.PhoneDatabase.User;

namespace CalveTix.Droid.DataAccess
{
    /// <summary>
    /// Holds no state, and each method depends only on its argument except ToServiceUserSettings,
    /// which also reads App.User. Most ToAppX and ToServiceX pairs mirror each other field for
    /// field. A field added to a model usually has to be added to both methods of its pair, or it
    /// is lost on a round trip.
    /// </summary>
    public static class TypeExtensions
    {
        /// <summary>
        /// Copies the scalar fields and hands each nested collection to its own converter. A null
        /// Address array stays null rather than becoming an empty list, and the same holds for
        /// identifiers, admissions, demographics, notifications, to-do items and history, so
        /// consumers must null-check each one. The service's PatientIsOnWatchList feeds
        /// IsOnWatchList. An AdmissionType outside the mapped values in any admission throws
        /// ArgumentOutOfRangeException from ToAppAdmissionDetailsType, and that exception leaves
        /// this method uncaught.
        /// </summary>
        public static Patient ToAppPatient(this AppService.Patient patient)
        {
            if (patient == null)
            {
                return null;
            }

            return new Patient
            {
                HospitalNumber = patient.HospitalNumber,
                IssuingAuthority = patient.IssuingAuthority,
                NhsNumber = patient.NhsNumber,
                EMPIPatientIdentifiers = ToAppIdentifierStructures(patient.EMPIPatientIdentifiers),
                GivenName = patient.GivenName,
                FamilyName = patient.FamilyName,
                Title = patient.Title,
                DateOfBirth = patient.DateOfBirth,
                DateOfDeath = patient.DateOfDeath,
                Sex = patient.Sex,
                Address = patient.Address?.ToList(),
                Address1 = patient.Address1,
                Address2 = patient.Address2,
                Address3 = patient.Address3,
                Address4 = patient.Address4,
                PostCode = patient.PostCode,
                AdmissionDetails = patient.AdmissionDetails != null ? ToAppAdmissionDetails(patient.AdmissionDetails) : null,
                PASDemographics = patient.PASDemographics != null ? ToAppPASDemographics(patient.PASDemographics) : null,
                HasNotifications = patient.HasNotifications,
                Notifications = patient.Notifications != null ? ToAppNotifications(patient.Notifications) : null,
                ToDoItems = ToAppToDoItems(patient.ToDoItems),
                PatientInformationHistory = ToAppPatientInformationList(patient.PatientInformationHistory),
                IsOnWatchList = patient.PatientIsOnWatchList
            };
        }

        /// <summary>
        /// Each element goes through ToAppPatient, so a null element becomes a null entry instead
        /// of being dropped, and the list keeps the source order and count. A null sequence gives
        /// null, not an empty list.
        /// </summary>
        public static List<Patient> ToAppPatients(this IEnumerable<AppService.Patient> patients)
        {
            if (patients == null)
            {
                return null;
            }

            return patients.Select(patient => patient.ToAppPatient()).ToList();
        }

        public static PatientSimple ToAppPatientSimple(this AppService.PatientSimple patient)
        {
            if (patient == null)
            {
                return null;
            }

            return new PatientSimple
            {
                HospitalNumber = patient.HospitalNumber,
                IssuingAuthority = patient.IssuingAuthority,
                NhsNumber = patient.NhsNumber,
                GivenName = patient.GivenName,
                FamilyName = patient.FamilyName,
                DateOfBirth = patient.DateOfBirth,
                DateOfDeath = patient.DateOfDeath,
                Sex = patient.Sex,
                AdmittedClinician = patient.AdmittedClinician,
                Ward = patient.Ward,
                AdmittedSpecialty = patient.AdmittedSpecialty,
                HasNotifications = patient.HasNotifications,
                ToDoIsCritical = patient.ToDoIsCritical,
                ToDoIsUrgent = patient.ToDoIsUrgent,
                PatientIsOnWatchList = patient.PatientIsOnWatchList,
                FullName = patient.FullName,
                HasTestResults = patient.HasTestResults,
                HasToDos = patient.HasToDos
            };
        }

        /// <summary>
        /// List form of ToAppPatientSimple. A null element yields a null entry, and a null sequence
        /// yields null.
        /// </summary>
        public static List<PatientSimple> ToAppPatientsSimple(this IEnumerable<AppService.PatientSimple> patients)
        {
            if (patients == null)
            {
                return null;
            }

            return patients.Select(patient => patient.ToAppPatientSimple()).ToList();
        }

        /// <summary>
        /// Reverse of ToAppPatient for sending a patient to the service: lists become arrays, and
        /// IsOnWatchList goes back into PatientIsOnWatchList. Each nested converter returns null
        /// for a null list, so an app patient with no admissions or notifications is sent with null
        /// arrays, not empty ones. EMPIPatientIdentifiers and HasNotifications are not among the
        /// fields set here, so they keep whatever a new AppService.Patient starts with.
        /// </summary>
        public static AppService.Patient ToServicePatient(this Patient patient)
        {
            if (patient == null)
            {
                return null;
            }

            return new AppService.Patient
            {
                HospitalNumber = patient.HospitalNumber,
                IssuingAuthority = patient.IssuingAuthority,
                NhsNumber = patient.NhsNumber,
                GivenName = patient.GivenName,
                FamilyName = patient.FamilyName,
                Title = patient.Title,
                DateOfBirth = patient.DateOfBirth,
                DateOfDeath = patient.DateOfDeath,
                Sex = patient.Sex,
                Address = patient.Address?.ToArray(),
                Address1 = patient.Address1,
                Address2 = patient.Address2,
                Address3 = patient.Address3,
                Address4 = patient.Address4,
                PostCode = patient.PostCode,
                AdmissionDetails = ToServiceAdmissionDetails(patient.AdmissionDetails),
                PASDemographics = ToServicePASDemographics(patient.PASDemographics),
                Notifications = ToServiceNotifications(patient.Notifications),
                ToDoItems = ToServiceToDoItems(patient.ToDoItems),
                PatientInformationHistory = ToServicePatientInformationList(patient.PatientInformationHistory),
                PatientIsOnWatchList = patient.IsOnWatchList
            };
        }
        
        /// <summary>
        /// Maps the full demographics record by giving each part to a structure converter.
        /// Type-coded fields such as Sex, MaritalStatus and Religion go through ToAppTypeStructure.
        /// NextOfKin and KeyContact go through the next-of-kin converter. Carer, Dentist,
        /// CareAuthorityForResidentAddress and NotifierOfDeath go through the care agent converter.
        /// Each optional scalar travels with its matching Specified flag, so a DateOfBirth whose
        /// DateOfBirthSpecified is false still reads as not given on the app side.
        /// </summary>
        public static PatientDemographicsStructure ToAppPASDemographics(this AppService.PatientDemographicsStructure pasDemographics)
        {
            if (pasDemographics == null)
            {
                return null;
            }

            return new PatientDemographicsStructure
            {
                PatientIdentifier = ToAppIdentifierStructures(pasDemographics.PatientIdentifier),
                Name = ToAppPersonNameStructures(pasDemographics.Name),
                DateOfBirth = pasDemographics.DateOfBirth,
                DateOfBirthSpecified = pasDemographics.DateOfBirthSpecified,
                Sex = ToAppTypeStructure(pasDemographics.Sex),
                Address = ToAppAddressStructures(pasDemographics.Address),
                ContactInformation = ToAppContactInformationStructures(pasDemographics.ContactInformation),
                MaritalStatus = ToAppTypeStructure(pasDemographics.MaritalStatus),
                Nationality = ToAppTypeStructure(pasDemographics.Nationality),
                PreferredLanguage = ToAppTypeStructure(pasDemographics.PreferredLanguage),
                OverseasStatus = ToAppTypeStructure(pasDemographics.OverseasStatus),
                EthnicOrigin = ToAppTypeStructure(pasDemographics.EthnicOrigin),
                RegisteredDisabled = pasDemographics.RegisteredDisabled,
                RegisteredDisabledSpecified = pasDemographics.RegisteredDisabledSpecified,
                Religion = ToAppTypeStructure(pasDemographics.Religion),
                Occupation = ToAppTypeStructure(pasDemographics.Occupation),
                NextOfKin = ToAppPersonNextOfKinStructure(pasDemographics.NextOfKin),
                KeyContact = ToAppPersonNextOfKinStructure(pasDemographics.KeyContact),
                Carer = ToAppCareAgentStructure(pasDemographics.Carer),
                CareAuthorityForResidentAddress = ToAppCareAgentStructure(pasDemographics.CareAuthorityForResidentAddress),
                GP = ToAppGPStructure(pasDemographics.GP),
                Dentist = ToAppCareAgentStructure(pasDemographics.Dentist),
                IsStaff = pasDemographics.IsStaff,
                IsStaffSpecified = pasDemographics.IsStaffSpecified,
                DateOfDeath = pasDemographics.DateOfDeath,
                DateOfDeathSpecified = pasDemographics.DateOfDeathSpecified,
                DeathNotificationDate = pasDemographics.DeathNotificationDate,
                DeathNotificationDateSpecified = pasDemographics.DeathNotificationDateSpecified,
                NotifierOfDeath = ToAppCareAgentStructure(pasDemographics.NotifierOfDeath),
                LastUpdated = pasDemographics.LastUpdated,
                LastUpdatedSpecified = pasDemographics.LastUpdatedSpecified
            };
        }

        /// <summary>
        /// Mirror of ToAppPASDemographics, field for field, using the ToService converters. Both
        /// methods list the same fields in the same order. A field added to the demographics
        /// structure must go into both, or it will not survive a round trip through the service.
        /// </summary>
        public static AppService.PatientDemographicsStructure ToServicePASDemographics(this PatientDemographicsStructure pasDemographics)
        {
            if (pasDemographics == null)
            {
                return null;
            }

            return new AppService.PatientDemographicsStructure
            {
                PatientIdentifier = ToServiceIdentifierStructures(pasDemographics.PatientIdentifier),
                Name = ToServicePersonNameStructures(pasDemographics.Name),
                DateOfBirth = pasDemographics.DateOfBirth,
                DateOfBirthSpecified = pasDemographics.DateOfBirthSpecified,
                Sex = ToServiceTypeStructure(pasDemographics.Sex),
                Address = ToServiceAddressStructures(pasDemographics.Address),
                ContactInformation = ToServiceContactInformationStructures(pasDemographics.ContactInformation),
                MaritalStatus = ToServiceTypeStructure(pasDemographics.MaritalStatus),
                Nationality = ToServiceTypeStructure(pasDemographics.Nationality),
                PreferredLanguage = ToServiceTypeStructure(pasDemographics.PreferredLanguage),
                OverseasStatus = ToServiceTypeStructure(pasDemographics.OverseasStatus),
                EthnicOrigin = ToServiceTypeStructure(pasDemographics.EthnicOrigin),
                RegisteredDisabled = pasDemographics.RegisteredDisabled,
                RegisteredDisabledSpecified = pasDemographics.RegisteredDisabledSpecified,
                Religion = ToServiceTypeStructure(pasDemographics.Religion),
                Occupation = ToServiceTypeStructure(pasDemographics.Occupation),
                NextOfKin = ToServicePersonNextOfKinStructure(pasDemographics.NextOfKin),
                KeyContact = ToServicePersonNextOfKinStructure(pasDemographics.KeyContact),
                Carer = ToServiceCareAgentStructure(pasDemographics.Carer),
                CareAuthorityForResidentAddress = ToServiceCareAgentStructure(pasDemographics.CareAuthorityForResidentAddress),
                GP = ToServiceGPStructure(pasDemographics.GP),
                Dentist = ToServiceCareAgentStructure(pasDemographics.Dentist),
                IsStaff = pasDemographics.IsStaff,
                IsStaffSpecified = pasDemographics.IsStaffSpecified,
                DateOfDeath = pasDemographics.DateOfDeath,
                DateOfDeathSpecified = pasDemographics.DateOfDeathSpecified,
                DeathNotificationDate = pasDemographics.DeathNotificationDate,
                DeathNotificationDateSpecified = pasDemographics.DeathNotificationDateSpecified,
                NotifierOfDeath = ToServiceCareAgentStructure(pasDemographics.NotifierOfDeath),
                LastUpdated = pasDemographics.LastUpdated,
                LastUpdatedSpecified = pasDemographics.LastUpdatedSpecified
            };
        }

        /// <summary>
        /// Builds each admission inline rather than through a single-item converter, so there is no
        /// per-element null check and a null element throws NullReferenceException. AdmissionType
        /// goes through ToAppAdmissionDetailsType, which throws for values outside its four cases,
        /// so one unexpected type aborts the whole list. Dates keep their Specified flags, and
        /// consultant and specialty names and codes are copied as plain strings.
        /// </summary>
        public static List<AdmissionDetailsStructure> ToAppAdmissionDetails(this IEnumerable<AppService.AdmissionDetailsStructure> admissionDetails)
        {
            if (admissionDetails == null)
            {
                return null;
            }

            return admissionDetails.Select(admissionDetail => new AdmissionDetailsStructure
            {
                PathwayIdentifier = ToAppIdentifierStructure(admissionDetail.PathwayIdentifier),
                SpellNumber = ToAppIdentifierStructure(admissionDetail.SpellNumber),
                AdmissionDate = admissionDetail.AdmissionDate,
                AdmissionDateSpecified = admissionDetail.AdmissionDateSpecified,
                ExpectedDischargeDate = admissionDetail.ExpectedDischargeDate,
                ExpectedDischargeDateSpecified = admissionDetail.ExpectedDischargeDateSpecified,
                ActualDischargeDate = admissionDetail.ActualDischargeDate,
                ActualDischargeDateSpecified = admissionDetail.ActualDischargeDateSpecified,
                PlannedDischargeDate = admissionDetail.PlannedDischargeDate,
                PlannedDischargeDateSpecified = admissionDetail.PlannedDischargeDateSpecified,
                LastTransferDate = admissionDetail.LastTransferDate,
                LastTransferDateSpecified = admissionDetail.LastTransferDateSpecified,
                Consultant = admissionDetail.Consultant,
                ConsultantCode = admissionDetail.ConsultantCode,
                ConsultantProfessionalCode = admissionDetail.ConsultantProfessionalCode,
                Specialty = admissionDetail.Specialty,
                SpecialtyCode = admissionDetail.SpecialtyCode,
                InPatientLocation = ToAppInPatientLocationStructure(admissionDetail.InPatientLocation),
                SourceOfAdmission = ToAppTypeStructure(admissionDetail.SourceOfAdmission),
                AdmissionMethod = ToAppTypeStructure(admissionDetail.AdmissionMethod),
                IntendedManagement = ToAppTypeStructure(admissionDetail.IntendedManagement),
                IntendedProcedure = ToAppTypeStructures(admissionDetail.IntendedProcedure),
                MedicallyFitForDischarge = admissionDetail.MedicallyFitForDischarge,
                MedicallyFitForDischargeSpecified = admissionDetail.MedicallyFitForDischargeSpecified,
                MedicallyFitForDischargeDate = admissionDetail.MedicallyFitForDischargeDate,
                MedicallyFitForDischargeDateSpecified = admissionDetail.MedicallyFitForDischargeDateSpecified,
                AdmissionComments = admissionDetail.AdmissionComments,
                AdmissionType = ToAppAdmissionDetailsType(admissionDetail.AdmissionType)
            }).ToList();
        }

        /// <summary>
        /// Reverse of ToAppAdmissionDetails, producing an array for the service. The same element
        /// rules apply: a null admission in the sequence throws, and an AdmissionType outside the
        /// four mapped values throws ArgumentOutOfRangeException.
        /// </summary>
        public static AppService.AdmissionDetailsStructure[] ToServiceAdmissionDetails(this IEnumerable<AdmissionDetailsStructure> admissionDetails)
        {
            if (admissionDetails == null)
            {
                return null;
            }

            return admissionDetails.Select(admissionDetail => new AppService.AdmissionDetailsStructure
            {
                PathwayIdentifier = ToServiceIdentifierStructure(admissionDetail.PathwayIdentifier),
                SpellNumber = ToServiceIdentifierStructure(admissionDetail.SpellNumber),
                AdmissionDate = admissionDetail.AdmissionDate,
                AdmissionDateSpecified = admissionDetail.AdmissionDateSpecified,
                ExpectedDischargeDate = admissionDetail.ExpectedDischargeDate,
                ExpectedDischargeDateSpecified = admissionDetail.ExpectedDischargeDateSpecified,
                ActualDischargeDate = admissionDetail.ActualDischargeDate,
                ActualDischargeDateSpecified = admissionDetail.ActualDischargeDateSpecified,
                PlannedDischargeDate = admissionDetail.PlannedDischargeDate,
                PlannedDischargeDateSpecified = admissionDetail.PlannedDischargeDateSpecified,
                LastTransferDate = admissionDetail.LastTransferDate,
                LastTransferDateSpecified = admissionDetail.LastTransferDateSpecified,
                Consultant = admissionDetail.Consultant,
                ConsultantCode = admissionDetail.ConsultantCode,
                ConsultantProfessionalCode = admissionDetail.ConsultantProfessionalCode,
                Specialty = admissionDetail.Specialty,
                SpecialtyCode = admissionDetail.SpecialtyCode,
                InPatientLocation = ToServiceInPatientLocationStructure(admissionDetail.InPatientLocation),
                SourceOfAdmission = ToServiceTypeStructure(admissionDetail.SourceOfAdmission),
                AdmissionMethod = ToServiceTypeStructure(admissionDetail.AdmissionMethod),
                IntendedManagement = ToServiceTypeStructure(admissionDetail.IntendedManagement),
                IntendedProcedure = ToServiceTypeStructures(admissionDetail.IntendedProcedure),
                MedicallyFitForDischarge = admissionDetail.MedicallyFitForDischarge,
                MedicallyFitForDischargeSpecified = admissionDetail.MedicallyFitForDischargeSpecified,
                MedicallyFitForDischargeDate = admissionDetail.MedicallyFitForDischargeDate,
                MedicallyFitForDischargeDateSpecified = admissionDetail.MedicallyFitForDischargeDateSpecified,
                AdmissionComments = admissionDetail.AdmissionComments,
                AdmissionType = ToServiceAdmissionDetailsType(admissionDetail.AdmissionType)
            }).ToArray();
        }

        /// <summary>
        /// List form of ToAppCareAgentStructure. That converter returns null for null, so a null
        /// element becomes a null entry and the count matches the input.
        /// </summary>
        public static List<CareAgentStructure> ToAppCareAgentStructures(this IEnumerable<AppService.CareAgentStructure> careAgentStructures)
        {
            if (careAgentStructures == null)
            {
                return null;
            }

            return careAgentStructures.Select(careAgentStructure => careAgentStructure.ToAppCareAgentStructure()).ToList();
        }

        /// <summary>
        /// Array form of ToServiceCareAgentStructure, with the same null-entry behaviour as the app
        /// direction.
        /// </summary>
        public static AppService.CareAgentStructure[] ToServiceCareAgentStructures(this IEnumerable<CareAgentStructure> careAgentStructures)
        {
            if (careAgentStructures == null)
            {
                return null;
            }

            return careAgentStructures.Select(careAgentStructure => careAgentStructure.ToServiceCareAgentStructure()).ToArray();
        }

        /// <summary>
        /// Builds a care agent from its identifier, name, professional code, role type and subtype,
        /// one address and a list of contact details. This shape is reused across the file for
        /// clinicians, practices, departments, organisations and carers. Identifier and
        /// PersonProfessionalCode both go through the identifier converter, so each keeps Domain,
        /// DomainId, IdType and Value. ConsentToInform travels with its Specified flag.
        /// </summary>
        public static CareAgentStructure ToAppCareAgentStructure(this AppService.CareAgentStructure careAgentStructure)
        {
            if (careAgentStructure == null)
            {
                return null;
            }

            return new CareAgentStructure
            {
                Identifier = ToAppIdentifierStructure(careAgentStructure.Identifier),
                PersonName = ToAppPersonNameStructure(careAgentStructure.PersonName),
                PersonProfessionalCode = ToAppIdentifierStructure(careAgentStructure.PersonProfessionalCode),
                OrganisationName = careAgentStructure.OrganisationName,
                RoleType = ToAppTypeStructure(careAgentStructure.RoleType),
                RoleSubtype = ToAppTypeStructure(careAgentStructure.RoleSubtype),
                Address = ToAppAddressStructure(careAgentStructure.Address),
                ContactInformation = ToAppContactInformationStructures(careAgentStructure.ContactInformation),
                ConsentToInform = careAgentStructure.ConsentToInform,
                ConsentToInformSpecified = careAgentStructure.ConsentToInformSpecified
            };
        }

        /// <summary>
        /// Mirror of ToAppCareAgentStructure, converting each nested part with the matching
        /// ToService converter.
        /// </summary>
        public static AppService.CareAgentStructure ToServiceCareAgentStructure(this CareAgentStructure careAgentStructure)
        {
            if (careAgentStructure == null)
            {
                return null;
            }

            return new AppService.CareAgentStructure
            {
                Identifier = ToServiceIdentifierStructure(careAgentStructure.Identifier),
                PersonName = ToServicePersonNameStructure(careAgentStructure.PersonName),
                PersonProfessionalCode = ToServiceIdentifierStructure(careAgentStructure.PersonProfessionalCode),
                OrganisationName = careAgentStructure.OrganisationName,
                RoleType = ToServiceTypeStructure(careAgentStructure.RoleType),
                RoleSubtype = ToServiceTypeStructure(careAgentStructure.RoleSubtype),
                Address = ToServiceAddressStructure(careAgentStructure.Address),
                ContactInformation = ToServiceContactInformationStructures(careAgentStructure.ContactInformation),
                ConsentToInform = careAgentStructure.ConsentToInform,
                ConsentToInformSpecified = careAgentStructure.ConsentToInformSpecified
            };
        }

        /// <summary>
        /// A GP is one clinician plus a list of practice entries, all care agents. A GP with a
        /// clinician but no practice array yields Practice null, not an empty list.
        /// </summary>
        public static GPStructure ToAppGPStructure(this AppService.GPStructure gpStructure)
        {
            if (gpStructure == null)
            {
                return null;
            }

            return new GPStructure
            {
                Clinician = ToAppCareAgentStructure(gpStructure.Clinician),
                Practice = ToAppCareAgentStructures(gpStructure.Practice)
            };
        }

        /// <summary>
        /// Mirror of ToAppGPStructure; a null Practice list is sent as a null array.
        /// </summary>
        public static AppService.GPStructure ToServiceGPStructure(this GPStructure gpStructure)
        {
            if (gpStructure == null)
            {
                return null;
            }

            return new AppService.GPStructure
            {
                Clinician = ToServiceCareAgentStructure(gpStructure.Clinician),
                Practice = ToServiceCareAgentStructures(gpStructure.Practice)
            };
        }

        /// <summary>
        /// A next-of-kin entry has a single name and address but a list of contact details, plus a
        /// Relationship type code and the consent flag with its Specified pair. The demographics
        /// converters use it for both NextOfKin and KeyContact.
        /// </summary>
        public static PersonNextOfKinStructure ToAppPersonNextOfKinStructure(this AppService.PersonNextOfKinStructure personNextOfKinStructure)
        {
            if (personNextOfKinStructure == null)
            {
                return null;
            }

            return new PersonNextOfKinStructure
            {
                Name = ToAppPersonNameStructure(personNextOfKinStructure.Name),
                Address = ToAppAddressStructure(personNextOfKinStructure.Address),
                ContactInformation = ToAppContactInformationStructures(personNextOfKinStructure.ContactInformation),
                Relationship = ToAppTypeStructure(personNextOfKinStructure.Relationship),
                ConsentToInform = personNextOfKinStructure.ConsentToInform,
                ConsentToInformSpecified = personNextOfKinStructure.ConsentToInformSpecified
            };
        }

        /// <summary>
        /// Mirror of ToAppPersonNextOfKinStructure for the service side.
        /// </summary>
        public static AppService.PersonNextOfKinStructure ToServicePersonNextOfKinStructure(this PersonNextOfKinStructure personNextOfKinStructure)
        {
            if (personNextOfKinStructure == null)
            {
                return null;
            }

            return new AppService.PersonNextOfKinStructure
            {
                Name = ToServicePersonNameStructure(personNextOfKinStructure.Name),
                Address = ToServiceAddressStructure(personNextOfKinStructure.Address),
                ContactInformation = ToServiceContactInformationStructures(personNextOfKinStructure.ContactInformation),
                Relationship = ToServiceTypeStructure(personNextOfKinStructure.Relationship),
                ConsentToInform = personNextOfKinStructure.ConsentToInform,
                ConsentToInformSpecified = personNextOfKinStructure.ConsentToInformSpecified
            };
        }

        /// <summary>
        /// Unlike the address and name list converters, this one builds each element inline. A null
        /// element therefore throws NullReferenceException instead of becoming a null entry. Data
        /// is copied as text, and ContactInformationType is the only nested value converted.
        /// </summary>
        public static List<ContactInformationStructure> ToAppContactInformationStructures(this IEnumerable<AppService.ContactInformationStructure> contactInformationStructures)
        {
            if (contactInformationStructures == null)
            {
                return null;
            }

            return contactInformationStructures.Select(contactInformationStructure => new ContactInformationStructure
            {
                ContactInformationType = ToAppTypeStructure(contactInformationStructure.ContactInformationType),
                Data = contactInformationStructure.Data
            }).ToList();
        }

        /// <summary>
        /// Mirror of ToAppContactInformationStructures with the same rule: a null element in the
        /// sequence throws rather than producing a null array entry.
        /// </summary>
        public static AppService.ContactInformationStructure[] ToServiceContactInformationStructures(this IEnumerable<ContactInformationStructure> contactInformationStructures)
        {
            if (contactInformationStructures == null)
            {
                return null;
            }

            return contactInformationStructures.Select(contactInformationStructure => new AppService.ContactInformationStructure
            {
                ContactInformationType = ToServiceTypeStructure(contactInformationStructure.ContactInformationType),
                Data = contactInformationStructure.Data
            }).ToArray();
        }

        /// <summary>
        /// Delegates each element to ToAppAddressStructure, so a null address becomes a null entry
        /// in the list.
        /// </summary>
        public static List<AddressStructure> ToAppAddressStructures(this IEnumerable<AppService.AddressStructure> addressStructures)
        {
            if (addressStructures == null)
            {
                return null;
            }

            return addressStructures.Select(addressStructure => addressStructure.ToAppAddressStructure()).ToList();
        }

        /// <summary>
        /// Array counterpart of ToAppAddressStructures; null elements pass through as null entries.
        /// </summary>
        public static AppService.AddressStructure[] ToServiceAddressStructures(this IEnumerable<AddressStructure> addressStructures)
        {
            if (addressStructures == null)
            {
                return null;
            }

            return addressStructures.Select(addressStructure => addressStructure.ToServiceAddressStructure()).ToArray();
        }

        /// <summary>
        /// Copies the four address lines and the postcode unchanged, with no trimming or joining.
        /// Start and end dates come with their Specified flags, and the address Type goes through
        /// the type converter.
        /// </summary>
        public static AddressStructure ToAppAddressStructure(this AppService.AddressStructure addressStructure)
        {
            if (addressStructure == null)
            {
                return null;
            }

            return new AddressStructure
            {
                AddressLine1 = addressStructure.AddressLine1,
                AddressLine2 = addressStructure.AddressLine2,
                AddressLine3 = addressStructure.AddressLine3,
                AddressLine4 = addressStructure.AddressLine4,
                Postcode = addressStructure.Postcode,
                Type = ToAppTypeStructure(addressStructure.Type),
                EndDate = addressStructure.EndDate,
                EndDateSpecified = addressStructure.EndDateSpecified,
                StartDate = addressStructure.StartDate,
                StartDateSpecified = addressStructure.StartDateSpecified
            };
        }

        /// <summary>
        /// Mirror of ToAppAddressStructure.
        /// </summary>
        public static AppService.AddressStructure ToServiceAddressStructure(this AddressStructure addressStructure)
        {
            if (addressStructure == null)
            {
                return null;
            }

            return new AppService.AddressStructure
            {
                AddressLine1 = addressStructure.AddressLine1,
                AddressLine2 = addressStructure.AddressLine2,
                AddressLine3 = addressStructure.AddressLine3,
                AddressLine4 = addressStructure.AddressLine4,
                Postcode = addressStructure.Postcode,
                Type = ToServiceTypeStructure(addressStructure.Type),
                EndDate = addressStructure.EndDate,
                EndDateSpecified = addressStructure.EndDateSpecified,
                StartDate = addressStructure.StartDate,
                StartDateSpecified = addressStructure.StartDateSpecified
            };
        }

        /// <summary>
        /// Delegates to ToAppPersonNameStructure per element; a null name becomes a null entry.
        /// </summary>
        public static List<PersonNameStructure> ToAppPersonNameStructures(this IEnumerable<AppService.PersonNameStructure> personNameStructures)
        {
            if (personNameStructures == null)
            {
                return null;
            }

            return personNameStructures.Select(personNameStructure => personNameStructure.ToAppPersonNameStructure()).ToList();
        }

        /// <summary>
        /// Array counterpart of ToAppPersonNameStructures.
        /// </summary>
        public static AppService.PersonNameStructure[] ToServicePersonNameStructures(this IEnumerable<PersonNameStructure> personNameStructures)
        {
            if (personNameStructures == null)
            {
                return null;
            }

            return personNameStructures.Select(personNameStructure => personNameStructure.ToServicePersonNameStructure()).ToArray();
        }

        /// <summary>
        /// Copies the name parts as text and converts Title and Type, both type codes, through
        /// ToAppTypeStructure. A title therefore arrives as a TypeId, Domain and Rubric triple
        /// rather than a plain string.
        /// </summary>
        public static PersonNameStructure ToAppPersonNameStructure(this AppService.PersonNameStructure personNameStructure)
        {
            if (personNameStructure == null)
            {
                return null;
            }

            return new PersonNameStructure
            {
                GivenName = personNameStructure.GivenName,
                FamilyName = personNameStructure.FamilyName,
                OtherNames = personNameStructure.OtherNames,
                KnownAs = personNameStructure.KnownAs,
                Title = ToAppTypeStructure(personNameStructure.Title),
                Type = ToAppTypeStructure(personNameStructure.Type),
                EndDate = personNameStructure.EndDate,
                EndDateSpecified = personNameStructure.EndDateSpecified,
                StartDate = personNameStructure.StartDate,
                StartDateSpecified = personNameStructure.StartDateSpecified
            };
        }

        /// <summary>
        /// Mirror of ToAppPersonNameStructure.
        /// </summary>
        public static AppService.PersonNameStructure ToServicePersonNameStructure(this PersonNameStructure personNameStructure)
        {
            if (personNameStructure == null)
            {
                return null;
            }

            return new AppService.PersonNameStructure
            {
                GivenName = personNameStructure.GivenName,
                FamilyName = personNameStructure.FamilyName,
                OtherNames = personNameStructure.OtherNames,
                KnownAs = personNameStructure.KnownAs,
                Title = ToServiceTypeStructure(personNameStructure.Title),
                Type = ToServiceTypeStructure(personNameStructure.Type),
                EndDate = personNameStructure.EndDate,
                EndDateSpecified = personNameStructure.EndDateSpecified,
                StartDate = personNameStructure.StartDate,
                StartDateSpecified = personNameStructure.StartDateSpecified
            };
        }

        /// <summary>
        /// Translates between the two enums by member name rather than by casting, so the mapping
        /// holds even if the underlying numbers differ between them. Any value outside Current,
        /// Previous, Scheduled and EmergencyScheduled, for example an integer cast into the enum,
        /// throws ArgumentOutOfRangeException carrying the bad value.
        /// </summary>
        public static AdmissionDetailsType ToAppAdmissionDetailsType(this AppService.AdmissionDetailsType admissionDetailsType)
        {
            switch (admissionDetailsType)
            {
                case AppService.AdmissionDetailsType.Current:
                    return AdmissionDetailsType.Current;

                case AppService.AdmissionDetailsType.Previous:
                    return AdmissionDetailsType.Previous;

                case AppService.AdmissionDetailsType.Scheduled:
                    return AdmissionDetailsType.Scheduled;

                case AppService.AdmissionDetailsType.EmergencyScheduled:
                    return AdmissionDetailsType.EmergencyScheduled;

                default:
                    throw new ArgumentOutOfRangeException(nameof(admissionDetailsType), admissionDetailsType, null);
            }
        }

        /// <summary>
        /// Mirror of ToAppAdmissionDetailsType. A member added to either enum must be added to both
        /// switches, or converting it throws.
        /// </summary>
        public static AppService.AdmissionDetailsType ToServiceAdmissionDetailsType(this AdmissionDetailsType admissionDetailsType)
        {
            switch (admissionDetailsType)
            {
                case AdmissionDetailsType.Current:
                    return AppService.AdmissionDetailsType.Current;

                case AdmissionDetailsType.Previous:
                    return AppService.AdmissionDetailsType.Previous;

                case AdmissionDetailsType.Scheduled:
                    return AppService.AdmissionDetailsType.Scheduled;

                case AdmissionDetailsType.EmergencyScheduled:
                    return AppService.AdmissionDetailsType.EmergencyScheduled;

                default:
                    throw new ArgumentOutOfRangeException(nameof(admissionDetailsType), admissionDetailsType, null);
            }
        }

        /// <summary>
        /// Takes an array rather than any sequence, so it can be called directly on array-typed
        /// fields such as IntendedProcedure and Alert. A null element becomes a null entry.
        /// </summary>
        public static List<TypeStructure> ToAppTypeStructures(this AppService.TypeStructure[] typeStructures)
        {
            if (typeStructures == null)
            {
                return null;
            }

            return typeStructures.Select(typeStructure => typeStructure.ToAppTypeStructure()).ToList();
        }

        /// <summary>
        /// Takes any sequence of app type structures and returns an array; null elements become
        /// null entries.
        /// </summary>
        public static AppService.TypeStructure[] ToServiceTypeStructures(this IEnumerable<TypeStructure> typeStructures)
        {
            if (typeStructures == null)
            {
                return null;
            }

            return typeStructures.Select(typeStructure => typeStructure.ToServiceTypeStructure()).ToArray();
        }

        /// <summary>
        /// Leaf converter used by most structure converters here: a coded value is the triple
        /// TypeId, Domain and Rubric, copied unchanged.
        /// </summary>
        public static TypeStructure ToAppTypeStructure(this AppService.TypeStructure typeStructure)
        {
            if (typeStructure == null)
            {
                return null;
            }

            return new TypeStructure
            {
                TypeId = typeStructure.TypeId,
                Domain = typeStructure.Domain,
                Rubric = typeStructure.Rubric
            };
        }

        /// <summary>
        /// Mirror of ToAppTypeStructure.
        /// </summary>
        public static AppService.TypeStructure ToServiceTypeStructure(this TypeStructure typeStructure)
        {
            if (typeStructure == null)
            {
                return null;
            }

            return new AppService.TypeStructure
            {
                TypeId = typeStructure.TypeId,
                Domain = typeStructure.Domain,
                Rubric = typeStructure.Rubric
            };
        }

        /// <summary>
        /// An in-patient location is three type codes: hospital, ward and bed. Each may be null on
        /// its own and stays null.
        /// </summary>
        public static InPatientLocationStructure ToAppInPatientLocationStructure(this AppService.InPatientLocationStructure inPatientLocationStructure)
        {
            if (inPatientLocationStructure == null)
            {
                return null;
            }

            return new InPatientLocationStructure
            {
                Hospital = ToAppTypeStructure(inPatientLocationStructure.Hospital),
                Ward = ToAppTypeStructure(inPatientLocationStructure.Ward),
                Bed = ToAppTypeStructure(inPatientLocationStructure.Bed)
            };
        }

        /// <summary>
        /// Mirror of ToAppInPatientLocationStructure.
        /// </summary>
        public static AppService.InPatientLocationStructure ToServiceInPatientLocationStructure(this InPatientLocationStructure inPatientLocationStructure)
        {
            if (inPatientLocationStructure == null)
            {
                return null;
            }

            return new AppService.InPatientLocationStructure
            {
                Hospital = ToServiceTypeStructure(inPatientLocationStructure.Hospital),
                Ward = ToServiceTypeStructure(inPatientLocationStructure.Ward),
                Bed = ToServiceTypeStructure(inPatientLocationStructure.Bed)
            };
        }

        /// <summary>
        /// Overload for sequences of AppService.IdentifierStructure. The compiler chooses between
        /// this and the PatientIdentifier overload below from the element type of the argument, so
        /// both share a name but read different shapes.
        /// </summary>
        public static List<IdentifierStructure> ToAppIdentifierStructures(this IEnumerable<AppService.IdentifierStructure> identifierStructures)
        {
            if (identifierStructures == null)
            {
                return null;
            }

            return identifierStructures.Select(identifierStructure => identifierStructure.ToAppIdentifierStructure()).ToList();
        }

        /// <summary>
        /// Takes List&lt;IdentifierStructure&gt; rather than any sequence, which matches List-typed
        /// fields such as the demographics PatientIdentifier. A null element becomes a null entry
        /// in the array.
        /// </summary>
        public static AppService.IdentifierStructure[] ToServiceIdentifierStructures(this List<IdentifierStructure> identifierStructures)
        {
            if (identifierStructures == null)
            {
                return null;
            }

            return identifierStructures.Select(identifierStructure => identifierStructure.ToServiceIdentifierStructure()).ToArray();
        }

        /// <summary>
        /// Copies all four identifier parts. The PatientIdentifier overload further down fills only
        /// Domain and Value.
        /// </summary>
        public static IdentifierStructure ToAppIdentifierStructure(this AppService.IdentifierStructure identifierStructure)
        {
            if (identifierStructure == null)
            {
                return null;
            }

            return new IdentifierStructure
            {
                Domain = identifierStructure.Domain,
                DomainId = identifierStructure.DomainId,
                IdType = identifierStructure.IdType,
                Value = identifierStructure.Value
            };
        }

        /// <summary>
        /// List form for AppService.PatientIdentifier elements. Each goes through the nested-shape
        /// converter below, and a null element becomes a null entry.
        /// </summary>
        public static List<IdentifierStructure> ToAppIdentifierStructures(this IEnumerable<AppService.PatientIdentifier> identifierStructures)
        {
            if (identifierStructures == null)
            {
                return null;
            }

            return identifierStructures.Select(identifierStructure => identifierStructure.ToAppIdentifierStructure()).ToList();
        }

        /// <summary>
        /// Flattens the nested identifier. Domain comes from
        /// identifierValue.domainForIdentifier.domainName, Value comes from
        /// identifierValue.identifier, and DomainId and IdType are left unset. Only the outer
        /// object is null-checked, so a null identifierValue or domainForIdentifier throws
        /// NullReferenceException.
        /// </summary>
        public static IdentifierStructure ToAppIdentifierStructure(this AppService.PatientIdentifier identifierStructure)
        {
            if (identifierStructure == null)
            {
                return null;
            }

            return new IdentifierStructure
            {
                Domain = identifierStructure.identifierValue.domainForIdentifier.domainName,
                Value = identifierStructure.identifierValue.identifier
            };
        }

        /// <summary>
        /// Mirror of the four-field ToAppIdentifierStructure; all of Domain, DomainId, IdType and
        /// Value are sent.
        /// </summary>
        public static AppService.IdentifierStructure ToServiceIdentifierStructure(this IdentifierStructure identifierStructure)
        {
            if (identifierStructure == null)
            {
                return null;
            }

            return new AppService.IdentifierStructure
            {
                Domain = identifierStructure.Domain,
                DomainId = identifierStructure.DomainId,
                IdType = identifierStructure.IdType,
                Value = identifierStructure.Value
            };
        }

        /// <summary>
        /// Builds each notification inline. Tests and Departments are turned into lists with
        /// Enumerable.ToList, which throws ArgumentNullException when either array is null. A null
        /// notification element throws NullReferenceException. ReportID, ReportDate and IsRequest
        /// are copied unchanged.
        /// </summary>
        public static List<NotificationDetail> ToAppNotifications(this IEnumerable<AppService.NotificationDetail> notifications)
        {
            if (notifications == null)
            {
                return null;
            }

            return notifications.Select(notification => new NotificationDetail
            {
                ReportID = notification.ReportID,
                Tests = notification.Tests.ToList(),
                Departments = notification.Departments.ToList(),
                ReportDate = notification.ReportDate,
                IsRequest = notification.IsRequest
            }).ToList();
        }

        /// <summary>
        /// Mirror of ToAppNotifications. Tests and Departments must be non-null lists, because
        /// Enumerable.ToArray throws on a null source, and each element must be non-null.
        /// </summary>
        public static AppService.NotificationDetail[] ToServiceNotifications(this List<NotificationDetail> notifications)
        {
            if (notifications == null)
            {
                return null;
            }

            return notifications.Select(notification => new AppService.NotificationDetail
            {
                ReportID = notification.ReportID,
                Tests = notification.Tests.ToArray(),
                Departments = notification.Departments.ToArray(),
                ReportDate = notification.ReportDate,
                IsRequest = notification.IsRequest
            }).ToArray();
        }

        /// <summary>
        /// Array-to-list form of ToAppToDoCategory; null elements become null entries.
        /// </summary>
        public static List<ToDoCategory> ToAppToDoCategories(this AppService.ToDoCategory[] toDoCategories)
        {
            if (toDoCategories == null)
            {
                return null;
            }

            return toDoCategories.Select(toDoCategory => toDoCategory.ToAppToDoCategory()).ToList();
        }

        /// <summary>
        /// Copies only Id and Name.
        /// </summary>
        public static ToDoCategory ToAppToDoCategory(this AppService.ToDoCategory toDoCategory)
        {
            if (toDoCategory == null)
            {
                return null;
            }

            return new ToDoCategory
            {
                Id = toDoCategory.Id,
                Name = toDoCategory.Name
            };
        }

        /// <summary>
        /// Converts each item with ToAppToDoItem, keeping order; a null element becomes a null
        /// entry.
        /// </summary>
        public static List<ToDoItem> ToAppToDoItems(this AppService.ToDoItem[] toDoItems)
        {
            if (toDoItems == null)
            {
                return null;
            }

            return toDoItems.Select(toDoItem => toDoItem.ToAppToDoItem()).ToList();
        }

        public static ToDoItem ToAppToDoItem(this AppService.ToDoItem toDoItem)
        {
            if (toDoItem == null)
            {
                return null;
            }

            return new ToDoItem
            {
                ID = toDoItem.ID,
                MasterID = toDoItem.MasterID,
                IssuingAuthority = toDoItem.IssuingAuthority,
                PatientID = toDoItem.PatientID,
                Category = new ToDoCategory { Id = toDoItem.CategoryID, Name = toDoItem.CategoryText },
                Text = toDoItem.Text,
                DateAdded = toDoItem.DateAdded,
                AddedBy = toDoItem.AddedBy,
                AddedByDisplayName = toDoItem.AddedByDisplayName,
                Edited = toDoItem.Edited,
                EditedBy = toDoItem.EditedBy,
                EditedByDisplayName = toDoItem.EditedByDisplayName,
                Due = toDoItem.Due,
                IsCompleted = toDoItem.IsCompleted,
                CompletedText = toDoItem.CompletedText,
                CompletedDate = toDoItem.CompletedDate,
                DateMarkedCompleted = toDoItem.DateMarkedCompleted,
                CompletedByUsername = toDoItem.CompletedByUsername,
                CompletedByUserDisplayName = toDoItem.CompletedByUserDisplayName
            };
        }

        /// <summary>
        /// Converts each item with ToServiceToDoItem. That method reads Category directly, so each
        /// non-null item needs a Category.
        /// </summary>
        public static AppService.ToDoItem[] ToServiceToDoItems(this List<ToDoItem> toDoItems)
        {
            if (toDoItems == null)
            {
                return null;
            }

            return toDoItems.Select(toDoItem => toDoItem.ToServiceToDoItem()).ToArray();
        }

        /// <summary>
        /// Flattens Category back into CategoryID and CategoryText, so an item whose Category is
        /// null throws NullReferenceException here. Items built by ToAppToDoItem meet this, because
        /// that method always creates a Category.
        /// </summary>
        public static AppService.ToDoItem ToServiceToDoItem(this ToDoItem toDoItem)
        {
            if (toDoItem == null)
            {
                return null;
            }

            return new AppService.ToDoItem
            {
                ID = toDoItem.ID,
                MasterID = toDoItem.MasterID,
                IssuingAuthority = toDoItem.IssuingAuthority,
                PatientID = toDoItem.PatientID,
                CategoryID = toDoItem.Category.Id,
                CategoryText = toDoItem.Category.Name,
                Text = toDoItem.Text,
                DateAdded = toDoItem.DateAdded,
                AddedBy = toDoItem.AddedBy,
                AddedByDisplayName = toDoItem.AddedByDisplayName,
                Edited = toDoItem.Edited,
                EditedBy = toDoItem.EditedBy,
                EditedByDisplayName = toDoItem.EditedByDisplayName,
                Due = toDoItem.Due,
                IsCompleted = toDoItem.IsCompleted,
                CompletedText = toDoItem.CompletedText,
                CompletedDate = toDoItem.CompletedDate,
                DateMarkedCompleted = toDoItem.DateMarkedCompleted,
                CompletedByUsername = toDoItem.CompletedByUsername,
                CompletedByUserDisplayName = toDoItem.CompletedByUserDisplayName
            };
        }

        /// <summary>
        /// Converts each history entry with ToAppPatientInformation; a null entry stays null.
        /// </summary>
        public static List<PatientInformation> ToAppPatientInformationList(this AppService.PatientInformation[] patientInformationList)
        {
            if (patientInformationList == null)
            {
                return null;
            }

            return patientInformationList.Select(patientInformation => patientInformation.ToAppPatientInformation()).ToList();
        }

        /// <summary>
        /// Array counterpart of ToAppPatientInformationList.
        /// </summary>
        public static AppService.PatientInformation[] ToServicePatientInformationList(this List<PatientInformation> patientInformationList)
        {
            if (patientInformationList == null)
            {
                return null;
            }

            return patientInformationList.Select(patientInformation => patientInformation.ToServicePatientInformation()).ToArray();
        }

        /// <summary>
        /// Copies one entry of the patient's information history: ID, PatientID, Text, AddedDate,
        /// and both Author and AuthorDisplayName.
        /// </summary>
        public static PatientInformation ToAppPatientInformation(this AppService.PatientInformation patientInformation)
        {
            if (patientInformation == null)
            {
                return null;
            }

            return new PatientInformation
            {
                ID = patientInformation.ID,
                PatientID = patientInformation.PatientID,
                Text = patientInformation.Text,
                AddedDate = patientInformation.AddedDate,
                Author = patientInformation.Author,
                AuthorDisplayName = patientInformation.AuthorDisplayName,
            };
        }

        /// <summary>
        /// Mirror of ToAppPatientInformation with the same six fields.
        /// </summary>
        public static AppService.PatientInformation ToServicePatientInformation(this PatientInformation patientInformation)
        {
            if (patientInformation == null)
            {
                return null;
            }

            return new AppService.PatientInformation
            {
                ID = patientInformation.ID,
                PatientID = patientInformation.PatientID,
                Text = patientInformation.Text,
                AddedDate = patientInformation.AddedDate,
                Author = patientInformation.Author,
                AuthorDisplayName = patientInformation.AuthorDisplayName
            };
        }

        /// <summary>
        /// Has no null check, so a null patientList throws NullReferenceException. Both the full
        /// and the simple patient lists are converted and wrapped in GALLALIACollection. TotalCount
        /// and MoreAvailable are copied as the service reports them.
        /// </summary>
        public static PagedPatientList ToAppPagedPatientList(this AppService.PagedPatientList patientList)
        {
            return new PagedPatientList
            {
                Patients = new GALLALIACollection<Patient>(patientList.Patients.ToAppPatients()),
                PatientsSimple = new GALLALIACollection<PatientSimple>(patientList.PatientsSimple.ToAppPatientsSimple()),
                TotalCount = patientList.TotalCount,
                MoreAvailable = patientList.MoreAvailable
            };
        }

        /// <summary>
        /// Renames while copying: RenderCode becomes Code, Title becomes Description and EFormsURL
        /// becomes EFormsUrl. There is no null check, so a null document type, including a null
        /// element in ToAppDocumentTypes, throws NullReferenceException.
        /// </summary>
        public static DocumentType ToAppDocumentType(this AppService.DocumentType documentType)
        {
            return new DocumentType
            {
                Code = documentType.RenderCode,
                Description = documentType.Title,
                GroupID = documentType.GroupID,
                EFormsUrl = documentType.EFormsURL
            };
        }

        /// <summary>
        /// A null array gives null, but null elements are not tolerated, because ToAppDocumentType
        /// dereferences its argument.
        /// </summary>
        public static List<DocumentType> ToAppDocumentTypes(this AppService.DocumentType[] documentTypes)
        {
            if (documentTypes == null)
            {
                return null;
            }

            return documentTypes.Select(documentType => documentType.ToAppDocumentType()).ToList();
        }

        /// <summary>
        /// Copies the service user into the PhoneDatabase User model, including GMC and the
        /// SuperUser flag; no field is derived from another.
        /// </summary>
        public static User ToAppUser(this AppService.User user)
        {
            if (user == null)
            {
                return null;
            }

            return new User
            {
                Username = user.Username,
                FullName = user.FullName,
                FirstName = user.FirstName,
                LastName = user.LastName,
                JobDepartment = user.JobDepartment,
                JobDescription = user.JobDescription,
                Email = user.Email,
                GMC = user.GMC,
                SuperUser = user.SuperUser
            };
        }

        /// <summary>
        /// Assembles the authorisation result from the user, the authorisation ID and date, the
        /// list of health boards and any error detail. Each part tolerates null except the health
        /// board elements: ToAppHealthBoard has no null check, so a null entry in HealthBoards
        /// throws.
        /// </summary>
        public static AuthorisationResult ToAppAuthorisationResult(this AppService.AuthorisationResult authorisationResult)
        {
            if (authorisationResult == null)
            {
                return null;
            }

            return new AuthorisationResult
            {
                User = ToAppUser(authorisationResult.User),
                AuthorisationID = authorisationResult.AuthorisationID,
                Date = authorisationResult.Date,
                HealthBoards = ToAppHealthBoards(authorisationResult.HealthBoards),
                ErrorDetail = ToErrorDetail(authorisationResult.ErrorDetail)
            };
        }

        /// <summary>
        /// Combines the hospital and specialty reference lists. Each hospital carries its wards and
        /// each specialty its clinicians, so one call converts the whole two-level tree.
        /// </summary>
        public static PASEntities ToAppPASEntities(this AppService.PASEntities pasEntities)
        {
            if (pasEntities == null)
            {
                return null;
            }

            return new PASEntities
            {
                Hospitals = ToAppHospitals(pasEntities.Hospitals),
                Specialties = ToAppSpecialties(pasEntities.Specialties)
            };
        }
        /// <summary>
        /// Only Code and Description are kept.
        /// </summary>
        public static Clinician ToAppClinician(this AppService.Clinician clinician)
        {
            if (clinician == null)
            {
                return null;
            }

            return new Clinician()
            {
                Code = clinician.Code,
                Description = clinician.Description,
            };
        }
        /// <summary>
        /// Converts each clinician through ToAppClinician; a null element becomes a null entry.
        /// </summary>
        public static List<Clinician> ToAppToClinicians(this AppService.Clinician[] clinicians)
        {
            if (clinicians == null)
            {
                return null;
            }

            return clinicians.Select(clinician => clinician.ToAppClinician()).ToList();
        }

        /// <summary>
        /// Copies Code and Description only.
        /// </summary>
        public static Ward ToAppWard(this AppService.Ward ward)
        {
            if (ward == null)
            {
                return null;
            }

            return new Ward()
            {
                Description = ward.Description,
                Code = ward.Code,
            };
        }
        /// <summary>
        /// List form of ToAppWard; a null ward stays a null entry.
        /// </summary>
        public static List<Ward> ToAppWards(this AppService.Ward[] wards)
        {
            if (wards == null)
            {
                return null;
            }

            return wards.Select(ward => ward.ToAppWard()).ToList();
        }

        /// <summary>
        /// Converts the hospital's Wards array through ToAppWards. A hospital sent without a wards
        /// array ends up with Wards null rather than an empty list.
        /// </summary>
        public static Hospital ToAppHospital(this AppService.Hospital hospital)
        {
            if (hospital == null)
            {
                return null;
            }

            return new Hospital()
            {
                Description = hospital.Description,
                Code = hospital.Code,
                Wards = hospital.Wards.ToAppWards()
            };
        }
        /// <summary>
        /// List form of ToAppHospital; each hospital brings its own converted wards.
        /// </summary>
        public static List<Hospital> ToAppHospitals(this AppService.Hospital[] hospitals)
        {
            if (hospitals == null)
            {
                return null;
            }

            return hospitals.Select(hospital => hospital.ToAppHospital()).ToList();
        }

        /// <summary>
        /// Converts the Clinicians array through ToAppToClinicians, so a specialty without one has
        /// Clinicians null.
        /// </summary>
        public static Specialty ToAppSpecialty(this AppService.Specialty specialty)
        {
            if (specialty == null)
            {
                return null;
            }

            return new Specialty()
            {
                Description = specialty.Description,
                Code = specialty.Code,
                Clinicians = specialty.Clinicians.ToAppToClinicians()
            };
        }

        /// <summary>
        /// List form of ToAppSpecialty.
        /// </summary>
        public static List<Specialty> ToAppSpecialties(this AppService.Specialty[] specialties)
        {
            if (specialties == null)
            {
                return null;
            }

            return specialties.Select(specialty => specialty.ToAppSpecialty()).ToList();
        }

        /// <summary>
        /// Sends a screenshot record to the service, renaming Page to PageTitle and DateTaken to
        /// DateTimeTaken.
        /// </summary>
        public static AppService.ScreenshotAudit ToServiceScreenshotAudit(this ScreenshotAudit screenshotAudit)
        {
            if (screenshotAudit == null)
            {
                return null;
            }

            return new AppService.ScreenshotAudit
            {
                PageTitle = screenshotAudit.Page,
                DateTimeTaken = screenshotAudit.DateTaken
            };
        }

        /// <summary>
        /// Array form of ToServiceScreenshotAudit; a null record becomes a null array entry.
        /// </summary>
        public static AppService.ScreenshotAudit[] ToServiceScreenshotAudits(this IEnumerable<ScreenshotAudit> screenshotAudits)
        {
            if (screenshotAudits == null)
            {
                return null;
            }

            return screenshotAudits.Select(screenshotAudit => screenshotAudit.ToServiceScreenshotAudit()).ToArray();
        }

        /// <summary>
        /// Renames ErrorMessage to Message. Page, StackTrace and DateTime are copied as recorded on
        /// the phone.
        /// </summary>
        public static AppService.ErrorLog ToServiceErrorLog(this ErrorLog errorLog)
        {
            if (errorLog == null)
            {
                return null;
            }

            return new AppService.ErrorLog
            {
                Page = errorLog.Page,
                Message = errorLog.ErrorMessage,
                StackTrace = errorLog.StackTrace,
                DateTime = errorLog.DateTime
            };
        }

        /// <summary>
        /// Array form of ToServiceErrorLog; null logs become null entries.
        /// </summary>
        public static AppService.ErrorLog[] ToServiceErrorLogs(this IEnumerable<ErrorLog> errorLogs)
        {
            if (errorLogs == null)
            {
                return null;
            }

            return errorLogs.Select(errorLog => errorLog.ToServiceErrorLog()).ToArray();
        }

        /// <summary>
        /// Builds each entry inline, so a null entry throws NullReferenceException. Order, Active,
        /// Default, ParentValue and EmpiValue are copied unchanged, and no sorting or filtering by
        /// Active happens here.
        /// </summary>
        public static List<Models.ReferenceData> ToAppReferenceData(this IEnumerable<AppService.ReferenceData> referenceData)
        {
            if (referenceData == null)
            {
                return null;
            }

            return referenceData.Select(data => new Models.ReferenceData
            {
                ID = data.ID,
                Value = data.Value,
                Text = data.Text,
                Type = data.Type,
                Order = data.Order,
                OrganisationID = data.OrganisationID,
                Active = data.Active,
                Default = data.Default,
                ParentValue = data.ParentValue,
                EmpiValue = data.EmpiValue
            }).ToList();
        }

        /// <summary>
        /// Turns one grid row into a RequestResultItem. Date, ExpectedDate and DateOfBirth are
        /// wrapped in GALLALIADateTime, and the other fields, including the patient's name and
        /// address lines, are copied as they arrive.
        /// </summary>
        public static RequestResultItem ToAppRequestResultItem(this AppService.RequestReportGridItem requestResultGridItem)
        {
            if (requestResultGridItem == null)
            {
                return null;
            }

            // A positive ReportId marks the row as a result; a ReportId of zero or below marks it
            // as a request that has no report yet. For example, ReportId 1520 gives TestResult and
            // ReportId 0 gives TestRequest.
            var requestResultType = requestResultGridItem.ReportId > 0 ? RequestResultType.TestResult : RequestResultType.TestRequest;

            try
            {
                return new RequestResultItem
                {
                    ID = requestResultGridItem.ID,
                    ReportID = requestResultGridItem.ReportId,
                    RequestNumber = requestResultGridItem.RequestNumber,
                    Type = requestResultType,
                    Date = new GALLALIADateTime(requestResultGridItem.Date),
                    ExpectedDate = new GALLALIADateTime(requestResultGridItem.ExpectedDate),
                    Label = requestResultGridItem.Label,
                    IsSensitive = requestResultGridItem.IsSensitive,
                    SensitiveStatus = requestResultGridItem.SensitiveStatus,
                    StatusDescription = requestResultGridItem.StatusDescription,
                    Department = requestResultGridItem.Department,
                    Site = requestResultGridItem.Site,
                    Clinician = requestResultGridItem.Clinician,
                    Location = requestResultGridItem.Location,
                    OrgCode = requestResultGridItem.OrgCode,
                    HospitalNumber = requestResultGridItem.HospitalNumber,
                    NhsNumber = requestResultGridItem.NhsNumber,
                    FirstName = requestResultGridItem.FirstName,
                    Surname = requestResultGridItem.Surname,
                    DateOfBirth = new GALLALIADateTime(requestResultGridItem.DateOfBirth),
                    Gender = requestResultGridItem.Gender,
                    AddressLine1 = requestResultGridItem.AddressLine1,
                    AddressLine2 = requestResultGridItem.AddressLine2,
                    AddressLine3 = requestResultGridItem.AddressLine3,
                    AddressLine4 = requestResultGridItem.AddressLine4,
                    Postcode = requestResultGridItem.Postcode,
                    DepartmentTypeDescription = requestResultGridItem.DepartmentTypeDescription,
                    HasAbnormalResults = requestResultGridItem.HasAbnormalResults,
                    ResultVersion = requestResultGridItem.ResultVersion
                };
            }
            catch (Exception e)
            {
                var errorMessage = e.Message;
                // Any exception thrown while reading the row or building the item ends here, and
                // the method returns null. A list built by ToAppRequestResultItems can therefore
                // hold null entries next to converted ones.
                return null;
            }
        }

        public static List<RequestResultItem> ToAppRequestResultItems1()
        {
            return null;
        }

        /// <summary>
        /// Every row passes through ToAppRequestResultItem, which returns null for a null row or a
        /// row whose conversion threw. The returned list can contain null entries, and callers must
        /// skip them.
        /// </summary>
        public static List<RequestResultItem> ToAppRequestResultItems(this IEnumerable<AppService.RequestReportGridItem> requestResultGridItems)
        {
            if (requestResultGridItems == null)
            {
                return null;
            }

            return requestResultGridItems.Select(resultRequestItem => resultRequestItem.ToAppRequestResultItem()).ToList();
        }

        /// <summary>
        /// Unlike most list conversions here, a null PatientIdentifier array becomes an empty
        /// IdentifierStructure array through the null-conditional ToArray and the ?? fallback, so
        /// consumers can loop over it without a null check. Name, Address and Sex are single values
        /// and stay null when absent.
        /// </summary>
        public static PatientIdentificationInformationStructure ToAppPatientInformationStructureItem(this AppService.PatientIdentificationInformationStructure patient)
        {
            if (patient == null)
            {
                return null;
            }

            return new PatientIdentificationInformationStructure
            {
                PatientIdentifier = patient.PatientIdentifier.ToAppIdentifierStructures()?.ToArray() ?? new IdentifierStructure[0],
                Name = patient.Name.ToAppPersonNameStructure(),
                DateOfBirth = patient.DateOfBirth,
                DateOfBirthSpecified = patient.DateOfBirthSpecified,
                DateOfDeath = patient.DateOfDeath,
                DateOfDeathSpecified = patient.DateOfDeathSpecified,
                Address = patient.Address.ToAppAddressStructure(),
                Sex = patient.Sex.ToAppTypeStructure()
            };
        }

        /// <summary>
        /// A service point is an identifier, a type and subtype pair, and one address. Each part
        /// goes through its leaf converter and may be null.
        /// </summary>
        public static ServicePointStructure ToAppServicePointStructureItem(this AppService.ServicePointStructure servicePoint)
        {
            if (servicePoint == null)
            {
                return null;
            }

            return new ServicePointStructure
            {
                ServicePointId = servicePoint.ServicePointId.ToAppIdentifierStructure(),
                ServicePointType = servicePoint.ServicePointType.ToAppTypeStructure(),
                ServicePointSubtype = servicePoint.ServicePointSubtype.ToAppTypeStructure(),
                Address = servicePoint.Address.ToAppAddressStructure()
            };
        }

        /// <summary>
        /// Gathers the parts of an unsigned notification. Clinician, Department and TestPlacedBy
        /// are care agents, Patient goes through ToAppPatientInformationStructureItem, Site goes
        /// through the service point converter and SpecimenNumber through the identifier converter.
        /// Tests is assigned as it arrives, with no conversion.
        /// </summary>
        public static UnsignedNotification ToAppUnsignedNotification(this AppService.UnsignedNotificationStructure unsignedNotification)
        {
            if (unsignedNotification == null)
            {
                return null;
            }

            return new UnsignedNotification
            {
                Clinician = unsignedNotification.Clinician.ToAppCareAgentStructure(),
                DateReceived = unsignedNotification.DateReceived,
                DateReceivedSpecified = unsignedNotification.DateReceivedSpecified,
                Department = unsignedNotification.Department.ToAppCareAgentStructure(),
                IsSensitive = unsignedNotification.IsSensitive,
                IsSensitiveSpecified = unsignedNotification.IsSensitiveSpecified,
                Patient = unsignedNotification.Patient.ToAppPatientInformationStructureItem(),
                ResultVersion = unsignedNotification.ResultVersion,
                SensitiveStatus = unsignedNotification.SensitiveStatus,
                Site = unsignedNotification.Site.ToAppServicePointStructureItem(),
                SpecimenNumber = unsignedNotification.SpecimenNumber.ToAppIdentifierStructure(),
                TestPlacedBy = unsignedNotification.TestPlacedBy.ToAppCareAgentStructure(),
                Tests = unsignedNotification.Tests
            };
        }

        /// <summary>
        /// List form of ToAppUnsignedNotification; null items become null entries.
        /// </summary>
        public static List<UnsignedNotification> ToAppUnsignedNotifications(this IEnumerable<AppService.UnsignedNotificationStructure> unsignedNotificationItems)
        {
            if (unsignedNotificationItems == null)
            {
                return null;
            }

            return unsignedNotificationItems.Select(notificationItem => notificationItem.ToAppUnsignedNotification()).ToList();
        }

        /// <summary>
        /// Unlike ToAppRequestResultItem, the Type here comes from the service's Type text, and
        /// nothing is caught. A null Type throws ArgumentNullException from Enum.Parse, and text
        /// that names no RequestResultType member throws ArgumentException. Either exception leaves
        /// this method.
        /// </summary>
        public static ResultListItem ToAppResultListItem(this AppService.TestResult resultListItem)
        {
            if (resultListItem == null)
            {
                return null;
            }

            // The parse ignores case, so "testresult" gives TestResult and "TESTREQUEST" gives
            // TestRequest.
            var resultType = (RequestResultType)Enum.Parse(typeof(RequestResultType), resultListItem.Type, true);

            // IsSignedOff falls back to false when TestReportDetails is null, and
            // TestReportDetails then converts to null. When the details exist, both carry the same
            // SignedOff value.
            return new ResultListItem
            {
                ID = resultListItem.ID,
                ReportID = resultListItem.ReportId,
                RequestNumber = resultListItem.RequestNumber,
                Type = resultType,
                Date = new GALLALIADateTime(resultListItem.Date),
                ExpectedDate = new GALLALIADateTime(resultListItem.ExpectedDate),
                Label = resultListItem.Label,
                IsSensitive = resultListItem.IsSensitive,
                SensitiveStatus = resultListItem.SensitiveStatus,
                StatusDescription = resultListItem.StatusDescription,
                Department = resultListItem.Department,
                Site = resultListItem.Site,
                Clinician = resultListItem.Clinician,
                Location = resultListItem.Location,
                OrgCode = resultListItem.OrgCode,
                HospitalNumber = resultListItem.HospitalNumber,
                NhsNumber = resultListItem.NhsNumber,
                FirstName = resultListItem.FirstName,
                Surname = resultListItem.Surname,
                DateOfBirth = new GALLALIADateTime(resultListItem.DateOfBirth),
                Gender = resultListItem.Gender,
                AddressLine1 = resultListItem.AddressLine1,
                AddressLine2 = resultListItem.AddressLine2,
                AddressLine3 = resultListItem.AddressLine3,
                AddressLine4 = resultListItem.AddressLine4,
                Postcode = resultListItem.Postcode,
                DepartmentTypeDescription = resultListItem.DepartmentTypeDescription,
                HasAbnormalResults = resultListItem.HasAbnormalResults,
                ResultVersion = resultListItem.ResultVersion,
                IsSignedOff = resultListItem.TestReportDetails != null ? resultListItem.TestReportDetails.SignedOff : false,
                TestReportDetails = resultListItem.TestReportDetails.ToAppTestReportStructure()
            };
        }

        /// <summary>
        /// Converts a full test report by passing each field to a converter. The report, specimen
        /// and order IDs go through the identifier converter. The requesting clinician and
        /// organisation, the testing department and organisation, and the notification recipient go
        /// through the care agent converter. The requesting location is a service point. The
        /// patient block, alert list, audit trail and document body also have their own converters.
        /// The Outstanding, Superseded, SignedOff and notification flags are copied as booleans.
        /// </summary>
        public static TestReportStructure ToAppTestReportStructure(this AppService.TestReportStructure testReportStructure)
        {
            if (testReportStructure == null)
            {
                return null;
            }

            return new TestReportStructure
            {
                TestReportId = testReportStructure.TestReportId.ToAppIdentifierStructure(),
                SpecimenNumber = testReportStructure.SpecimenNumber.ToAppIdentifierStructure(),
                OrderId = testReportStructure.OrderId.ToAppIdentifierStructure(),
                ReportType = testReportStructure.ReportType.ToAppTypeStructure(),
                RequestingClinician = testReportStructure.RequestingClinician.ToAppCareAgentStructure(),
                RequestingLocation = testReportStructure.RequestingLocation.ToAppServicePointStructureItem(),
                RequestingOrganisation = testReportStructure.RequestingOrganisation.ToAppCareAgentStructure(),
                TestingDepartment = testReportStructure.TestingDepartment.ToAppCareAgentStructure(),
                TestingOrganisation = testReportStructure.TestingOrganisation.ToAppCareAgentStructure(),
                Patient = testReportStructure.Patient.ToAppPatientInformationStructureItem(),
                Outstanding = testReportStructure.Outstanding,
                Superseded = testReportStructure.Superseded,
                SignedOff = testReportStructure.SignedOff,
                PersonalNotificationRequired = testReportStructure.PersonalNotificationRequired,
                PersonalNotificationRecipient = testReportStructure.PersonalNotificationRecipient.ToAppCareAgentStructure(),
                PersonalNotificationAcknowledged = testReportStructure.PersonalNotificationAcknowledged,
                PersonalNotificationAcknowledgedSpecified = testReportStructure.PersonalNotificationAcknowledgedSpecified,
                Sensitivity = testReportStructure.Sensitivity.ToAppTypeStructure(),
                Alert = testReportStructure.Alert.ToAppTypeStructures(),
                AuditRecord = testReportStructure.AuditRecord.ToAppAuditRecordStructures(),
                Document = testReportStructure.Document.ToAppAnyXMLStructure(),
                DocumentType = testReportStructure.DocumentType.ToAppTypeStructure()
            };
        }

        /// <summary>
        /// Passes the report document's Any content across as it stands; nothing is parsed here.
        /// </summary>
        public static AnyXMLStructure ToAppAnyXMLStructure(this AppService.AnyXMLStructure anyXMLStructure)
        {
            if (anyXMLStructure == null)
            {
                return null;
            }

            return new AnyXMLStructure
            {
                Any = anyXMLStructure.Any
            };
        }

        /// <summary>
        /// Each audit record holds an ActionType code, an ActioneePerson care agent, an
        /// ActioneeApplication type code, a DateTime and free-text Comments.
        /// </summary>
        public static AuditRecordStructure ToAppAuditRecordStructure(this AppService.AuditRecordStructure auditRecordStructure)
        {
            if (auditRecordStructure == null)
            {
                return null;
            }

            return new AuditRecordStructure
            {
                ActionType = auditRecordStructure.ActionType.ToAppTypeStructure(),
                ActioneePerson = auditRecordStructure.ActioneePerson.ToAppCareAgentStructure(),
                ActioneeApplication = auditRecordStructure.ActioneeApplication.ToAppTypeStructure(),
                DateTime = auditRecordStructure.DateTime,
                Comments = auditRecordStructure.Comments
            };
        }

        /// <summary>
        /// List form of ToAppAuditRecordStructure; null records become null entries.
        /// </summary>
        public static List<AuditRecordStructure> ToAppAuditRecordStructures(this IEnumerable<AppService.AuditRecordStructure> auditRecordStructures)
        {
            if (auditRecordStructures == null)
            {
                return null;
            }

            return auditRecordStructures.Select(auditRecordStructure => auditRecordStructure.ToAppAuditRecordStructure()).ToList();
        }

        /// <summary>
        /// Each row goes through ToAppResultListItem, which throws on a missing or unrecognised
        /// Type. One bad row makes this whole call throw, and ToAppRequestResultResponse catches
        /// that.
        /// </summary>
        public static List<ResultListItem> ToAppResultListItems(this IEnumerable<AppService.TestResult> resultListItems)
        {
            if (resultListItems == null)
            {
                return null;
            }

            return resultListItems.Select(resultRequestItem => resultRequestItem.ToAppResultListItem()).ToList();
        }

        /// <summary>
        /// Copies the user's notification switches one to one; the model is NotificationSettings
        /// and the service type is NotificationSetting.
        /// </summary>
        public static AppService.NotificationSetting ToServiceNotificationSettings(this NotificationSettings notificationSettings)
        {
            if (notificationSettings == null)
            {
                return null;
            }

            return new AppService.NotificationSetting
            {
                Username = notificationSettings.Username,
                Preliminary = notificationSettings.Preliminary,
                InProgress = notificationSettings.InProgress,
                POCT = notificationSettings.POCT,
                Authorised = notificationSettings.Authorised,
                UnderReview = notificationSettings.UnderReview,
                Updated = notificationSettings.Updated
            };
        }

        /// <summary>
        /// Mirror of ToServiceNotificationSettings, so the seven fields round-trip unchanged.
        /// </summary>
        public static NotificationSettings ToAppNotificationSettings(this AppService.NotificationSetting notificationSettings)
        {
            if (notificationSettings == null)
            {
                return null;
            }

            return new NotificationSettings
            {
                Username = notificationSettings.Username,
                Preliminary = notificationSettings.Preliminary,
                InProgress = notificationSettings.InProgress,
                POCT = notificationSettings.POCT,
                Authorised = notificationSettings.Authorised,
                UnderReview = notificationSettings.UnderReview,
                Updated = notificationSettings.Updated
            };
        }

        /// <summary>
        /// Maps the service's message of the day into MessageOfTheDayItem. StartDate and EndDate
        /// are copied, and nothing here compares them with the current time.
        /// </summary>
        public static MessageOfTheDayItem ToMessageOfTheDaySettings(this AppService.MessageOfTheDay motdSettings)
        {
            if (motdSettings == null)
            {
                return null;
            }

            return new MessageOfTheDayItem()
            {
                ID = motdSettings.ID,
                Title = motdSettings.Title,
                Message = motdSettings.Message,
                StartDate = motdSettings.StartDate,
                EndDate = motdSettings.EndDate
            };
        }

        /// <summary>
        /// Copies the version rule for an operating system. VersionNumber is neither parsed nor
        /// compared here, and RequiredUpdate is passed through as the service set it.
        /// </summary>
        public static VersionCheckItem ToVersionCheckSettings(this AppService.VersionCheck vcSettings)
        {
            if (vcSettings == null)
            {
                return null;
            }

            return new VersionCheckItem()
            {
                ID = vcSettings.ID,
                OperatingSystem = vcSettings.OperatingSystem,
                VersionNumber = vcSettings.VersionNumber,
                RequiredUpdate = vcSettings.RequiredUpdate
            };
        }

        /// <summary>
        /// Takes the username from App.User rather than from the settings object, so App.User must
        /// not be null when this runs. The two list-type enums are sent as their int values.
        /// DefaultSpecialties, DefaultConsultants and DefaultWards must be non-null, because
        /// Enumerable.ToArray throws ArgumentNullException on a null source.
        /// </summary>
        public static AppService.UserSetting ToServiceUserSettings(this UserSettings userSettings)
        {
            if (userSettings == null)
            {
                return null;
            }

            return new AppService.UserSetting
            {
                Username = App.User.Username,
                DefaultPatientListType = (int)userSettings.DefaultPatientListType,
                DefaultResultListType = (int)userSettings.DefaultResultListType,
                DefaultHospital = userSettings.DefaultHospital,
                DefaultSpecialties = userSettings.DefaultSpecialties.ToArray(),
                DefaultConsultants = userSettings.DefaultConsultants.ToArray(),
                DefaultWards = userSettings.DefaultWards.ToArray()
            };
        }

        /// <summary>
        /// Reverses ToServiceUserSettings by casting the stored ints back to PatientListType and
        /// ResultListType. A null DefaultResultListType becomes the ResultListType whose underlying
        /// value is 4, and null arrays become empty lists, so every list on the result is non-null.
        /// The int casts do not check range, so a number with no enum member still yields an enum
        /// value.
        /// </summary>
        public static UserSettings ToAppUserSettings(this AppService.UserSetting userSettings)
        {
            if (userSettings == null)
            {
                return null;
            }

            return new UserSettings
            {
                DefaultPatientListType = (PatientListType)userSettings.DefaultPatientListType,
                DefaultResultListType = (ResultListType)(userSettings.DefaultResultListType ?? 4),
                DefaultHospital = userSettings.DefaultHospital,
                DefaultSpecialties = userSettings.DefaultSpecialties?.ToList() ?? new List<string>(),
                DefaultConsultants = userSettings.DefaultConsultants?.ToList() ?? new List<string>(),
                DefaultWards = userSettings.DefaultWards?.ToList() ?? new List<string>()
            };
        }

        /// <summary>
        /// Converts both halves of a requests-and-results response, guarding each so that a failure
        /// in one does not lose the other. Request rows that fail already become null entries
        /// inside ToAppRequestResultItem. A result row with an unparseable Type throws from
        /// ToAppResultListItem and is caught here.
        /// </summary>
        public static RequestResultResponse ToAppRequestResultResponse(this AppService.RequestResultResponse requestResultResponse)
        {
            if (requestResultResponse == null)
            {
                return null;
            }

            // Both start as empty lists. If a conversion below throws, its variable keeps this
            // empty list, while a null Requests or Results array makes the null-conditional call
            // produce null. The response can therefore carry either an empty list or null.
            var requests = new List<RequestResultItem>();
            var results = new List<ResultListItem>();

            try
            {
                requests = requestResultResponse.Requests?.ToAppRequestResultItems();
            }
            catch (Exception e)
            {
                var errorMessage = e.Message;
            }

            try
            {
                // First attempt at the results. Its outcome is what the final catch falls back on
                // if the later conversion in the last block throws.
                results = requestResultResponse.Results?.ToAppResultListItems();
            }
            catch (Exception e)
            {
                var errorMessage = e.Message;
            }

            // The results that end up in the response are converted inside this block. A failure
            // while converting them keeps the converted requests and the results held so far.
            try
            {
                results = requestResultResponse.Results?.ToAppResultListItems();

                return new RequestResultResponse
                {
                    Requests = requests,
                    Results = requestResultResponse.Results?.ToAppResultListItems()
                };
            }
            catch (Exception)
            {
                // Requests here is whatever the first block left: the converted list, null for a
                // null Requests array, or the empty starting list if that conversion threw.
                return new RequestResultResponse
                {
                    Requests = requests,
                    Results = results
                };
            }
        }

        /// <summary>
        /// Same guarded request and result steps as ToAppRequestResultResponse; the two differ only
        /// in what the final catch returns.
        /// </summary>
        public static RequestResultResponse ToAppRequestResultResponseSimple(this AppService.RequestResultResponse requestResultResponse)
        {
            if (requestResultResponse == null)
            {
                return null;
            }

            var requests = new List<RequestResultItem>();
            var results = new List<ResultListItem>();

            try
            {
                requests = requestResultResponse.Requests?.ToAppRequestResultItems();
            }
            catch (Exception e)
            {
                var errorMessage = e.Message;
            }

            try
            {
                results = requestResultResponse.Results?.ToAppResultListItems();
            }
            catch (Exception e)
            {
                var errorMessage = e.Message;
            }

            try
            {
                results = requestResultResponse.Results?.ToAppResultListItems();

                return new RequestResultResponse
                {
                    Requests = requests,
                    Results = requestResultResponse.Results?.ToAppResultListItems()
                };
            }
            catch (Exception)
            {
                // Returns null here and discards the requests already converted, whereas
                // ToAppRequestResultResponse returns them with the results held so far. Callers
                // get null both for a null input and for a failed result conversion.
                return null;
            }
        }

        /// <summary>
        /// Returns null when either the request or its Patient is null, which is why later Patient
        /// reads can dereference it directly. Encounter and User have no null check, so a request
        /// without them throws NullReferenceException. Encounter supplies PatientLocation from
        /// Ward, Consultant from Clinician and ConsultantSpecialty from Specialty.
        /// </summary>
        public static TestRadiologyRequest ToAppTestRequestRad(this AppService.WRRSRequest testRequest)
        {
            if (testRequest?.Patient == null)
            {
                return null;
            }

            // RequestedBy joins first name, a space, last name, then the job description in
            // brackets. FirstName "First", LastName "Last" and JobDescription "Role" give "First
            // Last (Role)". A null part is concatenated as an empty string, so a null
            // JobDescription gives "First Last ()".
            return new TestRadiologyRequest()
            {
                Address1 = testRequest.Patient?.Address1,
                Address2 = testRequest.Patient?.Address2,
                Address3 = testRequest.Patient?.Address3,
                Address4 = testRequest.Patient?.Address4,
                Postcode = testRequest.Patient?.PostCode,
                NhsNumber = testRequest.Patient?.NhsNumber,
                HospitalNumber = testRequest.Patient?.HospitalNumber,
                DateOfBirth = new GALLALIADateTime(testRequest.Patient.DateOfBirth),
                FamilyName = testRequest.Patient?.FamilyName,
                GivenName = testRequest.Patient?.GivenName,
                IssuingAuthority = testRequest.Patient.IssuingAuthority,
                RequestedTest = testRequest.RequestedTests,
                PatientLocation = testRequest.Encounter.Ward,
                Consultant = testRequest.Encounter.Clinician,
                ConsultantSpecialty = testRequest.Encounter.Specialty,
                RequestedBy = testRequest.User.FirstName + " " + testRequest.User.LastName + " (" + testRequest.User.JobDescription + ")",
                Priority = testRequest.Priority,
                RequestType = testRequest.Type,
                ReasonForRequest = testRequest.ReasonForRequest,
                RequestingLocation = testRequest.RequestingLocation
            };
        }

        /// <summary>
        /// Copies the clinical observation request into TestRequest and turns two single-letter
        /// codes into words. PatientType: null gives "NHS"; otherwise it is upper-cased and
        /// trimmed, so " n " gives "NHS" and any other value, such as "P", gives "Private".
        /// Urgency: null or "r" gives "Routine", and any other value, such as "U", gives "Urgent".
        /// </summary>
        public static TestRequest ToAppTestRequest(this AppService.ClinicalObservations testRequest)
        {
            if (testRequest == null)
            {
                return null;
            }

            // RequestedDateTime and ExpectedDate are wrapped in GALLALIADateTime while LmpDate is
            // copied as it is. DataList goes through ToAppClinicalObservationItems, so a null
            // DataList stays null.
            return new TestRequest()
            {
                RequestedBy = testRequest.RequestedBy,
                RequestedDateTime = new GALLALIADateTime(testRequest.RequestedDateTime),
                Fasting = testRequest.Fasting,
                PatientMode = testRequest.PatientMode,
                PatientLocation = testRequest.PatientLocation,
                PatientType = testRequest.PatientType != null ? (testRequest.PatientType.ToUpper().Trim() == "N" ? "NHS" : "Private") : "NHS",
                Urgency = testRequest.Urgency != null ? (testRequest.Urgency.ToUpper().Trim() == "R" ? "Routine" : "Urgent") : "Routine",
                ReferenceDataSource = testRequest.ReferenceDataSource,
                Consultant = testRequest.Consultant,
                ExpectedDate = new GALLALIADateTime(testRequest.ExpectedDate),
                Pregnant = testRequest.Pregnant,
                LmpDate = testRequest.LmpDate,
                BreastFeeding = testRequest.BreastFeeding,
                InPatient = testRequest.InPatient,
                OxygenRequired = testRequest.OxygenRequired,
                AmbulanceRequired = testRequest.AmbulanceRequired,
                HasConsentCapacity = testRequest.HasConsentCapacity,
                ContactType = testRequest.ContactType,
                ContactNo = testRequest.ContactNo,
                Designation = testRequest.Designation,
                Weight = testRequest.Weight,
                PatientContactType = testRequest.PatientContactType,
                PatientContact = testRequest.PatientContact,
                Priority = testRequest.Priority,
                Transport = testRequest.Transport,
                CreatineLevel = testRequest.CreatineLevel,
                CreatineAmount = testRequest.CreatineAmount,
                BarrierNursed = testRequest.BarrierNursed,
                Metformin = testRequest.Metformin,
                Tests = testRequest.Tests,
                Radiologist = testRequest.Radiologist,
                ClinicalActFkId = testRequest.ClinicalActFkId,
                ClinicalActType = testRequest.ClinicalActType,
                DataList = testRequest.DataList.ToAppClinicalObservationItems(),
                OrgCode = testRequest.OrgCode
            };
        }

        /// <summary>
        /// Copies the five observation fields, including the parent act ID that links an item to
        /// its parent observation act.
        /// </summary>
        public static Models.Tests.ClinicalObservationItem ToAppClinicalObservationItem(this AppService.ClinicalObservationItem clinicalObservationItem)
        {
            if (clinicalObservationItem == null)
            {
                return null;
            }

            return new Models.Tests.ClinicalObservationItem()
            {
                ParentObservationActId = clinicalObservationItem.ParentObservationActId,
                ObservationActType = clinicalObservationItem.ObservationActType,
                ObservationActValue = clinicalObservationItem.ObservationActValue,
                ObservationActTerminologyType = clinicalObservationItem.ObservationActTerminologyType,
                Term = clinicalObservationItem.Term
            };
        }

        /// <summary>
        /// List form of ToAppClinicalObservationItem; a null item becomes a null entry.
        /// </summary>
        public static List<Models.Tests.ClinicalObservationItem> ToAppClinicalObservationItems(this IEnumerable<AppService.ClinicalObservationItem> clinicalObservationItems)
        {
            if (clinicalObservationItems == null)
            {
                return null;
            }

            return clinicalObservationItems.Select(clinicalObservationItem => clinicalObservationItem.ToAppClinicalObservationItem()).ToList();
        }

        /// <summary>
        /// Combines the result items, the converted report details and the flat Header fields into
        /// one TestResult. Header must be non-null, since its fields are read without a check.
        /// Header.Dob must be text that DateTime.Parse accepts under the current culture: null
        /// throws ArgumentNullException and unparseable text throws FormatException. ReportID uses
        /// null-conditional access, so it is null when TestReportDetails or its TestReportId is
        /// null.
        /// </summary>
        public static TestResult ToAppTestResult(this AppService.EnhancedTestResult testResult)
        {
            if (testResult == null)
            {
                return null;
            }

            return new TestResult
            {
                Items = testResult.Items.ToAppResultHistoryItems(),
                TestReport = testResult.TestReportDetails.ToAppTestReportStructure(),
                CanSignOff = testResult.CanSignOff,
                ReportID = testResult.TestReportDetails?.TestReportId?.Value,
                SpecimenNumber = testResult.Header.SpecimenNumber,
                DateReceived = new GALLALIADateTime(testResult.Header.DateReceived),
                DateCollected = new GALLALIADateTime(testResult.Header.DateCollected),
                TestList = testResult.Header.TestList,
                Clinician = testResult.Header.Clinician,
                SourceCode = testResult.Header.SourceCode,
                SourceName = testResult.Header.SourceName,
                Department = testResult.Header.Department,
                Site = testResult.Header.Site,
                DepartmentTypeDescription = testResult.Header.DepartmentTypeDescription,
                HospitalNumber = testResult.Header.HospitalNumber,
                Surname = testResult.Header.Surname,
                Forename = testResult.Header.Forename,
                Dob = DateTime.Parse(testResult.Header.Dob),
                Gender = testResult.Header.Gender,
                NhsNumber = testResult.Header.NhsNumber,
                AddressLine1 = testResult.Header.AddressLine1,
                AddressLine2 = testResult.Header.AddressLine2,
                AddressLine3 = testResult.Header.AddressLine3,
                AddressLine4 = testResult.Header.AddressLine4,
                Postcode = testResult.Header.Postcode,
                OrderNumber = testResult.Header.OrderNumber,
                ResultsFlag = testResult.Header.ResultsFlag,
                ResultsAvailable = testResult.Header.ResultsAvailable,
                ResultsStatus = testResult.Header.ResultsStatus,
                IsSensitive = testResult.Header.IsSensitive,
                SensitiveStatus = testResult.Header.SensitiveStatus,
                OrgCode = testResult.Header.OrgCode,
                ClinicalDetails = testResult.Header.ClinicalDetails,
                AuthorisedBy = testResult.Header.AuthorisedBy,
                ResultVersion = testResult.Header.ResultVersion,
                SpecimenComment = testResult.Header.SpecimenComment,
                ReportComment = testResult.Header.ReportComment,
                ReportGroup = testResult.Header.ReportGroup,
                AntibioticTherapy = testResult.Header.AntibioticTherapy,
                LabCode = testResult.Header.LabCode,
                DepartmentCode = testResult.Header.DepartmentCode,
                DisplayCode = testResult.Header.DisplayCode,
                HasAbnormalResults = testResult.Header.HasAbnormalResults,
                PatientName = testResult.Header.PatientName,
                ObservationRequestId = testResult.Header.ObservationRequestId,
                Publisher = testResult.Publisher
            };
        }

        /// <summary>
        /// Copies one result line with its units, range, flag and HiLo marker as the service
        /// formatted them; nothing is parsed to numbers or range-checked here.
        /// </summary>
        public static ResultHistoryItem ToAppResultHistoryItem(this AppService.ResultHistoryItem resultHistoryItem)
        {
            if (resultHistoryItem == null)
            {
                return null;
            }

            return new ResultHistoryItem
            {
                ResText = resultHistoryItem.ResText,
                ResType = resultHistoryItem.ResType,
                SpecCount = resultHistoryItem.SpecCount,
                Units = resultHistoryItem.Units,
                Range = resultHistoryItem.Range,
                CCount = resultHistoryItem.CCount,
                RCount = resultHistoryItem.RCount,
                Flag = resultHistoryItem.Flag,
                StatusDescription = resultHistoryItem.StatusDescription,
                Code = resultHistoryItem.Code,
                CodeExpansion = resultHistoryItem.CodeExpansion,
                Res = resultHistoryItem.Res,
                LabCode = resultHistoryItem.LabCode,
                Department = resultHistoryItem.Department,
                Site = resultHistoryItem.Site,
                DateTimeUpdated = resultHistoryItem.DateTimeUpdated,
                HiLo = resultHistoryItem.HiLo,
                OrgCode = resultHistoryItem.OrgCode,
                ObservationRequestId = resultHistoryItem.ObservationRequestId,
            };
        }

        /// <summary>
        /// List form of ToAppResultHistoryItem; null lines become null entries.
        /// </summary>
        public static List<ResultHistoryItem> ToAppResultHistoryItems(this IEnumerable<AppService.ResultHistoryItem> resultHistoryItems)
        {
            if (resultHistoryItems == null)
            {
                return null;
            }

            return resultHistoryItems.Select(resultHistoryItem => resultHistoryItem.ToAppResultHistoryItem()).ToList();
        }

        /// <summary>
        /// Has no null check, so a null board throws NullReferenceException. ToAppHealthBoards
        /// guards only the sequence, not its elements.
        /// </summary>
        public static HealthBoard ToAppHealthBoard(this AppService.HealthBoard healthBoard)
        {
            return new HealthBoard
            {
                IssuingAuthority = healthBoard.IssuingAuthority,
                DisplayName = healthBoard.DisplayName
            };
        }

        /// <summary>
        /// A null sequence gives null; each element must be non-null because ToAppHealthBoard
        /// dereferences it.
        /// </summary>
        public static List<HealthBoard> ToAppHealthBoards(this IEnumerable<AppService.HealthBoard> healthBoards)
        {
            if (healthBoards == null)
            {
                return null;
            }

            return healthBoards.Select(healthBoard => healthBoard.ToAppHealthBoard()).ToList();
        }

        /// <summary>
        /// Carries a service error's code, heading and body to the app. A null detail yields null,
        /// which ToAppAuthorisationResult stores as a null ErrorDetail.
        /// </summary>
        public static ErrorDetail ToErrorDetail(this AppService.ErrorDetail errorDetail)
        {
            if (errorDetail == null)
            {
                return null;
            }

            return new ErrorDetail
            {
                ErrorCode = errorDetail.ErrorCode,
                ErrorHeading = errorDetail.ErrorHeading,
                ErrorBody = errorDetail.ErrorBody
            };
        }

        /// <summary>
        /// Only FamilyName, GivenName and DateOfBirth are sent as search criteria.
        /// </summary>
        public static AppService.EMPISearchCriteria ToServiceEMPISearchCriteria(this EMPISearchCriteria searchCriteria)
        {
            if (searchCriteria == null)
            {
                return null;
            }

            return new AppService.EMPISearchCriteria
            {
                FamilyName = searchCriteria.FamilyName,
                GivenName = searchCriteria.GivenName,
                DateOfBirth = searchCriteria.DateOfBirth
            };
        }

        /// <summary>
        /// The service stores each day's start and end as a nullable count of ticks, the
        /// 100-nanosecond units of TimeSpan. Each is turned back into a TimeSpan, and null stays
        /// null. For example, 324000000000 ticks gives 09:00:00, since one hour is 36000000000
        /// ticks. AlwaysOn and the per-day On flags are copied unchanged.
        /// </summary>
        public static NotificationTimeSetting ToAppNotificationTimeSetting(this AppService.NotificationTimeSetting timeSettings)
        {
            if (timeSettings == null)
            {
                return null;
            }

            return new NotificationTimeSetting
            {
                Username = timeSettings.Username,
                AlwaysOn = timeSettings.AlwaysOn,
                MondayOn = timeSettings.MondayOn,
                MondayStart = timeSettings.MondayStart != null ? new TimeSpan((long)timeSettings.MondayStart) : (TimeSpan?)null,
                MondayEnd = timeSettings.MondayEnd != null ? new TimeSpan((long)timeSettings.MondayEnd): (TimeSpan?)null,
                TuesdayOn = timeSettings.TuesdayOn,
                TuesdayStart = timeSettings.TuesdayStart != null ? new TimeSpan((long)timeSettings.TuesdayStart) : (TimeSpan?)null,
                TuesdayEnd = timeSettings.TuesdayEnd != null ? new TimeSpan((long)timeSettings.TuesdayEnd) : (TimeSpan?)null,
                WednesdayOn = timeSettings.WednesdayOn,
                WednesdayStart = timeSettings.WednesdayStart != null ? new TimeSpan((long)timeSettings.WednesdayStart) : (TimeSpan?)null,
                WednesdayEnd = timeSettings.WednesdayEnd != null ? new TimeSpan((long)timeSettings.WednesdayEnd) : (TimeSpan?)null,
                ThursdayOn = timeSettings.ThursdayOn,
                ThursdayStart = timeSettings.ThursdayStart != null ? new TimeSpan((long)timeSettings.ThursdayStart) : (TimeSpan?)null,
                ThursdayEnd = timeSettings.ThursdayEnd != null ? new TimeSpan((long)timeSettings.ThursdayEnd) : (TimeSpan?)null,
                FridayOn = timeSettings.FridayOn,
                FridayStart = timeSettings.FridayStart != null ? new TimeSpan((long)timeSettings.FridayStart) : (TimeSpan?)null,
                FridayEnd = timeSettings.FridayEnd != null ? new TimeSpan((long)timeSettings.FridayEnd) : (TimeSpan?)null,
                SaturdayOn = timeSettings.SaturdayOn,
                SaturdayStart = timeSettings.SaturdayStart != null ? new TimeSpan((long)timeSettings.SaturdayStart) : (TimeSpan?)null,
                SaturdayEnd = timeSettings.SaturdayEnd != null ? new TimeSpan((long)timeSettings.SaturdayEnd) : (TimeSpan?)null,
                SundayOn = timeSettings.SundayOn,
                SundayStart = timeSettings.SundayStart != null ? new TimeSpan((long)timeSettings.SundayStart) : (TimeSpan?)null,
                SundayEnd = timeSettings.SundayEnd != null ? new TimeSpan((long)timeSettings.SundayEnd) : (TimeSpan?)null,
            };
        }

        /// <summary>
        /// Stores each TimeSpan as its Ticks, the exact inverse of ToAppNotificationTimeSetting. A
        /// 17:30 end time is sent as 630000000000 and reads back unchanged, and a null time is sent
        /// as null.
        /// </summary>
        public static AppService.NotificationTimeSetting ToServiceNotificationTimeSetting(this NotificationTimeSetting settings)
        {
            if (settings == null)
            {
                return null;
            }

            return new AppService.NotificationTimeSetting
            {
                Username = settings.Username,
                AlwaysOn = settings.AlwaysOn,
                MondayOn = settings.MondayOn,
                MondayStart = settings.MondayStart != null ? settings.MondayStart.GetValueOrDefault().Ticks : (long?)null,
                MondayEnd = settings.MondayEnd != null ? settings.MondayEnd.GetValueOrDefault().Ticks : (long?)null,
                TuesdayOn = settings.TuesdayOn,
                TuesdayStart = settings.TuesdayStart != null ? settings.TuesdayStart.GetValueOrDefault().Ticks : (long?)null,
                TuesdayEnd = settings.TuesdayEnd != null ? settings.TuesdayEnd.GetValueOrDefault().Ticks : (long?)null,
                WednesdayOn = settings.WednesdayOn,
                WednesdayStart = settings.WednesdayStart != null ? settings.WednesdayStart.GetValueOrDefault().Ticks : (long?)null,
                WednesdayEnd = settings.WednesdayEnd != null ? settings.WednesdayEnd.GetValueOrDefault().Ticks : (long?)null,
                ThursdayOn = settings.ThursdayOn,
                ThursdayStart = settings.ThursdayStart != null ? settings.ThursdayStart.GetValueOrDefault().Ticks : (long?)null,
                ThursdayEnd = settings.ThursdayEnd != null ? settings.ThursdayEnd.GetValueOrDefault().Ticks : (long?)null,
                FridayOn = settings.FridayOn,
                FridayStart = settings.FridayStart != null ? settings.FridayStart.GetValueOrDefault().Ticks : (long?)null,
                FridayEnd = settings.FridayEnd != null ? settings.FridayEnd.GetValueOrDefault().Ticks : (long?)null,
                SaturdayOn = settings.SaturdayOn,
                SaturdayStart = settings.SaturdayStart != null ? settings.SaturdayStart.GetValueOrDefault().Ticks : (long?)null,
                SaturdayEnd = settings.SaturdayEnd != null ? settings.SaturdayEnd.GetValueOrDefault().Ticks : (long?)null,
                SundayOn = settings.SundayOn,
                SundayStart = settings.SundayStart != null ? settings.SundayStart.GetValueOrDefault().Ticks : (long?)null,
                SundayEnd = settings.SundayEnd != null ? settings.SundayEnd.GetValueOrDefault().Ticks : (long?)null,
            };
        }

        /// <summary>
        /// Every converted item starts with Selected false; any selection state on the service item
        /// is not read.
        /// </summary>
        public static PickerItem ToAppPickerItem(this AppService.PickerItem pickerItem)
        {
            if (pickerItem == null)
            {
                return null;
            }

            return new PickerItem
            {
                Code = pickerItem.Code,
                Description = pickerItem.Description,
                Selected = false
            };
        }

        /// <summary>
        /// List form of ToAppPickerItem; a null item becomes a null entry rather than an unselected
        /// one.
        /// </summary>
        public static List<PickerItem> ToAppPickItems(this IEnumerable<AppService.PickerItem> pickerItems)
        {
            if (pickerItems == null)
            {
                return null;
            }

            return pickerItems.Select(pickerItem => pickerItem.ToAppPickerItem()).ToList();
        }

        /// <summary>
        /// Copies a document's metadata, content and thumbnail as they arrive, including the
        /// misfiling fields and the Draft, ReadOnly and IsSensitive flags; nothing is decoded or
        /// checked here.
        /// </summary>
        public static DocumentDetail ToAppDocumentDetail(this AppService.DocumentDetail documentDetail)
        {
            if (documentDetail == null)
            {
                return null;
            }

            return new DocumentDetail
            {
                ID = documentDetail.ID,
                GMCCode = documentDetail.GMCCode,
                Content = documentDetail.Content,
                TypeCode = documentDetail.TypeCode,
                Draft = documentDetail.Draft,
                SourceLHB = documentDetail.SourceLHB,
                DocumentID = documentDetail.DocumentID,
                Author = documentDetail.Author,
                SuperSessionSetID = documentDetail.SuperSessionSetID,
                MIMEType = documentDetail.MIMEType,
                IsSensitive = documentDetail.IsSensitive,
                DocumentDateTime = documentDetail.DocumentDateTime,
                Searchable = documentDetail.Searchable,
                SequenceNumber = documentDetail.SequenceNumber,
                EventDateTime = documentDetail.EventDateTime,
                ReadOnly = documentDetail.ReadOnly,
                VersionDescription = documentDetail.VersionDescription,
                MisfiledBy = documentDetail.MisfiledBy,
                MisfiledDate = documentDetail.MisfiledDate,
                MisfilingAcceptedBy = documentDetail.MisfilingAcceptedBy,
                MisfilingAcceptedOn = documentDetail.MisfilingAcceptedOn,
                LocationCode = documentDetail.LocationCode,
                Title = documentDetail.Title,
                Thumbnail = documentDetail.Thumbnail
            };
        }

        /// <summary>
        /// List form of ToAppDocumentDetail; null details become null entries.
        /// </summary>
        public static List<DocumentDetail> ToAppDocumentDetails(this IEnumerable<AppService.DocumentDetail> documentDetails)
        {
            if (documentDetails == null)
            {
                return null;
            }

            return documentDetails.Select(documentDetail => documentDetail.ToAppDocumentDetail()).ToList();
        }

        /// <summary>
        /// Fills gaps with fixed values: a null DoB becomes DateTime.MinValue and a blank Sex
        /// becomes a single space. ShowDob is true only when Sex holds non-blank text; the DoB
        /// value is not consulted for it.
        /// </summary>
        public static UserPatientAccessHistory ToAppUserPatientAccessHistory(this AppService.UserPatientAccessHistory userPatientAccessHistory)
        {
            if (userPatientAccessHistory == null)
            {
                return null;
            }

            return new UserPatientAccessHistory
            {
                ID = userPatientAccessHistory.ID,
                NHSNumber = userPatientAccessHistory.NHSNumber,
                PatientID = userPatientAccessHistory.PatientID,
                Username = userPatientAccessHistory.Username,
                IssuingAuthority = userPatientAccessHistory.IssuingAuthority,
                FirstAccessed = userPatientAccessHistory.FirstAccessed,
                LastAccessed = userPatientAccessHistory.LastAccessed,
                PatientName = userPatientAccessHistory.PatientName,
                DoB = userPatientAccessHistory.DoB ?? DateTime.MinValue,
                Sex = !string.IsNullOrWhiteSpace(userPatientAccessHistory.Sex) ? userPatientAccessHistory.Sex : " ",
                ShowDob = string.IsNullOrWhiteSpace(userPatientAccessHistory.Sex) ? false : true,

            };
        }

        /// <summary>
        /// List form of ToAppUserPatientAccessHistory; a null record becomes a null entry.
        /// </summary>
        public static List<UserPatientAccessHistory> ToAppUserPatientAccessHistories(this IEnumerable<AppService.UserPatientAccessHistory> userPatientAccessHistory)
        {
            if (userPatientAccessHistory == null)
            {
                return null;
            }

            return userPatientAccessHistory.Select(e => e.ToAppUserPatientAccessHistory()).ToList();
        }

        /// <summary>
        /// Builds the service record from the ID, username, patient identifiers, access times and
        /// IssuingAuthority cast to int. The values substituted by ToAppUserPatientAccessHistory,
        /// such as the space for a blank Sex or the DateTime.MinValue DoB, are not sent back.
        /// </summary>
        public static AppService.UserPatientAccessHistory ToUserPatientAccessHistory(this UserPatientAccessHistory history)
        {
            if (history == null)
            {
                return null;
            }

            return new AppService.UserPatientAccessHistory
            {
                ID = history.ID,
                Username = history.Username,
                PatientID = history.PatientID,
                NHSNumber = history.NHSNumber,
                FirstAccessed = history.FirstAccessed,
                LastAccessed = history.LastAccessed,
                IssuingAuthority = (int)(history?.IssuingAuthority)
            };
        }
    }
}
