/*
 * A named, described tag owned by one question, so equal names repeat as separate rows.
 */
namespace Term_Project.Models
{
    public partial class Tag
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int QuestionId { get; set; }
    
        public virtual Question Question { get; set; }
    }
}
