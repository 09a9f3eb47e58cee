-- The tables DlgConfigUpload reads and writes (config upload to the measurement server).
-- The column types follow the casts in DlgConfigUpload.UploadOne: user_machines.id is INT, the
-- other user_* ids BIGINT UNSIGNED, the catalogue ids BIGINT, GageLength DOUBLE (metres).
CREATE DATABASE IF NOT EXISTS dashmngr;
USE dashmngr;

CREATE TABLE IF NOT EXISTS users (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Username VARCHAR(64) NOT NULL
);

CREATE TABLE IF NOT EXISTS user_machines (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  MachineID BIGINT,
  UUID VARCHAR(64),
  UserID INT,
  Nickname VARCHAR(64)
);

CREATE TABLE IF NOT EXISTS user_holders (
  id BIGINT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
  HolderID BIGINT,
  UUID VARCHAR(64),
  UserID INT,
  Nickname VARCHAR(64)
);

CREATE TABLE IF NOT EXISTS user_tools (
  id BIGINT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ToolID BIGINT,
  UUID VARCHAR(64),
  UserID INT,
  Nickname VARCHAR(64)
);

CREATE TABLE IF NOT EXISTS user_materials (
  id BIGINT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
  MaterialID BIGINT,
  UUID VARCHAR(64),
  UserID INT,
  Nickname VARCHAR(64)
);

CREATE TABLE IF NOT EXISTS holders (
  id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  GageLength DOUBLE
);

CREATE TABLE IF NOT EXISTS configs (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  GroupID INT,
  UserID INT,
  UserMachineID INT,
  UserToolID INT,
  UserHolderID INT,
  UserMaterialID INT,
  MachineID INT,
  ToolID INT,
  HolderID INT,
  MaterialID INT,
  GageLength DOUBLE,
  Processed INT,
  MeasurementType VARCHAR(32),
  MachineUUID VARCHAR(64),
  HolderUUID VARCHAR(64),
  ToolUUID VARCHAR(64),
  MaterialUUID VARCHAR(64),
  AssemblyUUID VARCHAR(64),
  MachineNickname VARCHAR(64),
  HolderNickname VARCHAR(64),
  ToolNickname VARCHAR(64),
  MaterialNickname VARCHAR(64),
  AssemblyNickname VARCHAR(64),
  DateTimeEntered DATETIME
);
