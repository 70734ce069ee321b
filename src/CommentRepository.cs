/*
 * Adds, edits, removes and lists Comment rows through one context per repository instance, saving
 * after each write.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Term_Project.Models;

namespace Term_Project
{
    public class CommentRepository : ICommentRepository
    {
        SystemDatabaseEntities db = new SystemDatabaseEntities();
        public void Add(Comment c)
        {
            db.Comment.Add(c);
            db.SaveChanges();
        }
        public void Update(Comment c)
        {
            Comment obj = db.Comment.First(x => x.Id == c.Id);
            // Unlike the Code and Tag updates, Statement is copied even when it is null.
            obj.Statement = c.Statement;
            db.Entry(obj).State = System.Data.Entity.EntityState.Modified;
            db.SaveChanges();
        }
        public void Delete(int Id)
        {
            Comment obj = db.Comment.FirstOrDefault(x => x.Id == Id);
            db.Comment.Remove(obj);
            db.SaveChanges();
        }
        public Comment Search(int Id)
        {
            // First throws InvalidOperationException when no comment has this Id, rather than
            // returning null.
            Comment obj = db.Comment.First(x => x.Id == Id);
            return obj;
        }
        public List<Comment> GetAll()
        {
            // Loads the whole table into memory.
            List<Comment> obj = db.Comment.ToList();
            return obj;
        }
    }
}
