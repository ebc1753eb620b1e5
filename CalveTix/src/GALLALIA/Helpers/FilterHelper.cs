/*
 * Builds the label for a patient-list filter picker from the list type and the chosen filters.
 */
using CalveTix.Models;
using CalveTix.GALLALIA.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalveTix.GALLALIA.Helpers
{
    public static class FilterHelper
    {
        public static string GetSelectedFilterDescription(PatientListType listType, List<PickerItem> selectedFilters)
        {
            string listTypeName;
            switch (listType)
            {
                case PatientListType.Ward:
                    listTypeName = "Wards";
                    break;
                case PatientListType.Consultant:
                    listTypeName = "Consultants";
                    break;
                case PatientListType.Specialty:
                    listTypeName = "Specialties";
                    break;
                // Unknown list types throw here, before the count is checked, even when nothing is
                // selected.
                default: throw new ArgumentOutOfRangeException(nameof(listType), listType, null);
            }

            if (selectedFilters.Count == 0)
            {
                // Uses the enum name rather than the plural label, e.g. Ward gives "Select Ward".
                return $"Select {listType}";
            }
            if (selectedFilters.Count <= 1)
            {
                // Count is exactly 1 here, so Single returns that item. Example: three Consultant
                // filters skip this and give "3 Consultants Selected".
                return selectedFilters.Single().CleanDescription;
            }
            return $"{selectedFilters.Count} {listTypeName} Selected";
        }
    }
}
