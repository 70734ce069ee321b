-- Schema of the termEntities database (App_Data/term.db), made by start.sh when missing.
CREATE TABLE [Category] (Id integer PRIMARY KEY AUTOINCREMENT, Name nvarchar);
CREATE TABLE [item] (Id int PRIMARY KEY NOT NULL, Name nvarchar, Dscription_ nvarchar, category int REFERENCES [Category](Id), Pic nvarchar, price int NOT NULL, Quantity int NOT NULL);
CREATE TABLE [Sale_] (Id integer PRIMARY KEY AUTOINCREMENT, itemId int NOT NULL REFERENCES [item](Id), userId nvarchar REFERENCES [user](userName), quntity int NOT NULL, deliverySta nvarchar, Date datetime NOT NULL);
CREATE TABLE [user] (userName nvarchar PRIMARY KEY NOT NULL, password nvarchar, type nvarchar, fullName nvarchar, mobileNo nvarchar, email nvarchar);
