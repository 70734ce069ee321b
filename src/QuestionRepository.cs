/*
 * Reads and writes Question rows through one context per repository instance, saving after each
 * change; lookups by Id or title return null when nothing matches, while Update uses First and
 * throws instead.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Term_Project.Models;

namespace Term_Project
{
    public class QuestionRepository : IQuestionRepository
    {
        SystemDatabaseEntities db = new SystemDatabaseEntities();
        public void Add(Question q)
        {
            db.Question.Add(q);
            db.SaveChanges();
        }
        public void Update(Question q)
        {
            // Only non-null fields overwrite the stored row; the Answers count and DateTime are
            // not among the fields copied from the input.
            Question obj = db.Question.First(x => x.Id == q.Id);
            if (q.Title != null) { obj.Title = q.Title; }
            if (q.Statement != null) { obj.Statement = q.Statement; }
            // This copies the collection of Answer entities, not the Answers count.
            if (q.Answer != null) { obj.Answer = q.Answer; }
            if (q.Views != null) { obj.Views = q.Views; }
            if (q.Votes != null) { obj.Votes = q.Votes; }
            db.Entry(obj).State = System.Data.Entity.EntityState.Modified;
            db.SaveChanges();
        }
        public void Delete(int Id)
        {
            Question obj = db.Question.FirstOrDefault(x => x.Id == Id);
            db.Question.Remove(obj);
            db.SaveChanges();
        }
        public Question Search(Question q)
        {
            // Matches on title alone and returns the first such question, or null.
            Question obj = db.Question.FirstOrDefault(x => x.Title == q.Title);
            return obj;
        }
        public Question SearchById(int Id)
        {
            Question obj = db.Question.FirstOrDefault(x => x.Id == Id);
            return obj;
        }
        public List<Question> GetUnAnswered()
        {
            // A question counts as unanswered when its Answers count is zero or was never set.
            List<Question> obj = db.Question.Where(x => x.Answers==0 || x.Answers==null).ToList();
            return obj;
        }
        public List<Question> GetAll()
        {
            List<Question> obj = db.Question.ToList();
            return obj;
        }
    }
}
