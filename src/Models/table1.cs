/*
 * Data class with an integer Uid and a string FName.
 */
namespace Term_Project.Models
{
    public class table1
    {
        public int Uid { get; set; }
        public string FName { get; set; }
    }
}
