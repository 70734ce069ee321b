/*
 * Serves the administration pages of the store: it logs a user in, manages items and their
 * uploaded pictures, sales, categories and user accounts, and runs item searches. Every action
 * reads or writes through the single db handler field, and most results are produced by choosing a
 * view name and passing it a model straight from a db call. Login keeps the user returned by
 * db.GetUser in Session["user"], and most other actions check that entry and its type before
 * touching data. Exceptions caught inside the try blocks become the Error view, with the stack
 * trace in ViewBag.ErrorCode.
 */
using System;
using System.Web;
using System.Web.Mvc;
using Term_Project.Models;



namespace Term_Project.Controllers
{
    /// <summary>
    /// Every action here answers any HTTP verb except the second SignUp, which the HttpPost
    /// attribute limits to POST requests.
    /// </summary>
    public class AdminController : Controller
    {
        // GET: Admin
        public ActionResult Index()
        {
            // Renders the Index view with no model; several actions below also render this view
            // after a successful change, setting ViewBag.Message first.
            return View();
        }

        public ActionResult login(user u)
        {
            // The posted user is bound from the form, and UserLogin decides whether it is
            // accepted; only then is the stored user looked up and kept in session for the guards
            // in the other actions.
            if (db.UserLogin(u))
            {
                Session["user"] = db.GetUser(u);
                // Rendering a view here keeps the login URL; it is not a redirect to Index.
                return View("Index");
            }
            // A rejected login renders the login view again, which is also what the guards below
            // return when no session user exists.
            return View("login");
        }

        public ActionResult SearchResult(item i )
        {
            try
            {

                // The bound item is the filter passed to db.GetList, and the matching list becomes
                // the SearchResult view's model.
                return View(db.GetList(i));


            }
            catch (Exception e)
            {

                // Only the stack trace reaches the Error view, through ViewBag.ErrorCode; the
                // exception message is not passed on.
                ViewBag.ErrorCode = e.StackTrace;

                return View("Error");
            }


        }

        public ActionResult AddItem()
        {
            #region try
            try
            {

                #region Role Base Controle 
                //User Session  

                user u = (user)Session["user"];
          
                // The cast above turns a missing session entry into null without throwing, so this
                // null test is what decides; the else branch can read u.type because u is known to
                // be non-null there. A stored user whose type is null gets the Error view instead
                // of the page, and every guarded action below repeats this pattern.
                if (Session["user"] == null)
                {                               
                    //if user is not Logedin
                    return View("login");

                }
                else
                    if (u.type == null)
                {            
                    // if user has Error 
                    return View("Error");
                }

                #endregion

                return View();
            }
            #endregion
            #region catch
            catch (Exception e)
            {
                ViewBag.ErrorCode = e.StackTrace;

                return View("Error");
            }

            #endregion

        }
        /// <summary>
        /// id defaults to 0 when the request carries none.
        /// </summary>
        public ActionResult UpdateItem(int id =0)
               {
            #region try
            try
            {

            #region Role Base Controle 
            //User Session  
            item i = new item();
            // Only Id is set, so GetList receives an item whose other fields keep their defaults;
            // with no id in the request the same call is made with Id 0.
            i.Id = id;
            user u = (user)Session["user"];

            if (Session["user"] == null)
            {
                //if user is not Logedin
                return View("login");

            }
            else

                if (u.type == null)
            {
                // if user has Error 
                return View("Error");
            }


            #endregion
            // The UpdateItem view gets whatever list GetList returns for that id.
            return View(db.GetList(i));

            }
            #endregion
           
            #region catch

            catch (Exception e)
            {

                
                ViewBag.ErrorCode = e.StackTrace;

                return View("Error");
            }

            #endregion
        }

        /// <summary>
        /// Renders its view with no model after the guard; no item is removed here, removal happens
        /// in DeleteUpdate.
        /// </summary>
        public ActionResult deleteItem()
               {
            #region try
            try
            {

                #region Role Base Controle 
                //User Session  

                user u = (user)Session["user"];

                if (Session["user"] == null)
                {
                    //if user is not Logedin
                    return View("login");

                }
                else

                    if (u.type == null)
                {
                    // if user has Error 
                    return View("Error");
                }


                #endregion
                return View();
            }

            #endregion
           
            #region catch
            catch (Exception e)
            {
                ViewBag.ErrorCode = e.StackTrace;

                return View("Error");
            }

            #endregion
        }

