/*
 * A to-do category with an id and a name.
 */
namespace CalveTix.Models
{
    public class ToDoCategory
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
