/*
 * Checks the diary and registration endpoints over HTTP. Notes saved through SaveNewNote are found
 * again by title with SearchFinal, which answers with the note text or a fixed not-found message.
 * CheckUserName answers whether an FName value already exists in table1.
 */
using Xunit;

namespace Term_Project.Tests
{
    public class DiaryTests
    {
        [Fact]
        public void NotesAreFoundByTitle()
        {
            var c = Site.Client();
            Assert.Contains("action=\"/Diary/SaveNewNote\"", c.Get("/Diary/NewNote"));
            c.Post("/Diary/SaveNewNote", "Title", "Monday", "Text", "Rain");
            c.Post("/Diary/SaveNewNote", "Title", "Tuesday", "Text", "Sun");
            // SearchFinal's answer is a JSON string, so the expected text includes the quotes.
            Assert.Equal("\"Rain\"", c.Get("/Diary/SearchFinal?title=Monday"));
            Assert.Equal("\"Sun\"", c.Get("/Diary/SearchFinal?title=Tuesday"));
            Assert.Equal("\"No text found.\"", c.Get("/Diary/SearchFinal?title=Unknown"));
        }

        [Fact]
        public void CheckUserNameAnswersWhetherTheFirstNameIsTaken()
        {
            Site.Sql("Project_Database.db", "INSERT INTO table1 (FName) VALUES ('Taken');");
            var c = Site.Client();
            Assert.Equal("true", c.Get("/registration/CheckUserName?FName=Taken"));
            Assert.Equal("false", c.Get("/registration/CheckUserName?FName=Free"));
        }
    }
}
