-- Schema of the ObdeRia database (SQLite). CDatabaseManager runs this file when the database
-- file is missing. Integer columns are declared int so they come back as Int32.

CREATE TABLE Enterprise (
	EntID int PRIMARY KEY,
	Name varchar(50) NOT NULL,
	Description varchar(255));

-- Panels are the accounts of the editor; EntID 0 means not assigned to an enterprise. Names
-- compare ignoring trailing spaces, as the views look panels up with a blank after the name.
CREATE TABLE Panel (
	GUID varchar(40) PRIMARY KEY,
	Name varchar(50) NOT NULL COLLATE RTRIM,
	Description varchar(255),
	Type varchar(50),
	PanelType int NOT NULL DEFAULT 0,
	Category varchar(1) NOT NULL DEFAULT 'U',
	EntID int NOT NULL DEFAULT 0,
	NoOfAreas int NOT NULL DEFAULT 0,
	KeyValue varchar(40),
	CreateDate datetime,
	LastModified datetime,
	LastCommunication datetime,
	PifDataFile varchar(255));

CREATE TABLE PanelType (
	PanelType int PRIMARY KEY,
	Name varchar(50));

CREATE TABLE Template (
	KeyValue varchar(40) PRIMARY KEY,
	Name varchar(50));

CREATE TABLE AutoCall (
	GUID varchar(40) PRIMARY KEY REFERENCES Panel(GUID) ON DELETE CASCADE,
	EntID int NOT NULL DEFAULT 0);

-- The one counter row: the last id issued for each kind of record.
CREATE TABLE Lottery (
	EntID int NOT NULL DEFAULT 0,
	HolidayID int NOT NULL DEFAULT 0,
	ScheduleID int NOT NULL DEFAULT 0,
	UserID int NOT NULL DEFAULT 0,
	UserGroupID int NOT NULL DEFAULT 0,
	UserGrpPnlAcctsID int NOT NULL DEFAULT 0);
INSERT INTO Lottery (EntID, HolidayID, ScheduleID, UserID, UserGroupID, UserGrpPnlAcctsID) VALUES (0, 0, 0, 0, 0, 0);

CREATE TABLE Holiday (
	HolidayId int PRIMARY KEY,
	EntId int NOT NULL REFERENCES Enterprise(EntID) ON DELETE CASCADE,
	Name varchar(50) NOT NULL,
	Description varchar(255),
	Date datetime,
	YearlyRecursion bit NOT NULL DEFAULT 0);

CREATE TABLE Schedule (
	SkdId int PRIMARY KEY,
	EntId int NOT NULL REFERENCES Enterprise(EntID) ON DELETE CASCADE,
	Name varchar(50) NOT NULL,
	Description varchar(255),
	SingleSlot bit NOT NULL DEFAULT 0,
	DayOfWeek int NOT NULL DEFAULT 0,
	MondayStartTime datetime, MondayEndTime datetime,
	TuesdayStartTime datetime, TuesdayEndTime datetime,
	WednesdayStartTime datetime, WednesdayEndTime datetime,
	ThursdayStartTime datetime, ThursdayEndTime datetime,
	FridayStartTime datetime, FridayEndTime datetime,
	SaturdayStartTime datetime, SaturdayEndTime datetime,
	SundayStartTime datetime, SundayEndTime datetime);

CREATE TABLE Holiday_Skd_Relation (
	HolidayId int NOT NULL REFERENCES Holiday(HolidayId) ON DELETE CASCADE,
	SkdId int NOT NULL REFERENCES Schedule(SkdId) ON DELETE CASCADE,
	PRIMARY KEY (HolidayId, SkdId));

CREATE TABLE Users (
	UserId int PRIMARY KEY,
	EntId int NOT NULL REFERENCES Enterprise(EntID) ON DELETE CASCADE,
	Name varchar(50) NOT NULL,
	Description varchar(255),
	PassCode varchar(50),
	AccessCardData varchar(255),
	CheckSum varchar(255));

CREATE TABLE UserGroup (
	UserGrpId int PRIMARY KEY,
	EntId int NOT NULL REFERENCES Enterprise(EntID) ON DELETE CASCADE,
	Name varchar(50) NOT NULL,
	Description varchar(255),
	Authority int NOT NULL DEFAULT 1);

CREATE TABLE Users_UserGrp_Relation (
	UserId int NOT NULL REFERENCES Users(UserId) ON DELETE CASCADE,
	UserGrpId int NOT NULL REFERENCES UserGroup(UserGrpId) ON DELETE CASCADE,
	PRIMARY KEY (UserId, UserGrpId));

-- Committed access rights of user groups, and the Temp_ copies the user-group view edits until Apply.
CREATE TABLE UserGrp_Skd_Relation (
	UserGrpId int NOT NULL REFERENCES UserGroup(UserGrpId) ON DELETE CASCADE,
	SkdId int NOT NULL REFERENCES Schedule(SkdId) ON DELETE CASCADE,
	PRIMARY KEY (UserGrpId, SkdId));

