-- Stand-in data for the records web service: the store of a sample records project (help-desk
-- calls) whose records are the rows of [tblDts]; Attachments lists the files attached to that field.
CREATE TABLE [tblDts] (
    [nID] INTEGER PRIMARY KEY,
    [Summary] TEXT,
    [Description] TEXT,
    [Status] TEXT,
    [Priority] INTEGER,
    [Attachments] TEXT
);
