/*
 * A Code row, looked up by LanguageName, with Statement and Codes text.
 */
namespace Term_Project.Models
{
    public partial class Code
    {
        public int Id { get; set; }
        public string LanguageName { get; set; }
        public string Statement { get; set; }
        public string Codes { get; set; }
    }
}
