/*
 * Drives the admin area of the running site over HTTP. Each test signs in through SignedIn, which
 * seeds an admin row into term.db with the sqlite3 shell, then posts forms and checks the HTML
 * that comes back. AddItem creates an item and reads its new id from the returned form, and later
 * steps use that id to update or delete. All tests share one database and the Images folder, and
 * Site.cs turns off test parallelization for the assembly, so the tests run one at a time.
 */
using System.IO;
using System.Net.Http;
using Xunit;

namespace Term_Project.Tests
{
    public class AdminTests
    {
        /// <summary>
        /// INSERT OR IGNORE leaves an existing admin row in place, so repeated runs still sign in.
        /// The Contains check fails the calling test at once if login does not reach the
        /// administration page. The client that is returned keeps the session cookie.
        /// </summary>
        static HttpClient SignedIn()
        {
            Site.Sql("term.db", "INSERT OR IGNORE INTO user (userName, password, type) VALUES ('admin', 'secret', 'admin');");
            var c = Site.Client();
            Assert.Contains("<h1>Shop administration</h1>", c.Post("/Admin/login", "userName", "admin", "password", "secret"));
            return c;
        }

        /// <summary>
        /// Posts the item with its picture as multipart, then posts the name to AddItemess and
        /// takes the digits of the first Id input on that page. Find returns "" when nothing
        /// matches.
        /// </summary>
        static string AddItem(HttpClient c, string name, string price, string picture)
        {
            c.PostFile("/Admin/ItemAdded", "Pic", picture, "Name", name, "Dscription_", "new", "category", "1", "price", price, "Quantity", "3");
            return Site.Find(c.Post("/Admin/AddItemess", "Name", name), "name=\"Id\" value=\"(\\d+)\"");
        }

        /// <summary>
        /// Expects the sign-in page before login and after a wrong password. A signed-in account
        /// with no type must get the error page for both listing and SignUp.
        /// </summary>
        [Fact]
        public void AdminPagesAskForSignInAndAType()
        {
            // type is left out of this insert, so this account has no type set by the test.
            Site.Sql("term.db", "INSERT OR IGNORE INTO user (userName, password) VALUES ('typeless', 'pw');");
            var c = Site.Client();
            Assert.Contains("<h1>Sign in</h1>", c.Get("/Admin/ItemIndex"));
            Assert.Contains("<h1>Sign in</h1>", c.Post("/Admin/login", "userName", "admin", "password", "wrong"));
            Assert.Contains("<h1>Sign in</h1>", c.Get("/Admin/ItemIndex"));
            c.Post("/Admin/login", "userName", "typeless", "password", "pw");
            Assert.Contains("<h1>Error</h1>", c.Get("/Admin/ItemIndex"));
            Assert.Contains("<h1>Error</h1>", c.Post("/Admin/SignUp", "userName", "made", "password", "pw", "type", "clerk"));
        }

        [Fact]
        public void CategoriesAreAdded()
        {
            var c = SignedIn();
            c.Post("/Admin/AddCategory", "Name", "Books");
            // The page after the second add must list both categories, so it shows the whole list
            // and not only the new entry.
            string page = c.Post("/Admin/AddCategory", "Name", "Toys");
            Assert.Contains("Successfully Added", page);
            Assert.Contains(": Books</li>", page);
            Assert.Contains(": Toys</li>", page);
        }

        [Fact]
        public void ItemsAreAddedWithTheirPictures()
        {
            // Both tables are emptied so that the new items can be expected to get ids 1, 2 and 3.
            // Sale_ rows carry an itemId and are cleared too.
            Site.Sql("term.db", "DELETE FROM Sale_; DELETE FROM item;");
            var c = SignedIn();
            Assert.Equal("1", AddItem(c, "Novel", "10", "novel.png"));
            Assert.Equal("2", AddItem(c, "Ball", "20", "ball.gif"));
            string index = c.Get("/Admin/ItemIndex");
            Assert.Contains("<td>Novel</td>", index);
            // The saved picture is named after the item id with the upload's extension: Ball gets
            // id 2 and ball.gif becomes /Images/2.gif.
            Assert.Contains("src=\"/Images/2.gif\"", index);
            Assert.True(File.Exists(Path.Combine(Site.Root, "Images", "1.png")));
            Assert.True(File.Exists(Path.Combine(Site.Root, "Images", "2.gif")));
            // A .txt upload still creates item 3, but no picture file is kept for it.
            Assert.Equal("3", AddItem(c, "Notes", "5", "notes.txt"));
            Assert.False(File.Exists(Path.Combine(Site.Root, "Images", "3.txt")));
        }

