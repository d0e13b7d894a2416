-- ess_pue_basic: the database schema of the program (MariaDB 10.11), shipped with it.
-- It holds every table and column that the program's SQL names, the account that
-- DataReader_SQL.ConnectToDatabase logs in with, one application user (admin / admin) and the
-- procedure SP_SommeringServerUsages. db/start.sh loads it; loading it again keeps all data.
-- The server runs with lower_case_table_names=1, because the code writes the table names in
-- mixed case (tblDatacenters and tbldatacenters, tblClients and tblclients ...).

CREATE DATABASE IF NOT EXISTS ess_pue_basic DEFAULT CHARACTER SET utf8mb4;
USE ess_pue_basic;

-- The account of DataReader_SQL.ConnectToDatabase. It is made for 'localhost' too, because
-- mariadb-install-db makes anonymous accounts that would shadow '%' for local connections;
-- those anonymous accounts are removed as well (as mariadb-secure-installation does).
CREATE USER IF NOT EXISTS 'seltetix'@'localhost' IDENTIFIED BY '<db-password>';
CREATE USER IF NOT EXISTS 'seltetix'@'%' IDENTIFIED BY '<db-password>';
GRANT ALL PRIVILEGES ON ess_pue_basic.* TO 'seltetix'@'localhost';
GRANT ALL PRIVILEGES ON ess_pue_basic.* TO 'seltetix'@'%';
DELETE FROM mysql.global_priv WHERE User = '';
FLUSH PRIVILEGES;

-- Users of the program; password holds PUESingleton.BuildPassword of the password
-- (lowercase hex MD5 of its UTF-8 bytes).
CREATE TABLE IF NOT EXISTS tblusers (
  id INT AUTO_INCREMENT PRIMARY KEY,
  username VARCHAR(50) NOT NULL,
  password VARCHAR(64) NOT NULL
);

-- CarbonPerKwh is in gram CO2 per kWh and EuroPerKWH in eurocent per kWh: the form takes whole
-- numbers only and offers 400 and 20 for a new datacenter.
CREATE TABLE IF NOT EXISTS tbldatacenters (
  id INT AUTO_INCREMENT PRIMARY KEY,
  datacenter VARCHAR(255) NOT NULL,
  registrationcount INT,
  registrationused INT,
  registration_date DATETIME,
  minimumsavesetting INT,
  maximumsavesetting INT,
  carbonperkwh DOUBLE,
  europerkwh DOUBLE,
  companylogo LONGBLOB
);

CREATE TABLE IF NOT EXISTS tblclients (
  id INT AUTO_INCREMENT PRIMARY KEY,
  datacenterid INT,
  clientname VARCHAR(255) NOT NULL,
  firstname VARCHAR(255),
  middlename VARCHAR(255),
  lastname VARCHAR(255),
  email VARCHAR(255),
  phonenumber VARCHAR(50)
);

-- idlewatt and chassisusage are in watt. memorytype and memoryamount are read by FrmServers
-- but never written by FrmServerTypes. DataReader_SQL.LoadServerTypes casts description to
-- chassisusage without a null check (FrmServers runs it on load), so they are never null.
CREATE TABLE IF NOT EXISTS tblservertypes (
  id INT AUTO_INCREMENT PRIMARY KEY,
  description VARCHAR(255) NOT NULL DEFAULT '',
  manufacturer VARCHAR(255) NOT NULL DEFAULT '',
  make VARCHAR(255) NOT NULL DEFAULT '',
  model VARCHAR(255) NOT NULL DEFAULT '',
  productionyear INT NOT NULL DEFAULT 0,
  cpu VARCHAR(255) NOT NULL DEFAULT '',
  chassisusage DOUBLE NOT NULL DEFAULT 0,
  idlewatt DOUBLE NOT NULL DEFAULT 0,
  serverpicture LONGBLOB,
  cpucount INT DEFAULT 0,
  memorytype VARCHAR(255),
  memoryamount INT DEFAULT 0,
  fan VARCHAR(255),
  fancount INT DEFAULT 0,
  nic VARCHAR(255),
  niccount INT DEFAULT 0
);

