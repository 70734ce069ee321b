-- Schema of the DiaryEntities7 database (App_Data/Diary.db), made by start.sh when missing.
CREATE TABLE [Diaryy] (Id integer PRIMARY KEY AUTOINCREMENT, Title nvarchar, Text nvarchar, Email nvarchar);