        public ActionResult SelectItem()
             {
            #region try
            try
            {

                #region Role Base Controle 
                //User Session  

                user u = (user)Session["user"];

                if (Session["user"] == null)
                {
                    //if user is not Logedin
                    return View("login");

                }
                else

                    if (u.type == null)
                {
                    // if user has Error 
                    return View("Error");
                }


                #endregion
                return View();
            }

            #endregion
           
            #region catch
            catch (Exception e)
            {
                ViewBag.ErrorCode = e.StackTrace;

                return View("Error");
            }

            #endregion
        }
        /// <summary>
        /// The posted form binds into u, while the picture comes from Request.Files rather than
        /// from the model.
        /// </summary>
        public ActionResult ItemAdded(item u)
         {
            #region try
            try
            {
                #region Role Base Controle 

                user ur = (user)Session["user"];

                if (Session["user"] == null)
                {
                    //if user is not Logedin
                    return View("login");

                }
                else

                    if (ur.type == null)
                {
                    // if user has Error 
                    return View("Error");
                }


                
                #endregion
                #region Add Item

                // The new item's id comes from db.GetMaxID before any file is saved, because that
                // id is also used as the file name.
                u.Id = db.GetMaxID();
             for (int i = 0; i < Request.Files.Count; i++)
                {
                    var file = Request.Files[i];
                    // Files whose extension uploadController.IsImageExtension rejects are skipped
                    // and never saved.
                    if (!uploadController.IsImageExtension(System.IO.Path.GetExtension(file.FileName))) continue;
                    var names = file.FileName.Split('.');
                    // The name is the id plus the text after the last dot: id 42 with
                    // "cat.photo.PNG" splits into three parts and gives "42.PNG". With several
                    // accepted files each is saved, but Pic keeps only the last name.
                    u.Pic =  u.Id+"."+names[names.Length - 1];
                  
                        // Server.MapPath maps the app-relative ~/Images folder to a disk path, and
                        // saving under a name that already exists replaces that file.
                        file.SaveAs(Server.MapPath("~/Images/" + u.Pic));
                    
                }
                // The stored path is site-relative, e.g. "/Images/42.PNG"; if no file passed the
                // check, Pic keeps its posted value and only gains the prefix.
                u.Pic = "/Images/" + u.Pic;
                // When AddItem reports failure, the plain View() call renders the view named after
                // this action, ItemAdded, with no model.
                if (db.AddItem(u))
                {
                    ViewBag.Message = "Item Added ";
                    return View("Index");
                }
                else
                    return View();
                #endregion

            }


            #endregion
            #region catch
            catch (Exception e)
            {
                ViewBag.ErrorCode = e.StackTrace;

                return View("Error");
            }

            #endregion
        }
        public ActionResult AddItemess(item u)
         {
            #region try
            try
            {
                #region Role Base Controle 

                user ur = (user)Session["user"];

                if (Session["user"] == null)
                {
                    //if user is not Logedin
                    return View("login");

                }
                else

                    if (ur.type == null)
                {
                    // if user has Error 
                    return View("Error");
                }



                #endregion
                // The bound item is the filter, and the resulting list is shown in the UpdateItem
                // view rather than in a view named after this action.
                return View("UpdateItem", db.GetList(u));

            }
            #endregion
            
            #region catch
            catch (Exception e)
            {
                ViewBag.ErrorCode = e.StackTrace;

                return View("Error");
            }

            #endregion

        }
        public ActionResult DeleteUpdate(item u)
             {
            #region try
            try
            {
                #region Role Base Controle 

                user ur = (user)Session["user"];

                if (Session["user"] == null)
                {
                    //if user is not Logedin
                    return View("login");

                }
                else

                    if (ur.type == null)
                {
                    // if user has Error 
                    return View("Error");
                }



                #endregion
                // The Index view is rendered whether or not the delete succeeded; only success
                // sets a message.
                if (db.DeleteItem(u))
                {
                    ViewBag.Message = "Successfully Deleted";
                }
                
               
                return View("Index");

            }
            #endregion
            
            #region catch
            catch (Exception e)
            {
                ViewBag.ErrorCode = e.StackTrace;

                return View("Error");
            }

            #endregion
        }
        public ActionResult updateAdded(item u)
        {
            #region try
            try
            {

                #region Role Base Controle 

                user ur = (user)Session["user"];

                if (Session["user"] == null)
                {
                    //if user is not Logedin
                    return View("login");

                }
                else

                    if (ur.type == null)
                {
                    // if user has Error 
                    return View("Error");
                }

                #endregion

                // if no image file was added  get old file 
                if (u.Pic == null || !uploadController.IsImageExtension(System.IO.Path.GetExtension(Request.Files[0].FileName)))
                {
                    // Reached when no picture path was posted or the first uploaded file fails the
                    // image test; || short-circuits, so Request.Files[0] is read only when Pic is
                    // non-null. The path already stored for this id is loaded from db.GetPic so
                    // the update keeps it.
                    u.Pic = db.GetPic(u.Id);

                }
                else
                {
                    
                    // Unlike ItemAdded, this loop saves every file without an extension check,
                    // using the same id-plus-extension naming, so a new picture with the same
                    // extension replaces the old file on disk.
                    for (int i = 0; i < Request.Files.Count; i++)
                    {
                        var file = Request.Files[i];
                        var names = file.FileName.Split('.');
                        u.Pic = u.Id +"."+ names[names.Length - 1];
                        
                        file.SaveAs(Server.MapPath("~/Images/" + u.Pic));
                           
                    }
                    u.Pic = "/Images/" + u.Pic;
                }

                    // A category of 0 is treated as not chosen; the stored category is read back
                    // as a string and parsed, and text Int32.Parse cannot read throws, which the
                    // catch turns into the Error view.
                    if(u.category==0)
                {
                    u.category = Int32.Parse(db.GetCat(u.Id));
                }

                #region Update item 
                // On failure the updateAdded view is shown with the list GetList returns for the
                // submitted item.
                if (db.UpdateItem(u))
                {
                    ViewBag.Message = "Item Updated Successfully .";
                    return View("Index");
                }
                else
                    return View(db.GetList(u));
                #endregion
            }


            #endregion
            #region catch
            catch (Exception e)
            {
                ViewBag.ErrorCode = e.StackTrace;

                return View("Error");
            }

            #endregion

        }
        /// <summary>
        /// Defaults apply when a query value is missing: an empty name, a price range of 0 to
        /// int.MaxValue and category 0; how these are matched is left to SearchByNamePriceCategory.
        /// </summary>
        public ActionResult SerchByNCP(string Name="", int Minprice = 0
             , int Maxprice=int.MaxValue , int Catag=0)
             {
            #region try
            try
            {


                
                // Results are drawn with the ItemIndex view, the same view ItemIndex uses for its
                // own list.
                return View("ItemIndex", db.SearchByNamePriceCategory(Name, Minprice, Maxprice, Catag));

            }
            #endregion
           
            #region catch
            catch (Exception e)
            {
                ViewBag.ErrorCode = e.StackTrace;

                return View("Error");
            }
            #endregion
        }
        public ActionResult SalesIndex()
              {
            #region try
            try
            {

                #region Role Base Controle 
                //User Session  

                user u = (user)Session["user"];

                if (Session["user"] == null)
                {
                    //if user is not Logedin
                    return View("login");

                }
                else

                    if (u.type == null)
                {
                    // if user has Error 
                    return View("Error");
                }

                #endregion
                
                // The list from db.GetSaleList is the SalesIndex model; Editsaless renders the
                // same view after an update.
                return View(db.GetSaleList());
            }
            #endregion
         
            #region catch
            catch (Exception e)
            {
                ViewBag.ErrorCode = e.StackTrace;

                return View("Error");
            }
            #endregion
        }

