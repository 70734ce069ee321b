/*
 * Creates, updates, deletes and looks up table1 rows behind IUser. Each call opens its own
 * Project_DatabaseEntities2 context and saves its changes straight away.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Term_Project.Models
{
    public class users:IUser
    {
        public void add(table1 obj)
        {
            Project_DatabaseEntities2 o = new Project_DatabaseEntities2();
            o.table1.Add(obj);
            o.SaveChanges();
            o.Dispose();
                    }

        public void update(table1 obj)
        {
            Project_DatabaseEntities2 o = new Project_DatabaseEntities2();
            // First throws when no row has this Uid. Only the listed fields are copied, so the
            // stored row keeps its other columns.
            table1 p = o.table1.First(y => y.Uid.Equals(obj.Uid));
            p.FName=obj.FName;
            p.LName=obj.LName;
            p.DOB=obj.DOB;
            p.Email=obj.Email;
            p.Gender = obj.Gender;
            p.State = obj.State;
            p.City = obj.City;
            p.Address = obj.Address;
            o.SaveChanges();

        }

        public void delete(int id)
        {
            Project_DatabaseEntities2 o = new Project_DatabaseEntities2();
            // Find looks up the row by primary key and returns null when no row has this id.
            table1 p=o.table1.Find(id);
            o.table1.Remove(p);
            o.SaveChanges();

        }

        public bool find(table1 obj)
        {
            Project_DatabaseEntities2 o = new Project_DatabaseEntities2();

            // This matches on FName alone, the same test as CheckUserName, so a true result means
            // another row already uses the name.
            table1 p=o.table1.FirstOrDefault(y=>y.FName.Equals(obj.FName));

            if (p!=null)
            {
                return true;
            }
            return false;
        }
    }
}
