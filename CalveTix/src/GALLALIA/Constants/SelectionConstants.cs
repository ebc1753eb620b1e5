/*
 * Placeholder prompt texts, each beginning "Select", for the selection fields.
 */
namespace CalveTix.GALLALIA.Constants
{
    static class SelectionConstants
	{
		public static readonly string Hospital = "Select Hospital";
		public static readonly string Ward = "Select Ward";
		public static readonly string Clinician = "Select Consultant";
		public static readonly string Specialty = "Select Specialty";
		public static readonly string Tests = "Select Tests";
		/// <summary>
		/// These three prompts use plural nouns, unlike the rest.
		/// </summary>
		public static readonly string Department = "Select Departments";
		public static readonly string Location = "Select Locations";
		public static readonly string Requestor = "Select Requestors";
		public static readonly string DocumentType = "Select Document Type";
		/// <summary>
		/// Speciality and Specialty are separate fields whose texts differ in spelling, so the two
		/// are not interchangeable.
		/// </summary>
		public static readonly string Speciality = "Select Speciality";
		public static readonly string Author = "Select Author";
		public static readonly string Site = "Select Site";
		public static readonly string Date = "Select Date Range";
    }
}
