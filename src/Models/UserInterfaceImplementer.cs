/*
 * Reads and writes user rows through its own DiaryEntities7 context, one per instance, and commits
 * with SaveChanges on that context. Login and registration match on Name, while deletion and
 * profile update match on Email. check, DeleteUser and Update catch every exception. RegisterUser
 * catches only failures while saving. Callers therefore see null, false or no effect instead of an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Term_Project.Models
{
    public class UserInterfaceImplementer:IUser
    {
        DiaryEntities7 db = new DiaryEntities7();
// checks for login the user name and password
public string check(User u)
        {
            try
            {
                // First throws when no row matches both name and password. The catch turns that
                // into the null return below, so null means either no match or a failed query.
                User user = db.Users.First(x => x.Name.Equals(u.Name) && x.Password.Equals(u.Password));
                return user.Email;
            }
            catch (Exception)
            {
            }
            return null;
        }


        public string CheckUsername(string name)
        {
           
             // FirstOrDefault yields null instead of throwing, so the answer depends only on
             // whether some row has exactly this name.
             var selectUser = db.Users.FirstOrDefault(x => x.Name.Equals(name));
             if (selectUser != null)
             {
                 return "Username is not Availabe";
             }
            return "Username is Availabe";
        }



        // for registration, stores the new user name and password
        public bool RegisterUser(User u)
        {
               // Returns false once the name was free and the row saved. Returns true when the
               // name exists or saving throws.
               var selectUser = db.Users.FirstOrDefault(x => x.Name.Equals(u.Name));
                if(selectUser==null)
                {
                    try
                    {
                        db.Users.Add(u);
                        db.SaveChanges();
                        return false;
                    }
                    catch (System.Exception)
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
        }


        // removes the user from the database

        public bool DeleteUser(User u)
        {
            bool deleted;
            try
            {
                // Set before the lookup. If no row has this email, or SaveChanges throws, the
                // catch resets it to false.
                deleted = true;
                var x = db.Users.First(m => m.Email.Equals(u.Email));
                db.Users.Remove(x);
                db.SaveChanges();
            }
            catch (Exception )
            {
                deleted = false;
            }
            return deleted;
        }

        // updates the profile for user
        public void Update(User u, String email)
        {
            try
            {
                // Only Password, Hobby and Age are copied from u, so the other stored fields keep
                // their values. A missing email row makes First throw, and that exception is
                // swallowed.
                if (!email.Equals(null))
                {
                    var user = db.Users.First(x => x.Email.Equals(email));
                    user.Password = u.Password;
                    user.Hobby = u.Hobby;
                    user.Age = u.Age;
                    db.SaveChanges();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
