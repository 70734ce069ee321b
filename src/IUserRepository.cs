/*
 * Declares user storage operations that UserRepository implements, including lookup by a User
 * value, by email, and an admin getter.
 */
using System.Collections.Generic;
using System.Web;
using Term_Project.Models;

namespace Term_Project
{
    public interface IUserRepository
    {
        void Add(User u);
        void Update(User u);
        void Delete(int Id);
        User Search(User u);
        User SearchByEmail(string email);
        List<User> GetAll();
        User GetAdmin();
    }
}