-- A server belongs to a client (clientid), the client to a datacenter. hostserverid is the id
-- of the host of a virtual machine; servertypeid is -1 when no type was chosen.
CREATE TABLE IF NOT EXISTS tblservers (
  id INT AUTO_INCREMENT PRIMARY KEY,
  datacenterid INT,
  clientid INT,
  machineid VARCHAR(255),
  servername VARCHAR(255),
  regkey VARCHAR(255),
  regdate DATETIME,
  additionalinfo TEXT,
  serverip VARCHAR(50),
  physicallocation VARCHAR(255),
  branddescription VARCHAR(255),
  cpucount INT DEFAULT 0,
  cputype VARCHAR(255),
  fan VARCHAR(255),
  fancount INT DEFAULT 0,
  nictype VARCHAR(255),
  niccount INT DEFAULT 0,
  memorytype VARCHAR(255),
  memoryamount INT DEFAULT 0,
  hostserverid INT,
  virtualinfo VARCHAR(255),
  virtualos VARCHAR(255),
  servertypeid INT
);

CREATE TABLE IF NOT EXISTS tblavailableprocesses (
  id INT AUTO_INCREMENT PRIMARY KEY,
  processname VARCHAR(255) NOT NULL,
  technicalprocessname VARCHAR(255),
  dateadded DATETIME
);

-- A process monitored at datacenter level has client = '' and server = ''; at client level
-- server = ''.
CREATE TABLE IF NOT EXISTS tblprocessesmonitored (
  id INT AUTO_INCREMENT PRIMARY KEY,
  processname VARCHAR(255) NOT NULL,
  processid INT,
  datacenter VARCHAR(255) NOT NULL DEFAULT '',
  client VARCHAR(255) NOT NULL DEFAULT '',
  server VARCHAR(255) NOT NULL DEFAULT '',
  server_id INT
);

-- One row per process per logging moment (datum) of a server. The *watt columns are the power
-- of the process in watt at that moment; cpuusage, memoryusage, nicusage, fanusage and
-- totalprocessortime are the measured loads. kwhcurrent, carboncurrent, eurocurrent and
-- monitortime (milliseconds) are set by SP_SommeringServerUsages.
CREATE TABLE IF NOT EXISTS tblprocessusagespue (
  id INT AUTO_INCREMENT PRIMARY KEY,
  serverid INT NOT NULL,
  processname VARCHAR(255),
  datum DATETIME,
  daynumber INT,
  minutenumber INT,
  totalprocessortime DOUBLE DEFAULT 0,
  cpuusage DOUBLE DEFAULT 0,
  cpuwatt DOUBLE DEFAULT 0,
  memoryusage DOUBLE DEFAULT 0,
  memorywatt DOUBLE DEFAULT 0,
  nicusage DOUBLE DEFAULT 0,
  nicwatt DOUBLE DEFAULT 0,
  diskiowatt DOUBLE DEFAULT 0,
  fanusage DOUBLE DEFAULT 0,
  fanwatt DOUBLE DEFAULT 0,
  kwhcurrent DOUBLE DEFAULT 0,
  carboncurrent DOUBLE DEFAULT 0,
  eurocurrent DOUBLE DEFAULT 0,
  monitortime INT DEFAULT 0,
  KEY ix_processusagespue_server_day (serverid, daynumber)
);

-- One row per server per day, rebuilt from tblprocessusagespue (see vwserverusagespue).
-- All figures in kWh, computertotalcarbon in kg CO2, computertotaleuro in euro.
CREATE TABLE IF NOT EXISTS tblserverusagespue (
  id INT AUTO_INCREMENT PRIMARY KEY,
  serverid INT NOT NULL,
  daynumber INT,
  datum DATETIME,
  cpu_kwh DOUBLE DEFAULT 0,
  memory_kwh DOUBLE DEFAULT 0,
  nic_kwh DOUBLE DEFAULT 0,
  hd_kwh DOUBLE DEFAULT 0,
  chassiskwh DOUBLE DEFAULT 0,
  softwaretotal DOUBLE DEFAULT 0,
  computertotal DOUBLE DEFAULT 0,
  computertotalcarbon DOUBLE DEFAULT 0,
  computertotaleuro DOUBLE DEFAULT 0,
  KEY ix_serverusagespue_server_day (serverid, daynumber)
);

