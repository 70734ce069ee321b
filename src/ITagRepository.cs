/*
 * Declares tag storage operations: add, update, delete and look up by integer id, plus two list
 * queries.
 */
using System.Collections.Generic;
using System.Web;
using Term_Project.Models;

namespace Term_Project
{
    public interface ITagRepository
    {
        void Add(Tag t);
        void Update(Tag t);
        void Delete(int Id);
        Tag Search(int Id);
        List<Tag> SearchByQId(int QId);
        List<Tag> GetAll();
    }
}
