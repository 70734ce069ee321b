-- Schema of the Project_DatabaseEntities2 database (App_Data/Project_Database.db), made by start.sh when missing.
CREATE TABLE [table1] (Uid integer PRIMARY KEY AUTOINCREMENT, FName nvarchar);
