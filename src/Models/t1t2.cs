/*
 * Empty class with no properties or methods; it holds no data.
 */
namespace Term_Project.Models
{
    public class t1t2
    {
    }
}
