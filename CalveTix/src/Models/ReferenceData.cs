/*
 * One reference-data value with display text, a type, an optional sort order, an owning
 * organisation, active and default flags, and a parent value.
 */
namespace CalveTix.Models
{
    public class ReferenceData
    {
        public int ID { get; set; }
        public string Value { get; set; }
        public string Text { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// Order is nullable, so an entry can have no sort position.
        /// </summary>
        public int? Order { get; set; }
        public int OrganisationID { get; set; }
        public bool Active { get; set; }
        public bool Default { get; set; }
        public string ParentValue { get; set; }
        public string EmpiValue { get; set; }
    }
}
