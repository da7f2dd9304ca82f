-- STAND-IN for the point-of-sale program's MySQL database, not its real schema: only the tables
-- and columns that SaleDBConnector.LinkerDBMonitor reads, with the database and user of
-- Config\Modules\midb.json. Load: mysql -u root < stubs/pdv/pdv.sql
-- MySql.Data 6.9 cannot read the NULL collation ids MariaDB 10.10+ lists; this compatibility
-- mode (lost when the server restarts) makes MariaDB list ids it can read.
SET GLOBAL old_mode = 'UTF8_IS_UTF8MB3,NO_NULL_COLLATION_IDS';
CREATE DATABASE IF NOT EXISTS pdv;
CREATE USER IF NOT EXISTS 'icc'@'localhost' IDENTIFIED BY 'icc';
CREATE USER IF NOT EXISTS 'icc'@'127.0.0.1' IDENTIFIED BY 'icc';
GRANT ALL PRIVILEGES ON pdv.* TO 'icc'@'localhost';
GRANT ALL PRIVILEGES ON pdv.* TO 'icc'@'127.0.0.1';
USE pdv;

CREATE TABLE IF NOT EXISTS clientes (
  clientes_id INT AUTO_INCREMENT PRIMARY KEY,
  cpf VARCHAR(14),
  cgc VARCHAR(18),
  nome VARCHAR(100),
  sexo CHAR(1),
  dtcadastro DATETIME,
  data_nasc DATE,
  telefone1 VARCHAR(20),
  telefone2 VARCHAR(20),
  celular VARCHAR(20),
  telefone_trabalho VARCHAR(20),
  email VARCHAR(100),
  cad_usuario_id VARCHAR(10),
  apagado CHAR(1) NOT NULL DEFAULT 'N'
);

-- One row per sale item; numlanc is the sale, status 'N' (normal mode) or 'F' (totem mode) once
-- it is finished.
CREATE TABLE IF NOT EXISTS orcament (
  orcament_id INT AUTO_INCREMENT PRIMARY KEY,
  numlanc BIGINT NOT NULL,
  clientes_id INT,
  data DATE,
  hora TIME,
  status CHAR(1),
  data_hora_inicio DATETIME
);

-- A delivery basket made from sale numlanc_origem.
CREATE TABLE IF NOT EXISTS cesta_entrega (
  cesta_entrega_id INT AUTO_INCREMENT PRIMARY KEY,
  numlanc_origem BIGINT NOT NULL
);
