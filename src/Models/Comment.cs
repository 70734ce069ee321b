/*
 * A comment linked by Id and navigation property to both its question and the user who wrote it.
 */
namespace Term_Project.Models
{
    public partial class Comment
    {
        public int Id { get; set; }
        public string Statement { get; set; }
        public int QuestionId { get; set; }
        public int UserId { get; set; }
    
        public virtual Question Question { get; set; }
        public virtual User User { get; set; }
    }
}
