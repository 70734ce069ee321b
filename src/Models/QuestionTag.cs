/*
 * Question form data with one tag name; AddQuestion takes the author from the session, not from
 * UserId.
 */
namespace Term_Project.Models
{
    public partial class QuestionTag
    {
        public string Title { get; set; }
        public string Statement { get; set; }
        public int UserId { get; set; }
        public string TagName { get; set; }
    }
}
