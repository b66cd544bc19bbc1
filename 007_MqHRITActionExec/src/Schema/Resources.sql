-- The resource project's store: assets and asset requests are records of [tblDts];
-- [tblRelAsset] relates an asset type (nID) to its assets (nRelID).
CREATE TABLE [tblDts] (
    [nID] INTEGER PRIMARY KEY,
    [Asset_Name] TEXT,
    [Asset_Sub_Status] INTEGER,
    [Submitter] INTEGER,
    [Owner] INTEGER,
    [Num_Requested] INTEGER,
    [Department] TEXT,
    [Location] TEXT
);
CREATE TABLE [tblRelAsset] ([nID] INTEGER NOT NULL, [nRelID] INTEGER NOT NULL, [tShowInSummary] TEXT);
