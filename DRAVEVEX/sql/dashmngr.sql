-- The dashboard table DashboardClass reads and writes (database dashmngr), one row per
-- DashboardNumber. Column types follow the reads: the spindle range, machine speeds, flutes and
-- holder speed are INT, the user/fine/rough speeds DOUBLE (read as double, then truncated),
-- LobeData and BLimData Base64 text in a BLOB (read through GetBytes/GetChars).
CREATE DATABASE IF NOT EXISTS dashmngr;
USE dashmngr;

CREATE TABLE IF NOT EXISTS dashboards (
  DashboardNumber INT NOT NULL PRIMARY KEY,
  RangeSpindleMin INT, RangeSpindleMax INT,
  RangeChiploadMin DOUBLE, RangeChiploadMax DOUBLE,
  RangeDepthMin DOUBLE, RangeDepthMax DOUBLE,
  RangeWidthMin DOUBLE, RangeWidthMax DOUBLE,
  SpeedResolution DOUBLE,
  UserSpeed DOUBLE, UserDepth DOUBLE, UserWidth DOUBLE, UserChipload DOUBLE,
  FineSpeed DOUBLE, FineDepth DOUBLE, FineWidth DOUBLE, FineChipload DOUBLE,
  RoughSpeed DOUBLE, RoughDepth DOUBLE, RoughWidth DOUBLE, RoughChipload DOUBLE,
  ResonanceBands MEDIUMTEXT,
  LobeData LONGBLOB,
  BLimData LONGBLOB,
  UncertainDOC DOUBLE, UncertainSS DOUBLE, BLimPoints DOUBLE, BLimWeighting DOUBLE,
  MachManufacturer VARCHAR(64), MachModel VARCHAR(64), MachVintage VARCHAR(64), MachSerialNo VARCHAR(64),
  MachMinSpeed INT, MachMaxSpeed INT,
  MachMaxPower DOUBLE, MachMaxTorque DOUBLE, MachMaxFeedrate DOUBLE, MachMaxMoment DOUBLE,
  MachInterface VARCHAR(64), MachFrontBearing DOUBLE, MachRate DOUBLE,
  MachTorqueSpeeds TEXT, MachTorqueValues TEXT,
  ToolName VARCHAR(128), ToolManufacturer VARCHAR(64), ToolSerialNo VARCHAR(64), ToolInsertNumber VARCHAR(64),
  ToolInsertGrade VARCHAR(64), ToolNumber VARCHAR(64), ToolType VARCHAR(64), ToolMaterial VARCHAR(64),
  ToolFlutes INT, ToolDiameter DOUBLE, ToolCutLength DOUBLE, ToolStickout DOUBLE, ToolNoseRadius DOUBLE,
  HolderManufacturer VARCHAR(64), HolderName VARCHAR(128), HolderType VARCHAR(64), HolderInterface VARCHAR(64),
  HolderSerialNo VARCHAR(64), HolderMaxSpeed INT,
  MaterialName VARCHAR(128), MaterialStiffness DOUBLE, MaterialPDWavelength DOUBLE, MaterialSurfaceVelocity DOUBLE
);

-- The configuration upload (DlgMTGP through SqlCmds): users, their machines, holders, tools and
-- materials (UserID 0: the global database), and configurations of the four. users, holders and
-- configs are shared with IxmeLia/sql/configs.sql: the columns added here join theirs.
CREATE TABLE IF NOT EXISTS users (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Username VARCHAR(64) NOT NULL
);

CREATE TABLE IF NOT EXISTS machines (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserID INT, Manufacturer VARCHAR(64), Model VARCHAR(128), MinSpeed INT, MaxSpeed INT,
  Power DOUBLE, TorqueMax DOUBLE, Interface VARCHAR(64), ArtifactName VARCHAR(255), Artifact LONGBLOB
);

CREATE TABLE IF NOT EXISTS holders (id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY);
ALTER TABLE holders ADD COLUMN IF NOT EXISTS UserID INT, ADD COLUMN IF NOT EXISTS Manufacturer VARCHAR(64),
  ADD COLUMN IF NOT EXISTS Name VARCHAR(128), ADD COLUMN IF NOT EXISTS ToolStyle VARCHAR(64),
  ADD COLUMN IF NOT EXISTS CCMS VARCHAR(64), ADD COLUMN IF NOT EXISTS MaxRPM INT, ADD COLUMN IF NOT EXISTS GageLength DOUBLE;

CREATE TABLE IF NOT EXISTS tools (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserID INT, Manufacturer VARCHAR(64), Name VARCHAR(128), ToolType VARCHAR(64), Flutes INT,
  CutDiameter DOUBLE, CutLength DOUBLE, HelixAngle DOUBLE
);

CREATE TABLE IF NOT EXISTS materials (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserID INT, Name VARCHAR(128), MaterialGroup VARCHAR(64), Ks DOUBLE, SurfaceSpeed DOUBLE
);

CREATE TABLE IF NOT EXISTS configs (id INT NOT NULL AUTO_INCREMENT PRIMARY KEY);
ALTER TABLE configs ADD COLUMN IF NOT EXISTS UserID INT, ADD COLUMN IF NOT EXISTS MachineID INT,
  ADD COLUMN IF NOT EXISTS HolderID INT, ADD COLUMN IF NOT EXISTS ToolID INT, ADD COLUMN IF NOT EXISTS MaterialID INT,
  ADD COLUMN IF NOT EXISTS Stickout DOUBLE, ADD COLUMN IF NOT EXISTS DateTimeEntered DATETIME;

-- The code logs in as root with the placeholder password it names; root from this machine (by
-- address or, once the address is resolved, as localhost) takes that password as well as none.
CREATE USER IF NOT EXISTS 'root'@'localhost';
CREATE USER IF NOT EXISTS 'root'@'127.0.0.1';
ALTER USER 'root'@'localhost' IDENTIFIED VIA mysql_native_password USING PASSWORD('<password>')
  OR mysql_native_password USING PASSWORD('');
ALTER USER 'root'@'127.0.0.1' IDENTIFIED VIA mysql_native_password USING PASSWORD('<password>')
  OR mysql_native_password USING PASSWORD('');
GRANT ALL ON *.* TO 'root'@'localhost', 'root'@'127.0.0.1' WITH GRANT OPTION;
