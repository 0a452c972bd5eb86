-- The settings database of Zendedor (MariaDB or MySQL), run by the database's administrator.
CREATE DATABASE IF NOT EXISTS zendedor;
CREATE USER IF NOT EXISTS 'zendedor'@'localhost' IDENTIFIED BY 'zendedor';
GRANT ALL PRIVILEGES ON zendedor.* TO 'zendedor'@'localhost';

CREATE TABLE IF NOT EXISTS zendedor.zendedor_settings (
  name VARCHAR(64) NOT NULL PRIMARY KEY,
  value VARCHAR(255) NOT NULL,
  type VARCHAR(32) NOT NULL
);
