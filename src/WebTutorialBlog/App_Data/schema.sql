CREATE TABLE tutorial (Id INTEGER PRIMARY KEY AUTOINCREMENT, lang_name nvarchar, Topic_name nvarchar, topic_def nvarchar, topic_code nvarchar, output nvarchar);
CREATE TABLE comment (Id INTEGER PRIMARY KEY AUTOINCREMENT, username nvarchar, coment nvarchar, image nvarchar, date nvarchar);
CREATE TABLE user (Id INTEGER PRIMARY KEY AUTOINCREMENT, fname nvarchar, lname nvarchar, dob datetime NOT NULL, password nvarchar, gender nvarchar, nationality nvarchar, img nvarchar, email nvarchar, username nvarchar);
CREATE TABLE language (Id INTEGER PRIMARY KEY AUTOINCREMENT, lang_name nvarchar, img nvarchar);
INSERT INTO user (dob, username, password) VALUES ('2000-01-01 00:00:00', 'admin', '123');
