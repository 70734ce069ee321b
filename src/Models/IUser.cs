/*
 * Declares the user account operations: login check, name availability, registration, deletion and
 * profile update.
 */
using System.Web;

namespace Term_Project.Models
{
    public interface IUser
    {
        string check(User u);
        bool RegisterUser(User u);
        bool DeleteUser(User u);

        string CheckUsername(string name);

        void Update(User u, string email);
    }
}
