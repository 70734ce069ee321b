/*
 * Partial data class with Id, Title, Text and Email for a diary note.
 */
namespace Term_Project.Models
{
    public partial class Diaryy
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
        public string Email { get; set; }
    }
}