        [Fact]
        public void SearchesFindTheRightItem()
        {
            var c = SignedIn();
            AddItem(c, "Lamp", "41", "lamp.png");
            AddItem(c, "Desk", "97", "desk.png");
            // Empty price and category fields, so only the name should narrow the result.
            string byName = c.Post("/Admin/SerchByNCP", "Name", "Lamp", "Minprice", "", "Maxprice", "", "Catag", "");
            Assert.Contains("<td>Lamp</td>", byName);
            Assert.DoesNotContain("<td>Desk</td>", byName);
            // The range 96 to 98 holds Desk's 97 but not Lamp's 41.
            string byPrice = c.Post("/Admin/SerchByNCP", "Name", "", "Minprice", "96", "Maxprice", "98", "Catag", "");
            Assert.Contains("<td>Desk</td>", byPrice);
            Assert.DoesNotContain("<td>Lamp</td>", byPrice);
            Assert.Contains("<td>Lamp</td>", c.Post("/Admin/SearchResult", "Id", "", "Name", "Lamp", "category", "1"));
        }

        [Fact]
        public void ItemPriceIsUpdated()
        {
            var c = SignedIn();
            string id = AddItem(c, "Clock", "15", "clock.png");
            string page = c.Post("/Admin/updateAdded", "Id", id, "Name", "Clock", "Dscription_", "new", "category", "1", "price", "16", "Quantity", "3");
            Assert.Contains("Item Updated Successfully", page);
            Assert.Contains("<td>Clock</td><td>new</td><td>1</td><td>16</td>", c.Get("/Admin/ItemIndex"));
            // A .txt picture still lets the price change to 17, while the stored picture stays
            // id.png.
            c.PostFile("/Admin/updateAdded", "Pic", "clock.txt", "Id", id, "Name", "Clock", "Dscription_", "new", "category", "1", "price", "17", "Quantity", "3");
            Assert.Contains("<td>17</td><td>3</td><td><img src=\"/Images/" + id + ".png\"", c.Get("/Admin/ItemIndex"));
        }

        [Fact]
        public void ItemIsDeleted()
        {
            var c = SignedIn();
            string id = AddItem(c, "Vase", "30", "vase.png");
            Assert.Contains("Successfully Deleted", c.Post("/Admin/DeleteUpdate", "Id", id));
            Assert.DoesNotContain("<td>Vase</td>", c.Get("/Admin/ItemIndex"));
        }

        [Fact]
        public void SaleDeliveryStatusChanges()
        {
            // INSERT OR REPLACE puts sale 77 back to 'Not Del' on every run, so the status change
            // below always starts from the same state.
            Site.Sql("term.db", "INSERT OR REPLACE INTO Sale_ (Id, itemId, userId, quntity, deliverySta, Date) VALUES (77, 1, 'admin', 2, 'Not Del', '2026-12-01');");
            var c = SignedIn();
            Assert.Contains("<td>Not Del</td>", c.Get("/Admin/SalesIndex"));
            Assert.Contains("value=\"Not Del\"", c.Get("/Admin/EditSale/77"));
            // Editsaless answers with the sales list, where sale 77 must now show Delivered.
            string page = c.Post("/Admin/Editsaless", "Id", "77", "deliverySta", "Delivered");
            Assert.Contains("Successfully Updated", page);
            Assert.Contains("<td>Delivered</td>", page);
        }

        [Fact]
        public void UserIsSignedUpEditedAndDeleted()
        {
            var c = SignedIn();
            string page = c.Post("/Admin/SignUp", "userName", "bob", "password", "pw", "type", "clerk", "fullName", "Bob", "mobileNo", "1", "email", "bob@example.org");
            Assert.Contains("<td>bob</td><td>Bob</td>", page);
            Assert.Contains("value=\"clerk\"", c.Get("/Admin/EditUser/bob"));
            page = c.Post("/Admin/Updateuser", "userName", "bob", "password", "pw", "type", "clerk", "fullName", "Robert", "mobileNo", "2", "email", "bob@example.org");
            Assert.Contains("<td>bob</td><td>Robert</td>", page);
            // DeleteUser is a GET, and the list it returns must no longer contain bob.
            Assert.DoesNotContain("<td>bob</td>", c.Get("/Admin/DeleteUser/bob"));
        }
    }
}
