/*
 * A question with its counters, author Id and posting time, plus collections of its answers, tags
 * and comments.
 */
namespace Term_Project.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Question
    {
        /// <summary>
        /// Collections start empty so code can add to them on a new question without a null check.
        /// </summary>
        public Question()
        {
            this.Answer = new HashSet<Answer>();
            this.Tag1 = new HashSet<Tag>();
            this.Comment = new HashSet<Comment>();
        }
    
        public int Id { get; set; }
        public string Title { get; set; }
        public string Statement { get; set; }
        public Nullable<int> Votes { get; set; }
        /// <summary>
        /// Nullable; the unanswered query treats null the same as zero.
        /// </summary>
        public Nullable<int> Answers { get; set; }
        public Nullable<int> Views { get; set; }
        public int UserId { get; set; }
        public Nullable<System.DateTime> DateTime { get; set; }
    
        public virtual ICollection<Answer> Answer { get; set; }
        public virtual ICollection<Tag> Tag1 { get; set; }
        public virtual ICollection<Comment> Comment { get; set; }
        public virtual User User { get; set; }
    }
}
