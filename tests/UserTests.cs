/*
 * Exercises the user question area. SignedIn creates the asker account in SystemDatabase.db only
 * when the Asker query prints nothing, then logs in with a client that keeps cookies. Ask posts a
 * question and takes its id from the PostAnswer link in the index it gets back. The tests use that
 * id to read rows through sqlite3 or to open, answer, comment on and vote for the question. The
 * profile test seeds its own user and checks profile edits, a password change and picture uploads.
 */
using System.IO;
using System.Net.Http;
using Xunit;

namespace Term_Project.Tests
{
    public class UserTests
    {
        /// <summary>
        /// Prints the asker's Id, or nothing when no such row exists. It serves both as an
        /// existence check and as the value to compare with UserId columns.
        /// </summary>
        const string Asker = "SELECT Id FROM User WHERE Name = 'asker';";

        static HttpClient SignedIn()
        {
            // Checking before inserting keeps a single asker row across runs, so Asker prints one
            // id.
            if (Site.Sql("SystemDatabase.db", Asker) == "")
                Site.Sql("SystemDatabase.db", "INSERT INTO User (Name, Email, Password) VALUES ('asker', 'asker@example.org', 'pw');");
            var c = Site.Client();
            c.Post("/User/Login", "Name", "asker", "Password", "pw");
            return c;
        }

        /// <summary>
        /// The pattern takes the id from the link whose text is exactly this title. An empty tag is
        /// posted as an empty TagName.
        /// </summary>
        static string Ask(HttpClient c, string title, string tag)
        {
            string index = c.Post("/User/AddQuestion", "Title", title, "Statement", "Why?", "TagName", tag);
            return Site.Find(index, "PostAnswer/(\\d+)\">" + title + "<");
        }

        [Fact]
        public void AskedQuestionsAreListed()
        {
            Assert.Contains("<h1>Sign in</h1>", Site.Client().Post("/User/AddQuestion", "Title", "Anonymous", "Statement", "Why?"));
            var c = SignedIn();
            string id = Ask(c, "Listed with a tag", "listed");
            // The stored question's UserId must equal the signed-in asker's Id.
            Assert.Equal(Site.Sql("SystemDatabase.db", Asker), Site.Sql("SystemDatabase.db", "SELECT UserId FROM Question WHERE Id = " + id + ";"));
            Ask(c, "Listed without a tag", "");
            string index = c.Get("/User/Index");
            Assert.Contains(">Listed with a tag</a>", index);
            Assert.Contains(">Listed without a tag</a>", index);
        }

        [Fact]
        public void OpeningAQuestionCountsAViewAndShowsItsTag()
        {
            var c = SignedIn();
            string id = Ask(c, "Viewed", "mono");
            // A new question opened twice must show two views.
            c.Get("/User/PostAnswer/" + id);
            string page = c.Get("/User/PostAnswer/" + id);
            Assert.Contains("views: 2.", page);
            Assert.Contains("<span>mono</span>", page);
        }

        [Fact]
        public void AnswerCommentAndVoteShowOnTheQuestion()
        {
            var c = SignedIn();
            string id = Ask(c, "Answered", "");
            c.Post("/User/AddAnswer", "QuestionId", id, "Statement", "An answer");
            Assert.Contains("<p>A comment</p>", c.Post("/User/AddComment", "QuestionId", id, "Statement", "A comment"));
            // The comment must be stored under the signed-in asker's Id.
            Assert.Equal(Site.Sql("SystemDatabase.db", Asker), Site.Sql("SystemDatabase.db", "SELECT UserId FROM Comment WHERE QuestionId = " + id + ";"));
            // AddVote is a GET with the question id. Its page must show one vote and the single
            // answer posted above.
            string page = c.Get("/User/AddVote/" + id);
            Assert.Contains("<p>An answer</p>", page);
            Assert.Contains("Votes: 1, answers: 1,", page);
        }

        [Fact]
        public void SignedInUserEditsTheProfile()
        {
            Site.Sql("SystemDatabase.db", "INSERT INTO User (Name, Email, Password, Address) VALUES ('ann', 'ann@example.org', 'pw', 'Old street');");
            var c = Site.Client();
            Assert.Contains("<h1>Sign in</h1>", c.Post("/User/Login", "Name", "ann", "Password", "wrong"));
            string profile = c.Post("/User/Login", "Name", "ann", "Password", "pw");
            Assert.Contains("Profile of ann", profile);
            // The profile form carries the user's Id, which later names the picture file.
            string id = Site.Find(profile, "name=\"Id\" value=\"(\\d+)\"");
            string saved = c.PostFile("/User/EditProfile", "Image", "me.jpg",
                "Id", id, "Name", "ann", "Password", "pw", "Email", "ann@example.org", "Address", "New street");
            Assert.Contains("Address: New street", saved);
            // A jpg upload is saved as Content/Files/UserPics/<Id>.jpg.
            Assert.True(File.Exists(Path.Combine(Site.Root, "Content", "Files", "UserPics", id + ".jpg")));
            Assert.Contains("value=\"New street\"", c.Get("/User/UserProfile"));
            // Posted without a file part. The new password is then proven by a fresh client that
            // logs in with it.
            c.Post("/User/EditProfile", "Id", id, "Name", "ann", "Password", "new", "Email", "ann@example.net", "Address", "New street");
            Assert.Contains("value=\"ann@example.net\"", c.Get("/User/UserProfile"));
            Assert.Contains("Profile of ann", Site.Client().Post("/User/Login", "Name", "ann", "Password", "new"));
            // An empty file part must leave the saved picture untouched: its length stays 3, the
            // three bytes PostFile sent earlier.
            c.PostFile("/User/EditProfile", "Image", "", "Id", id, "Name", "ann", "Address", "New street");
            Assert.Equal(3, new FileInfo(Path.Combine(Site.Root, "Content", "Files", "UserPics", id + ".jpg")).Length);
        }
    }
}
