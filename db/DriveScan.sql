-- DriveScan parameter database (SQLite): the tables and columns the program's SQL and DataTable code name.
CREATE TABLE ResourceGroup (Seq INTEGER PRIMARY KEY, GroupNo INTEGER, GroupName TEXT, GroupName_cn TEXT, rmk TEXT, ver INTEGER);
CREATE TABLE ResourceMaster (Seq INTEGER PRIMARY KEY, ParNo INTEGER, ParName TEXT, ParName_cn TEXT, GroupNo INTEGER,
  Load DOUBLE, istable BOOLEAN, table_no INTEGER, scale INTEGER, type INTEGER, Unit INTEGER, Mode INTEGER,
  Min_v TEXT, Max_v TEXT, Default_v DOUBLE, Online BOOLEAN, ReadOnly BOOLEAN, AccessLvl INTEGER, UpdateTime DATETIME,
  BaseParNo INTEGER);
CREATE TABLE TableMst (seq INTEGER PRIMARY KEY, table_no INTEGER, name TEXT, name_cn TEXT, use_yn TEXT, rmk TEXT);
CREATE TABLE TableDetail (seq INTEGER PRIMARY KEY, table_no INTEGER, item_no INTEGER, extends TEXT, name TEXT,
  name_cn TEXT, rmk TEXT);
CREATE TABLE ApplicationGroup (Seq INTEGER PRIMARY KEY, AppType INTEGER, FolderNo INTEGER, FolderName TEXT, Description TEXT);
CREATE TABLE ApplicationMaster (Seq_AM INTEGER PRIMARY KEY, AppType INTEGER, FolderNo INTEGER, No INTEGER,
  GroupNo INTEGER, ParNo INTEGER);
CREATE TABLE switch_para (switch_index INTEGER);
