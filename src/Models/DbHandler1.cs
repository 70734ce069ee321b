/*
 * Wraps an Entity Framework context in create, read, update and delete operations on users,
 * categories, items and sales, implementing the userDBhandler interface. Every method works
 * through the single db context field, so all entities read or written by one handler instance are
 * tracked by that same context. Login checks and user lookups match on user name, and on password
 * when given. Purchases link the item and user tables: Savelist lowers item stock and records one
 * sale per item, and deleting an item or user first removes its sales.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Term_Project.Models;
using System.Data;
using System.Web.Mvc;
using System.Data.Entity;
using Term_Project;
using System.Web.Security;

//we have seperated the implimentation and interface in this project

namespace Term_Project.Models
{//this class has implemented userDBhandler class  
    //these are simple and generic methods to make some DB operations
    //we have used lambada epression to read the data and for update 
    //we use the context object db

    public class DbHandler1: userDBhandler
    {
        /// <summary>
        /// One context per handler instance; entities returned by the read methods stay attached to
        /// it, so edits to them are written by the next SaveChanges call in any method.
        /// </summary>
        public termEntities db = new termEntities();

        /// <summary>
        /// Returns true after saving the new user; changes are only written when Add gives back a
        /// non-null entity.
        /// </summary>
        public Boolean Save(user u)
        {
            user s=db.users.Add(u);
            if (s != null)
            {
                db.SaveChanges();
                return true;
            }

            return false;
        }
        /// <summary>
        /// Converts each category into a dropdown entry whose value is the Id as a string, such as
        /// Text "Books" and Value "3".
        /// </summary>
        public List<SelectListItem> GetCategorylist()
        {
            var cat = db.Categories.ToList();
            var l= new List<SelectListItem>();
            foreach (var i in cat)
            {
                l.Add(new SelectListItem { Text = i.Name, Value = i.Id.ToString() });
            }
            return l;
        }
        public List<Category> GetCatlist()
        {
            var c = db.Categories.ToList();
            return c;
        }
        /// <summary>
        /// True only when GetUser finds a row matching both the user name and the password.
        /// </summary>
        public Boolean UserLogin (user u)
        {
            user us = GetUser(u);
            if (us !=null)
            {
                return true;
            }
            return false ;
        }

        public user GetUser (user u)
        {
            user us = db.users.FirstOrDefault(x => x.userName == u.userName && x.password == u.password);
            return us;
        }

        public bool AddItem (item u)
        {
            item c = db.items.Add(u);
            if (c != null)
            {
                db.SaveChanges();
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when the user name is already taken.
        /// </summary>
        public bool CheckName( string u)
        {
            user c = db.users.FirstOrDefault(x => x.userName == u);
            if (c != null)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Proposes the next item Id as one above the current maximum; the nullable cast makes an
        /// empty table give 0, so the first Id is 1, while maximum Id 7 gives 8.
        /// </summary>
        public int GetMaxID ()
        {
            int id = db.items.Max(p => (int?)p.Id) ?? 0;
            return id+1;
        }
        public List<item> GetList (item i)
        {

            // Matches items sharing any one of Id, name or category with the sample item, not all
            // of them.
            var result = db.items.Where(u => ((( u.Id == i.Id ) || (u.Name == i.Name)) || (u.category == i.category))).ToList();
            return result;
        }
        public List<item> GetList ()
        {
            var result = db.items.ToList();
            return result;
        }

        public string GetPic (int i)
        {
            var item = db.items.FirstOrDefault(c => c.Id == i);
            return item.Pic;
        }

        public string GetCat (int i)
        {
            var item = db.items.FirstOrDefault(c => c.Id == i);
            return item.category.ToString();
        }

        /// <summary>
        /// Copies the editable fields from i onto the tracked row with the same Id and saves;
        /// returns false when no such row exists.
        /// </summary>
        public bool UpdateItem (item i)
        {
            var item = db.items.FirstOrDefault(u => i.Id == u.Id);
            
            if (i != null && item != null )
            {
                item.Name = i.Name;
                item.Pic = i.Pic;
                item.price = i.price;
                item.Quantity = i.Quantity;
                item.Dscription_ = i.Dscription_;
                item.category = i.category;
               db.SaveChanges();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sales of the item are removed in the same save as the item, so no sale row is left
        /// pointing at a removed item.
        /// </summary>
        public bool DeleteItem (item x)
        {
            var item = db.items.FirstOrDefault(u => x.Id == u.Id);
            if ( item != null)
            {
                var v = db.Sale_.Where(o => o.itemId == x.Id);
                foreach (var z in v)
                {
                    db.Sale_.Remove(z);
                }
                db.items.Remove(item);
                db.SaveChanges();
                return true;
            }
            return false;
        }
        public item GetItem(item i)
        {
            return db.items.FirstOrDefault(u => i.Id == u.Id);
        }

        public item GetItem(int i)
        {
            return db.items.FirstOrDefault(u => i == u.Id);
        }

        /// <summary>
        /// An empty Name or a Catag of 0 drops that filter, and price bounds are exclusive; for
        /// example Name "", Catag 3, Minprice 10, Maxprice 50 returns category 3 items priced
        /// strictly between 10 and 50.
        /// </summary>
        public List<item>SearchByNamePriceCategory (string Name, int Minprice, int Maxprice , int Catag)
        {
            if (Name == "" && Catag == 0)
            {
                var all = db.items.Where(u => (u.price < Maxprice) && (u.price >Minprice)).ToList();

                return all;
            }
            if (Catag == 0)
            {
                var Catall = db.items.Where(u => (u.Name == Name) && (u.price < Maxprice) && (u.price > Minprice)).ToList();
                return Catall;
            }
            if (Name == "")
            {
                var Nall = db.items.Where(u => (u.category == Catag ) && (u.price < Maxprice) && (u.price > Minprice)).ToList();
                return Nall;
            }

            var all1 = db.items.Where(u => ((u.Name == Name && u.category == Catag) && (u.price < Maxprice) && (u.price > Minprice))).ToList();

            return all1;
            
        }

        /// <summary>
        /// Each item's Quantity is read as the amount bought, not the stock level.
        /// </summary>
        public void Savelist (List<item> list , user loginuser)
        {
            foreach (item i in list)
            {
                Sale_ sale = new Sale_();
                sale.Date = DateTime.Today;
                sale.userId = loginuser.userName;
                sale.itemId = i.Id;
                sale.quntity = i.Quantity;
                sale.deliverySta = "Not Del";
                // Loads the stored item so the bought amount can be subtracted from its stock, for
                // example stock 10 minus 3 bought leaves 7.
                item u = GetItem(i);
                u.Quantity = (u.Quantity - i.Quantity);
                UpdateItem(u);
                db.Sale_.Add(sale);
                // Saving inside the loop writes each sale and its stock change before the next
                // item is handled.
                db.SaveChanges();
            }
        }
        public List<Sale_> GetSaleList()
        {
            return db.Sale_.ToList();
        }

        public Sale_ GetSale(int i)
        {
            return db.Sale_.FirstOrDefault(x => x.Id == i);
        }

        /// <summary>
        /// Only the delivery status is copied from the given sale; other fields stay as stored.
        /// </summary>
        public bool UpdateSale (Sale_ i)
        {
            Sale_ u = db.Sale_.FirstOrDefault(x => x.Id == i.Id);
            if (u != null)
            {
                u.deliverySta = i.deliverySta;
                db.SaveChanges();
                return true;
            }
            return false ;
        }
        public bool Addcateg (Category u)
        {
            Category s = db.Categories.Add(u);
            if (s != null)
            {
                db.SaveChanges();
                return true;
            }
            return false;
        }
        public List<user> GetAllUsers()
        {
            return db.users.ToList();
        }

        public user GetAUser (string s)
        {
            return db.users.FirstOrDefault(x => x.userName == s);
        }
        /// <summary>
        /// Looks the user up by user name, which is never changed here, and overwrites the
        /// remaining profile fields.
        /// </summary>
        public Boolean updateUser(user s)
        {
            var u = db.users.FirstOrDefault(x => x.userName == s.userName);
            if (u != null)
            {
                u.password = s.password;
                u.type = s.type;
                u.fullName = s.fullName;
                u.mobileNo = s.mobileNo;
                u.email = s.email;
                db.SaveChanges();
                return true;
            }
            return false;
            
        }
        /// <summary>
        /// Removes the user's sales before the user, all written in one save.
        /// </summary>
        public Boolean DeleteUsers(string s)
        {
            var item = db.users.FirstOrDefault(x => x.userName == s);
            if(item !=null )
            {
                var ss = db.Sale_.Where(x => x.userId == s);
                foreach(var i in ss)
                {
                    db.Sale_.Remove(i);

                }
                db.users.Remove(item);
                db.SaveChanges();
                return true;
            }
            return false ;
        }

        /// <summary>
        /// Returns one item per sale of the user, repeated if the same item was bought more than
        /// once.
        /// </summary>
        public List<item> GetSaleOfUser(string i)
        {
            var ss = db.Sale_.Where(x => x.userId == i).ToList();
            List<item> items = new List<item>();
            foreach(var s in ss)
            {
                // AsNoTracking keeps these item objects detached, so overwriting Quantity with the
                // sold amount is not saved as a stock change by later SaveChanges calls.
                item item = db.items.AsNoTracking().FirstOrDefault(x => x.Id == s.itemId);
                item.Quantity = s.quntity;
                items.Add(item);
            }
            return items;

        }

       
        /// <summary>
        /// True when any user already has this email.
        /// </summary>
        public Boolean CheckEmail(string u)
        {
            user c = db.users.FirstOrDefault(x => x.email == u);
            if (c != null)
            {
                return true;
            }
            return false;
        }
    }
}
