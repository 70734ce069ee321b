-- Schema of the SystemDatabaseEntities database (App_Data/SystemDatabase.db), made by start.sh when missing.
CREATE TABLE [Answer] (Id integer PRIMARY KEY AUTOINCREMENT, Statement nvarchar, QuestionId int NOT NULL REFERENCES [Question](Id));
CREATE TABLE [Code] (Id integer PRIMARY KEY AUTOINCREMENT, LanguageName nvarchar, Statement nvarchar, Codes nvarchar);
CREATE TABLE [Comment] (Id integer PRIMARY KEY AUTOINCREMENT, Statement nvarchar, QuestionId int NOT NULL REFERENCES [Question](Id), UserId int NOT NULL REFERENCES [User](Id));
CREATE TABLE [Question] (Id integer PRIMARY KEY AUTOINCREMENT, Title nvarchar, Statement nvarchar, Votes int, Answers int, Views int, UserId int NOT NULL REFERENCES [User](Id), DateTime datetime);
CREATE TABLE [Tag] (Id integer PRIMARY KEY AUTOINCREMENT, Name nvarchar, Description nvarchar, QuestionId int NOT NULL REFERENCES [Question](Id));
CREATE TABLE [User] (Id integer PRIMARY KEY AUTOINCREMENT, Name nvarchar, Email nvarchar, Password nvarchar, Address nvarchar, Image nvarchar, Type nvarchar);
