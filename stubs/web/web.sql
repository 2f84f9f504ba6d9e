-- Stand-in for the web MySQL servers that the imports read: the central login database, the
-- tenant of the company whose ComDatabase is EntCom (Start/App.config), with only the columns the
-- queries read, and the users and passwords exactly as the code and Start/App.config name them;
-- like the web servers, they take only encrypted connections.
DROP USER IF EXISTS ''@'localhost';
CREATE DATABASE IF NOT EXISTS app_user;
CREATE TABLE IF NOT EXISTS app_user.estrongapplogin (id INT AUTO_INCREMENT PRIMARY KEY, entryemail VARCHAR(100), compmaindb VARCHAR(100));
CREATE USER IF NOT EXISTS 'app_user'@'%' IDENTIFIED BY '<database-password>';
ALTER USER 'app_user'@'%' REQUIRE SSL;
GRANT SELECT ON app_user.* TO 'app_user'@'%';

CREATE DATABASE IF NOT EXISTS app_user_entcom;
CREATE TABLE IF NOT EXISTS app_user_entcom.compmst (compid INT PRIMARY KEY, CompYearDBName VARCHAR(100));
CREATE TABLE IF NOT EXISTS app_user_entcom.saleordermst (
  SaleOrdId INT AUTO_INCREMENT PRIMARY KEY, EntryEmail VARCHAR(100), CompId INT, CompanyName VARCHAR(100), UniqNumber VARCHAR(50),
  OrdNo INT, OrdDate DATETIME, BooKId INT, BooKName VARCHAR(100), AccId INT, AccName VARCHAR(100), AgentId INT, AgentName VARCHAR(100),
  Areaid INT, AreaName VARCHAR(100), ItemGrpname VARCHAR(100), ItemId INT, ItemName VARCHAR(200),
  Pcs DECIMAL(12,3), Pac DECIMAL(12,3), Qty DECIMAL(12,3), Rate DECIMAL(12,2), Mrp DECIMAL(12,2), MstRate DECIMAL(12,2), Rateperunit INT,
  Amt DECIMAL(12,2), Gamt DECIMAL(12,2), GstGamt DECIMAL(12,2), SGSTPER DECIMAL(6,2), SGSTAMT DECIMAL(12,2), CGSTPER DECIMAL(6,2), CGSTAMT DECIMAL(12,2),
  IGSTPER DECIMAL(6,2), IGSTAMT DECIMAL(12,2), Dis1per DECIMAL(6,2), Dis1amt DECIMAL(12,2), Dis2per DECIMAL(6,2), Dis2amt DECIMAL(12,2), isSYNC INT DEFAULT 0);
CREATE USER IF NOT EXISTS 'app_user_entcom'@'%' IDENTIFIED BY '<tenant-password>';
ALTER USER 'app_user_entcom'@'%' REQUIRE SSL;
GRANT SELECT ON app_user_entcom.* TO 'app_user_entcom'@'%';
