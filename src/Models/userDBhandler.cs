/*
 * Declares one data-access contract covering registration and login checks, item
 * create/read/update/delete, category lists, sales records and user administration.
 * Implementations supply lookups by id or name and report most write outcomes as bool.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace Term_Project.Models
{
    /// <summary>
    /// With no access modifier the interface is internal, so only this assembly can implement or
    /// reference it.
    /// </summary>
    interface userDBhandler
    {
        bool Save(user u);
        List<SelectListItem> GetCategorylist();
        List<Category> GetCatlist();
        bool UserLogin(user u);
        bool CheckName(string s);
        user GetUser(user u);
        /// <summary>
        /// Overloaded with the item-taking version below, so callers can look up by integer key or
        /// by an item instance.
        /// </summary>
        item GetItem(int i);
        bool AddItem(item u);
        int GetMaxID();
        List<item> GetList(item i);
        List<item> GetList();
        string GetPic(int i);
        bool CheckEmail(string u);
        string GetCat(int i);
        bool UpdateItem(item i);
        bool DeleteItem(item x);
        item GetItem(item i);
        /// <summary>
        /// Filters items by name, by an inclusive-looking minimum and maximum price pair, and by a
        /// category number.
        /// </summary>
        List<item> SearchByNamePriceCategory(string Name, int Minprice, int Maxprice, int Catag);
        void Savelist(List<item> list,user loginuser);
        List<Sale_> GetSaleList();
        Sale_ GetSale(int i);
        bool UpdateSale(Sale_ i);
        bool Addcateg(Category u);
        List<user> GetAllUsers();
        user GetAUser(string s);
        bool updateUser(user s);
        bool DeleteUsers(string s);
        List<item> GetSaleOfUser(string i);

    }
}
