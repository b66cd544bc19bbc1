-- The demo help-desk project's store: its ten calls are the records of [tblDts].
CREATE TABLE [tblDts] ([nID] INTEGER PRIMARY KEY, [Summary] TEXT, [Status] TEXT, [Category] TEXT, [Priority] TEXT);
INSERT INTO [tblDts] VALUES
    (1, 'Printer jam', 'Open', 'Hardware', 'High'),
    (2, 'Mail bounces', 'Open', 'Email', 'Normal'),
    (3, 'VPN down', 'Open', 'Network', 'Urgent'),
    (4, 'Password reset', 'Closed', 'Access', 'Normal'),
    (5, 'New laptop', 'Pending', 'Hardware', 'Normal'),
    (6, 'Spreadsheet crashes', 'Closed', 'Software', 'High'),
    (7, 'Slow wireless', 'Open', 'Network', 'Normal'),
    (8, 'Licence renewal', 'Closed', 'Software', 'Normal'),
    (9, 'Monitor flickers', 'Open', 'Hardware', 'Urgent'),
    (10, 'Shared drive access', 'Pending', 'Access', 'High');
