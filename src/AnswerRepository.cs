/*
 * Persists and reads Answer rows through one context held per repository instance; each write
 * calls SaveChanges at once, so no call is batched with another.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Term_Project.Models;

namespace Term_Project
{
    public class AnswerRepository :IAnswerRepository
    {
        SystemDatabaseEntities db = new SystemDatabaseEntities();
        public void Add(Answer a)
        {
            db.Answer.Add(a);
            db.SaveChanges();
        }
        public void Update(Answer a)
        {
            // First throws when no row has this Id, and only Statement is copied, even when the
            // incoming value is null.
            Answer obj = db.Answer.First(x => x.Id == a.Id);
            obj.Statement = a.Statement;
            // Marking the entry Modified makes SaveChanges write every column of the row, not only
            // Statement.
            db.Entry(obj).State = System.Data.Entity.EntityState.Modified;
            db.SaveChanges();
        }
        public void Delete(int Id)
        {
            Answer obj = db.Answer.FirstOrDefault(x => x.Id == Id);
            db.Answer.Remove(obj);
            db.SaveChanges();
        }
        public Answer Search(int Id)
        {
           Answer obj = db.Answer.First(x=>x.Id==Id);
            return obj;
        }
        public List<Answer> SearchByQId(int QId)
        {
            // Gives an empty list, not null, when the question has no answers.
            List<Answer> obj = db.Answer.Where(x => x.QuestionId == QId).ToList();
            return obj;
        }
        public List<Answer> GetAll()
        {
           List<Answer> obj = db.Answer.ToList();
            return obj;
        }
    }
}
