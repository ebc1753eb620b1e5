/*
 * One contact detail: a typed value such as a number or address held as text.
 */
namespace CalveTix.Models.ServiceTypes
{
    public class ContactInformationStructure
    {
        public TypeStructure ContactInformationType { get; set; }
        public string Data { get; set; }
    }
}
