/*
 * User account and profile fields, with navigation collections for the user's comments and
 * questions.
 */
using System.Collections.Generic;

namespace Term_Project.Models
{
    using System;
    
    public partial class User
    {
            /// <summary>
            /// Starting the collections empty spares callers a null check on a new user.
            /// </summary>
            public User()
            {
                this.Comment = new HashSet<Comment>();
                this.Question = new HashSet<Question>();
            }
    
            public int Id { get; set; }
            public string Name { get; set; }
            public string Email { get; set; }
            public string Password { get; set; }
            public string Address { get; set; }
            /// <summary>
            /// Holds the app-relative path that EditProfile saves, such as
            /// ~/Content/Files/UserPics/7.jpg for Id 7.
            /// </summary>
            public string Image { get; set; }
            public string Type { get; set; }
            public string Hobby { get; set; }
            public Nullable<int> Age { get; set; }
    
            public virtual ICollection<Comment> Comment { get; set; }
            public virtual ICollection<Question> Question { get; set; }
    }
}
