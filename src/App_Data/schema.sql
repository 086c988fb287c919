CREATE TABLE Customer (Id INTEGER PRIMARY KEY, FirstName, LastName, Phone, Address, City, Country, Profession);
CREATE TABLE User (Id INTEGER PRIMARY KEY, UserName, Password, Role, Phone, Designation);
CREATE TABLE Item (Id INTEGER PRIMARY KEY, Name, Dept INT, Category INT);
CREATE TABLE Category (Id INTEGER PRIMARY KEY, Name, Dept INT);
INSERT INTO Category (Name, Dept) VALUES ('Breads', 1), ('Cakes', 1), ('Pastries', 1), ('Groceries', 2), ('Drinks', 2), ('Household', 2);
