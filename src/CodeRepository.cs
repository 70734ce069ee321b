/*
 * Stores Code rows, keyed by Id for updates but by LanguageName for lookup and delete; each write
 * is saved immediately through the repository's own context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Term_Project.Models;

namespace Term_Project
{
    public class CodeRepository : ICodeRepository
    {
        SystemDatabaseEntities db = new SystemDatabaseEntities();
        public void Add(Code c)
        {
            db.Code.Add(c);
            db.SaveChanges();
        }
        public void Update(Code c)
        {
            Code obj = db.Code.First(x => x.Id == c.Id);
            // Null fields in the input are skipped, so a partial Code leaves those columns as
            // stored.
            if (c.Statement != null) { obj.Statement = c.Statement; }
            if (c.Codes != null) { obj.Codes = c.Codes; }
            db.Entry(obj).State = System.Data.Entity.EntityState.Modified;
            db.SaveChanges();
        }
        public void Delete(String Name)
        {
            // When several rows share a language name, only the first match is removed.
            Code obj = db.Code.FirstOrDefault(x => x.LanguageName == Name);
            db.Code.Remove(obj);
            db.SaveChanges();
        }
        public Code Search(String Name)
        {
            Code obj = db.Code.First(x=>x.LanguageName == Name);
            return obj;
        }
        public List<Code> GetAll()
        {
            List<Code> obj = db.Code.ToList();
            return obj;
        }
    }
}
