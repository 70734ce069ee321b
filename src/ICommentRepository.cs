/*
 * Declares comment storage operations: add, update, list all, and delete or look up by integer id.
 */
using System.Collections.Generic;
using System.Web;
using Term_Project.Models;

namespace Term_Project
{
    public interface ICommentRepository
    {
        void Add(Comment c);
        void Update(Comment c);
        void Delete(int Id);
        Comment Search(int Id);
        List<Comment> GetAll();
    }
}