        public ActionResult EditSale(int Id)
          {
            #region try
            try
            {
                #region Role Base Controle 

                user u = (user)Session["user"];

                if (Session["user"] == null)
                {
                    //if user is not Logedin
                    return View("login");

                }
                else

                    if (u.type == null)
                {
                    // if user has Error 
                    return View("Error");
                }

                #endregion
                // The Id is bound from the request, and the sale returned by db.GetSale is the
                // EditSale model.
                return View(db.GetSale(Id));

            }
            #endregion
          
            #region catch
            catch (Exception e)
            {
                ViewBag.ErrorCode = e.StackTrace;

                return View("Error");
            }
            #endregion
        }

        public ActionResult Editsaless (int Id,string deliverySta)
        {
            #region try
            try
            {
                #region New sale 
                // Only Id and deliverySta are set on the new Sale_, so UpdateSale receives just
                // these two posted values; the object is built before the guard but used only
                // after it.
                Sale_ n = new Sale_();
                n.Id = Id;
                n.deliverySta = deliverySta;
                #endregion

                #region Role Base Controle 

                user u = (user)Session["user"];

                if (Session["user"] == null)
                {
                    //if user is not Logedin
                    return View("login");

                }
                else

                    if (u.type == null)
                {
                    // if user has Error 
                    return View("Error");
                }

                #endregion
                // Success and failure both end on the SalesIndex view with a freshly read list,
                // differing only in ViewBag.Message.
                if(db.UpdateSale(n))
                ViewBag.Message = "Successfully Updated";
                else
                    ViewBag.Message = " Update Fail due to Error ";
                return View("SalesIndex",db.GetSaleList());

            }
            #endregion
           
            #region catch
            catch (Exception e)
            {
                ViewBag.ErrorCode = e.StackTrace;

                return View("Error");
            }
            #endregion
        }
        public ActionResult AddCategoryt()
            {
            #region try
            try
            {
                #region Role Base Controle 

                user ur = (user)Session["user"];

                if (Session["user"] == null)
                {
                    //if user is not Logedin
                    return View("login");

                }
                else

                    if (ur.type == null)
                {
                    // if user has Error 
                    return View("Error");
                }

                #endregion


                // The category list from db.GetCatlist is the model; AddCategory re-renders this
                // same view after an insert.
                return View(db.GetCatlist());
            }
            #endregion
            
            #region catch
            catch (Exception e)
            {
                ViewBag.ErrorCode = e.StackTrace;
                return View("Error");
            }
            #endregion

        }
        public ActionResult AddCategory(Category c)
             {
            #region try
            try
            {
                #region Role Base Controle 

                user ur = (user)Session["user"];

                if (Session["user"] == null)
                {
                    //if user is not Logedin
                    return View("login");

                }
                else

                    if (ur.type == null)
                {
                    // if user has Error 
                    return View("Error");
                }



                #endregion

                // The result text is kept under ViewBag.AddCatacc rather than ViewBag.Message.
                if (db.Addcateg(c))
                {
                    ViewBag.AddCatacc = "Successfully Added";
                }
                else
                    ViewBag.AddCatacc = " Update Fail due to Time Out";

                // The list is read again after the insert, so a successful add appears in it.
                return View("AddCategoryt", db.GetCatlist());      

            }
            #endregion
            
            #region catch
            catch (Exception e)
            {
                ViewBag.ErrorCode = e.StackTrace;

                return View("Error");
            }
            #endregion

        }

