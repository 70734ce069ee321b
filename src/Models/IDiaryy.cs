/*
 * Declares the note operations the controller uses: listing by email, saving, and title search.
 */
using System.Collections.Generic;
using System.Web;

namespace Term_Project.Models
{
    public interface IDiaryy
    {
        List<Diaryy> YourDiary(string email);
        void SaveNewNote(Diaryy diary);
        string SearchFinal(string title);
    }
}