CREATE TABLE UserGrp_PnlActs (
	UsergrpPnlAcctsId int PRIMARY KEY,
	UserGrpId int NOT NULL REFERENCES UserGroup(UserGrpId) ON DELETE CASCADE,
	PanelID varchar(40) NOT NULL REFERENCES Panel(GUID) ON DELETE CASCADE,
	AreaNumber varchar(10) NOT NULL,
	Enable bit NOT NULL DEFAULT 1);

CREATE TABLE UserGrp_PnlActs_Skd (
	UsergrpPnlAcctsId int NOT NULL REFERENCES UserGrp_PnlActs(UsergrpPnlAcctsId) ON DELETE CASCADE,
	SkdId int NOT NULL REFERENCES Schedule(SkdId) ON DELETE CASCADE,
	PRIMARY KEY (UsergrpPnlAcctsId, SkdId));

CREATE TABLE Temp_UserGrp_Skd (
	UserGrpId int NOT NULL,
	SkdId int NOT NULL REFERENCES Schedule(SkdId) ON DELETE CASCADE,
	PRIMARY KEY (UserGrpId, SkdId));

CREATE TABLE Temp_UserGrp_PnlActs (
	UsergrpPnlAcctsId int PRIMARY KEY,
	UserGrpId int NOT NULL,
	PanelID varchar(40) NOT NULL REFERENCES Panel(GUID) ON DELETE CASCADE,
	AreaNumber varchar(10) NOT NULL,
	Enable bit NOT NULL DEFAULT 1);

CREATE TABLE Temp_UserGrp_PnlActs_Skd (
	UsergrpPnlAcctsId int NOT NULL REFERENCES Temp_UserGrp_PnlActs(UsergrpPnlAcctsId) ON DELETE CASCADE,
	SkdId int NOT NULL REFERENCES Schedule(SkdId) ON DELETE CASCADE,
	PRIMARY KEY (UsergrpPnlAcctsId, SkdId));

-- Temp rows of a deleted group go with it.
CREATE TRIGGER UserGroup_Delete AFTER DELETE ON UserGroup
BEGIN
	DELETE FROM Temp_UserGrp_Skd WHERE UserGrpId = OLD.UserGrpId;
	DELETE FROM Temp_UserGrp_PnlActs WHERE UserGrpId = OLD.UserGrpId;
END;

-- The activity log (BRATEZA.ConfigurationSettings.CActivityTypeSettings).
CREATE TABLE Activity (
	ActivityId INTEGER PRIMARY KEY AUTOINCREMENT,
	ActivityType int NOT NULL,
	Operator varchar(50),
	Description varchar(255),
	PanelGUID varchar(40),
	ActivityDate datetime);

INSERT INTO PanelType (PanelType, Name) VALUES
(1, '9412'),
(2, '9112'),
(3, '7412'),
(4, '7212'),
(5, '5800'),
(6, '5900'),
(7, '7024'),
(8, '6412'),
(9, '8112G2'),
(10, '9400'),
(11, '8112E1'),
(12, '8112E'),
(13, '8112F'),
(14, '8112G'),
(15, '8112G1'),
(16, '8112A'),
(17, '9112B1'),
(18, '7212B1'),
(19, '7400'),
(20, '7512'),
(21, '2212'),
(22, '2112'),
(23, '2012'),
(24, '7240'),
(25, '7240_chubb'),
(26, '4412'),
(27, '3412'),
(28, '7220'),
(29, '7210'),
(30, '7240_spa'),
(31, '7240_hun'),
(32, '7240_uk'),
(33, '7240_spa_2'),
(34, '7220_spa_2'),
(35, '7240_swe'),
(36, '7240_nor'),
(37, '9512G'),
(38, '7512G'),
(39, '7312G'),
(40, '7240_aus'),
(41, '7240_exp'),
(42, '7240_csc'),
(43, '7240_exp_v2'),
(44, '7240_swe_v2'),
(45, '7240_uk_v2'),
(46, '7220_exp_v2'),
(47, '7220_uk_v2'),
(48, 'MagicPanel'),
(49, '9412GV2'),
(50, '7412GV2'),
(51, '7212GV2'),
(52, '7220_swe_v2'),
(53, 'FPD_7024'),
(54, '7220_FRA_v2'),
(55, '7240_FRA_v2'),
(56, 'EZ200');

-- A panel's key in archives and lists is its GUID unless one is given.
CREATE TRIGGER Panel_KeyValue AFTER INSERT ON Panel WHEN NEW.KeyValue IS NULL
BEGIN
	UPDATE Panel SET KeyValue = NEW.GUID WHERE GUID = NEW.GUID;
END;
