/*
 * Declares Code storage operations, keyed by a string name rather than an integer id.
 */
using System.Collections.Generic;
using System.Web;
using Term_Project.Models;

namespace Term_Project
{
    public interface ICodeRepository
    {
        void Add(Code c);
        void Update(Code c);
        void Delete(string Name);
        Code Search(string Name);
        List<Code> GetAll();
    }
}
