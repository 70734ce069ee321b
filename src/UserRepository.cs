/*
 * Implements user storage over an Entity Framework context held for the object's lifetime; Add,
 * Update and Delete each save immediately, so callers need no commit step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Term_Project.Models;

namespace Term_Project
{
    public class UserRepository: IUserRepository
    {
        private SystemDatabaseEntities db = new SystemDatabaseEntities();

        public void Add(User u)
        {
            db.User.Add(u);
            db.SaveChanges();
        }

        public void Update(User u)
        {
            // First throws if no stored user has this Id.
            User user = db.User.First(x => x.Id == u.Id);

            // Only non-null fields overwrite the stored user, so a User carrying just Id and Email
            // changes the email alone.
            if (u.Email != null)
            {
                user.Email = u.Email;
            }
            if(u.Name != null)
            {
                user.Name = u.Name;
            }
            if (u.Password != null)
            {
                user.Password = u.Password;
            }
            if (u.Address != null)
            {
                user.Address = u.Address;
            }
           
            db.Entry(user).State = System.Data.Entity.EntityState.Modified;
            db.SaveChanges();
        }

        public void Delete(int Id)
        {
            User user = db.User.FirstOrDefault(x => x.Id == Id);
            db.User.Remove(user);
            db.SaveChanges();
        }

        public User Search(User u)
        {
            User user = null;
            try
            {
                // Matches Name and Password together; when no row matches, First throws and the
                // empty catch leaves user null.
                user = db.User.First(x => x.Name == u.Name && x.Password == u.Password);
            }
            catch (Exception)
            {
            }
            return user;
        }

        public User SearchByEmail(string email)
        {
            // Unlike Search, this throws instead of returning null when no user has this email.
            User user = db.User.First(x => x.Email == email);
            return user;
        }

        public List<User> GetAll()
        {
            List<User> list = db.User.ToList();
            return list;
        }

        public User GetAdmin()
        {
            // The admin is whatever row First returns, with no ordering or filter applied.
            User u = db.User.First();
            return u;
        }
    }
}
