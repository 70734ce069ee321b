using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Term_Project.Models
{
    public class DiaryInterfaceImplementer : IDiaryy
    {
        DiaryEntities7 db = new DiaryEntities7();
      //To Find all the titles under the one username and the implement in your dairy
        public List<Diaryy> YourDiary(string email) 
        {
            try
            {
                var us = from y in db.Diaryies
                         where y.Email.Equals(email)
                         select y;
                return us.ToList();
            }
            catch (Exception)
            {
                // A failed query gives null rather than an empty list; an email with no notes
                // gives an empty list.
                return null;
            }
        }
// for saving new data into the database
        public void SaveNewNote(Diaryy diary) 
        {
            db.Diaryies.Add(diary);
            db.SaveChanges();
        }

        // for searching the first match for the title

        public string SearchFinal(string title)
        {
            try
            {
                 // First throws when no title matches, so the catch returns the placeholder text
                 // instead.
                 var us = db.Diaryies.First(x => x.Title.Equals(title));
                return us.Text;
            }
            catch (Exception)
            {
               Diaryy d=new Diaryy();
               d.Title="No title found.";
               d.Text = "No text found.";
               return d.Text;
            }
        }
    }
}
