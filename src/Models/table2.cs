/*
 * Empty data class that declares no properties or methods.
 */
namespace Term_Project.Models
{
    public class table2
    {
    }
}
