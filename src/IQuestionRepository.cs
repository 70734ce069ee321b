/*
 * Declares question storage operations, including lookup by integer id and a list query for
 * unanswered questions.
 */
using System.Collections.Generic;
using System.Web;
using Term_Project.Models;

namespace Term_Project
{
    public interface IQuestionRepository
    {
        void Add(Question q);
        void Update(Question q);
        void Delete(int Id);
        Question Search(Question q);
        Question SearchById(int Id);
        List<Question> GetUnAnswered();
        List<Question> GetAll();
    }
}