        public ActionResult UserIndex(
             Category c
            )
        {
            #region try
            try
            {
                #region Role Base Controle 

                user ur = (user)Session["user"];

                if (Session["user"] == null)
                {
                    //if user is not Logedin
                    return View("login");

                }
                else

                    if (ur.type == null)
                {
                    // if user has Error 
                    return View("Error");
                }



                #endregion

                // All users from db.GetAllUsers form the UserIndex model.
                return View(db.GetAllUsers());


            }
            #endregion
           
            #region catch
            catch (Exception e)
            {
                ViewBag.ErrorCode = e.StackTrace;

                return View("Error");
            }
            #endregion
        }

        public ActionResult EditUser(string Id)
            {
            #region try
            try
            {


                #region Role Base Controle 

                user u = (user)Session["user"];

                if (Session["user"] == null)
                {
                    //if user is not Logedin
                    return View("login");

                }
                else

                    if (u.type == null)
                {
                    // if user has Error
                    return View("Error");
                }



                #endregion
                ViewBag.Message = "Edit User";
                // Id is a string handed unchanged to GetAUser, and the returned user is the
                // EditUser model.
                return View(db.GetAUser(Id));


            }

            #endregion
            
            #region catch
            catch (Exception e)
            {
                ViewBag.ErrorCode = e.StackTrace;

                return View("Error");
            }
            #endregion
        }

