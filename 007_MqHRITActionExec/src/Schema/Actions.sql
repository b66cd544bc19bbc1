-- The actions project's store: request actions are records of [tblDts]; [tblFulfillment] holds
-- one row for each asset that fulfilled a request action.
CREATE TABLE [tblDts] (
    [nID] INTEGER PRIMARY KEY,
    [Name] TEXT,
    [Asset_Request_ID] INTEGER,
    [Request_Progress] INTEGER,
    [Fulfilled] TEXT
);
CREATE TABLE [tblFulfillment] ([nActionID] INTEGER NOT NULL, [nAssetID] INTEGER NOT NULL);
