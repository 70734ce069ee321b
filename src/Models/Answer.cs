/*
 * An answer's text and the Id of its question, reachable through the Question navigation property.
 */
namespace Term_Project.Models
{
    public partial class Answer
    {
        public int Id { get; set; }
        public string Statement { get; set; }
        public int QuestionId { get; set; }
    
        public virtual Question Question { get; set; }
    }
}