-- Energy usage of a server (import of usage files), in kWh.
CREATE TABLE IF NOT EXISTS tblusagespue (
  id INT AUTO_INCREMENT PRIMARY KEY,
  serverid INT NOT NULL,
  datum DATETIME,
  kwh DOUBLE DEFAULT 0,
  kwh_cpu DOUBLE DEFAULT 0,
  kwh_memory DOUBLE DEFAULT 0,
  kwh_ip DOUBLE DEFAULT 0,
  KEY ix_usagespue_server_datum (serverid, datum)
);

-- Hardware info of a datacenter's client (import of hardware files): one
-- ESSaverProcess.HardwareInfoItem (category, name, value) per row.
CREATE TABLE IF NOT EXISTS tblhardwareinfo (
  id INT AUTO_INCREMENT PRIMARY KEY,
  datacenterid INT,
  clientid INT,
  category VARCHAR(255),
  name VARCHAR(255),
  value TEXT
);

-- The login admin with password admin.
INSERT INTO tblusers (username, password)
  SELECT 'admin', '21232f297a57a5a743894a0e4a801fc3' FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM tblusers WHERE username = 'admin');

-- The figures of one server on one day, made from that server's process usage rows of the day
-- (grouped by serverid and daynumber). s = monitortime / 1000 is the seconds a row stands for
-- (the logging interval), n = the number of logging moments (distinct datum) of the day, so
-- n * s is the time the server was monitored. 3600000 = 3600 s/h * 1000 W/kW.
--   cpu_kwh       CPU basis load: idlewatt of the server type * n * s / 3600000
--   memory_kwh    sum(memorywatt * s) / 3600000
--   nic_kwh       sum(nicwatt * s) / 3600000
--   hd_kwh        sum(diskiowatt * s) / 3600000
--   chassiskwh    (chassisusage of the server type * n * s + sum(fanwatt * s)) / 3600000
--   softwaretotal sum(cpuwatt * s) / 3600000: the CPU energy of the processes
--   computertotal cpu_kwh + memory_kwh + nic_kwh + hd_kwh + chassiskwh + softwaretotal,
--                 which is the basis load of idle and chassis plus sum(kwhcurrent)
--   computertotalcarbon computertotal * carbonperkwh of the datacenter / 1000 (g to kg)
--   computertotaleuro   computertotal * europerkwh of the datacenter / 100 (cent to euro)
--   datum         the date of the day's first logging moment
-- A server without server type, client or datacenter counts 0 for what they give.
-- Rebuilding one server and day (Metrics/Usages.InsertServerUsagesPUE):
--   insert into tblserverusagespue (serverid, daynumber, datum, cpu_kwh, memory_kwh, nic_kwh,
--     hd_kwh, chassiskwh, softwaretotal, computertotal, computertotalcarbon, computertotaleuro)
--   select serverid, daynumber, datum, cpu_kwh, memory_kwh, nic_kwh, hd_kwh, chassiskwh,
--     softwaretotal, computertotal, computertotalcarbon, computertotaleuro
--   from vwserverusagespue where serverid = ?serverid and daynumber = ?daynumber
CREATE OR REPLACE VIEW vwserverusagespue AS
SELECT d.serverid, d.daynumber, d.datum,
       d.cpu_kwh, d.memory_kwh, d.nic_kwh, d.hd_kwh, d.chassiskwh, d.softwaretotal,
       d.cpu_kwh + d.memory_kwh + d.nic_kwh + d.hd_kwh + d.chassiskwh + d.softwaretotal AS computertotal,
       (d.cpu_kwh + d.memory_kwh + d.nic_kwh + d.hd_kwh + d.chassiskwh + d.softwaretotal) * d.carbonperkwh / 1000 AS computertotalcarbon,
       (d.cpu_kwh + d.memory_kwh + d.nic_kwh + d.hd_kwh + d.chassiskwh + d.softwaretotal) * d.europerkwh / 100 AS computertotaleuro
