/*
 * Manages Tag rows through one context per repository instance, saving after each write; tags are
 * read one at a time by Id or grouped by question.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Term_Project.Models;

namespace Term_Project
{
    public class TagRepository : ITagRepository
    {
        SystemDatabaseEntities db = new SystemDatabaseEntities();
        public void Add(Tag t)
        {
            db.Tag.Add(t);
            db.SaveChanges();
        }
        public void Update(Tag t)
        {
            Tag obj = db.Tag.First(x => x.Id == t.Id);
            // A null Name or Description leaves the stored value unchanged, so callers can update
            // one field alone.
            if (t.Description != null) { obj.Description = t.Description; }
            if (t.Name != null) { obj.Name = t.Name; }
            db.Entry(obj).State = System.Data.Entity.EntityState.Modified;
            db.SaveChanges();
        }
        public void Delete(int Id)
        {
            Tag obj = db.Tag.FirstOrDefault(x => x.Id == Id);
            db.Tag.Remove(obj);
            db.SaveChanges();
        }
        public Tag Search(int Id)
        {
            // Throws when no tag has this Id.
            Tag obj = db.Tag.First(x => x.Id == Id);
            return obj;
        }
        public List<Tag> SearchByQId(int QId)
        {
            // Gives an empty list when the question has no tags, which PostAnswer passes on to its
            // view.
            List<Tag> obj = db.Tag.Where(x => x.QuestionId == QId).ToList();
            return obj;
        }
        public List<Tag> GetAll()
        {
            List<Tag> obj = db.Tag.ToList();
            return obj;
        }
    }
}