        public ActionResult Updateuser(user u)
          {
            #region try
            try
            {

                #region Role Base Controle 

                user ur = (user)Session["user"];

                if (Session["user"] == null)
                {
                    //if user is not Logedin
                    return View("login");

                }
                else

                    if (ur.type == null)
                {
                    // if user has Error 
                    return View("Error");
                }



                #endregion

                // The list is read after updateUser runs, so UserIndex shows the state after the
                // change.
                db.updateUser(u);
                return View("UserIndex", db.GetAllUsers());

            }
            #endregion
           
            #region catch
            catch (Exception e)
            {
                ViewBag.ErrorCode = e.StackTrace;

                return View("Error");
            }
            #endregion
        }
        public ActionResult DeleteUser(string Id)
             {
            #region try
            try
            {
                #region Role Base Controle 

                user ur = (user)Session["user"];

                if (Session["user"] == null)
                {
                    //if user is not Logedin
                    return View("login");

                }
                else

                    if (ur.type == null)
                {
                    // if user has Error 
                    return View("Error");
                }



                #endregion
                // As in Updateuser, the list is read after DeleteUsers runs, so the removed user
                // no longer appears if the delete took effect.
                db.DeleteUsers(Id);


                return View("UserIndex", db.GetAllUsers());


            }
            #endregion
           
            #region catch
            catch (Exception e)
            {
                ViewBag.ErrorCode = e.StackTrace;

                return View("Error");
            }
            #endregion
        }
        public ActionResult SignUp()
        {
            #region try
            try
            {

                #region Role Base Controle 

                user u = (user)Session["user"];

                if (Session["user"] == null)
                {
                    //if user is not Logedin
                    return View("login");

                }
                else

                    if (u.type == null)
                {
                    // if user has Error 
                    return View("Error");
                }


                #endregion
                // The GET form renders only for a logged-in user with a type; the POST overload
                // below does the save.
                return View();
            }


            #endregion
            
            #region catch
            catch (Exception e)
            {
                ViewBag.ErrorCode = e.StackTrace;

                return View("Error");
            }
            #endregion
        }
        /// <summary>
        /// HttpPost makes MVC pick this overload for POST requests and the parameterless one for
        /// GET. The guard repeats the session and type checks inline, and with no try/catch here an
        /// exception from db.Save is not turned into the Error view by this action.
        /// </summary>
        [HttpPost]
        public ActionResult SignUp(user u)
        {
            if (Session["user"] == null)
            {
                return View("login");
            }
            if (((user)Session["user"]).type == null)
            {
                return View("Error");
            }
            db.Save(u);
            // After saving, the user list is read again and shown in UserIndex.
            return View("UserIndex", db.GetAllUsers());
        }
        #region ItemIndex
        public ActionResult ItemIndex()
        {
            #region try
            try
            {

                #region Role Base Controle 

                user u = (user)Session["user"];

                if (Session["user"] == null)
                {
                    //if user is not Logedin
                    return View("login");

                }
                else

                    if (u.type == null)
                {
                    // if user has Error 
                    return View("Error");
                }


                #endregion

                // GetList is called with no filter here, unlike the item-filtered calls above.
                return View(db.GetList());


            }
            #endregion
            
            #region catch
            catch (Exception e)
            {
                ViewBag.ErrorCode = e.StackTrace;

                return View("Error");
            }
            #endregion
        }
        #endregion
        #region Db Handler

        /// <summary>
        /// MVC's default controller factory creates a new controller for each request, so each
        /// request gets its own handler, shared by whichever action runs. The field is typed as
        /// userDBhandler, so actions can call only what that type exposes, while this line picks
        /// DbHandler1 as the concrete class.
        /// </summary>
        userDBhandler db = new DbHandler1();
        #endregion

    }
}