FROM (
  SELECT pue.serverid, pue.daynumber, DATE(MIN(pue.datum)) AS datum,
         IFNULL(MAX(st.idlewatt), 0) * COUNT(DISTINCT pue.datum) * MAX(pue.monitortime) / 1000 / 3600000 AS cpu_kwh,
         SUM(IFNULL(pue.memorywatt, 0) * pue.monitortime / 1000) / 3600000 AS memory_kwh,
         SUM(IFNULL(pue.nicwatt, 0) * pue.monitortime / 1000) / 3600000 AS nic_kwh,
         SUM(IFNULL(pue.diskiowatt, 0) * pue.monitortime / 1000) / 3600000 AS hd_kwh,
         (IFNULL(MAX(st.chassisusage), 0) * COUNT(DISTINCT pue.datum) * MAX(pue.monitortime) / 1000
           + SUM(IFNULL(pue.fanwatt, 0) * pue.monitortime / 1000)) / 3600000 AS chassiskwh,
         SUM(IFNULL(pue.cpuwatt, 0) * pue.monitortime / 1000) / 3600000 AS softwaretotal,
         IFNULL(MAX(dc.carbonperkwh), 0) AS carbonperkwh,
         IFNULL(MAX(dc.europerkwh), 0) AS europerkwh
  FROM tblprocessusagespue pue
  LEFT JOIN tblservers svr ON svr.id = pue.serverid
  LEFT JOIN tblservertypes st ON st.id = svr.servertypeid
  LEFT JOIN tblclients cl ON cl.id = svr.clientid
  LEFT JOIN tbldatacenters dc ON dc.id = cl.datacenterid
  GROUP BY pue.serverid, pue.daynumber
) d;

-- SP_SommeringServerUsages(_serverid, _interval): recalculates one server with the logging
-- interval _interval in seconds (FrmConfiguration, and the import's Recalculate).
-- 1. Each process usage row of the server:
--      monitortime   = _interval * 1000 (milliseconds)
--      kwhcurrent    = (cpuwatt + memorywatt + nicwatt + diskiowatt + fanwatt) * _interval / 3600 / 1000
--      carboncurrent = kwhcurrent * carbonperkwh of the server's datacenter / 1000 (kg CO2)
--      eurocurrent   = kwhcurrent * europerkwh of the server's datacenter / 100 (euro)
--    The datacenter is found through tblservers.clientid and tblclients.datacenterid.
-- 2. The server's rows in tblserverusagespue are deleted and made again, one per day, from
--    vwserverusagespue.
DELIMITER //
CREATE OR REPLACE PROCEDURE SP_SommeringServerUsages(IN _serverid INT, IN _interval INT)
BEGIN
  UPDATE tblprocessusagespue
     SET monitortime = _interval * 1000,
         kwhcurrent = (IFNULL(cpuwatt, 0) + IFNULL(memorywatt, 0) + IFNULL(nicwatt, 0) + IFNULL(diskiowatt, 0) + IFNULL(fanwatt, 0)) * _interval / 3600 / 1000
   WHERE serverid = _serverid;

  UPDATE tblprocessusagespue pue
    LEFT JOIN tblservers svr ON svr.id = pue.serverid
    LEFT JOIN tblclients cl ON cl.id = svr.clientid
    LEFT JOIN tbldatacenters dc ON dc.id = cl.datacenterid
     SET pue.carboncurrent = pue.kwhcurrent * IFNULL(dc.carbonperkwh, 0) / 1000,
         pue.eurocurrent = pue.kwhcurrent * IFNULL(dc.europerkwh, 0) / 100
   WHERE pue.serverid = _serverid;

  DELETE FROM tblserverusagespue WHERE serverid = _serverid;

  INSERT INTO tblserverusagespue (serverid, daynumber, datum, cpu_kwh, memory_kwh, nic_kwh,
         hd_kwh, chassiskwh, softwaretotal, computertotal, computertotalcarbon, computertotaleuro)
  SELECT serverid, daynumber, datum, cpu_kwh, memory_kwh, nic_kwh, hd_kwh, chassiskwh,
         softwaretotal, computertotal, computertotalcarbon, computertotaleuro
    FROM vwserverusagespue
   WHERE serverid = _serverid;
END //
DELIMITER ;
