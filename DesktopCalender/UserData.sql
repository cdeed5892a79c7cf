-- Template database UserData.db, made by the build with sqlite3.
-- Finished and Show are declared bit, so they read back as Boolean ("True"/"False").
-- ShowDate and ExcDate are 'yyyy-MM-dd'; AlarmTime is DateTime.ToShortTimeString() text or empty.
CREATE TABLE Schedule (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Title VARCHAR(50) NOT NULL,
    Content TEXT,
    Type VARCHAR(10),
    ShowDate VARCHAR(10),
    AlarmTime VARCHAR(10),
    Finished BIT NOT NULL DEFAULT 0,
    Show BIT NOT NULL DEFAULT 1,
    CreateDate DATETIME
);
CREATE TABLE Favorite (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Title VARCHAR(50) NOT NULL,
    Content TEXT,
    ExcDate VARCHAR(10),
    CreateDate DATETIME
);
