/*
 * Declares answer storage: add, update, delete and look up by integer id, plus two list queries.
 */
using System.Collections.Generic;
using System.Web;
using Term_Project.Models;

namespace Term_Project
{
    public interface IAnswerRepository
    {
        void Add(Answer a);
        void Update(Answer a);
        void Delete(int Id);
        Answer Search(int Id);
        List<Answer> SearchByQId(int QId);
        List<Answer> GetAll();
    }
}
