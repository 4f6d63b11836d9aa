-- Schema of the local company database `ertech_erp` (tables only, no rows).
-- Written from the SQL in the code: the column order of each table is the order of its positional
-- INSERT (INSERT INTO t VALUES (...)). Values are written as quoted text by the code (numbers as
-- '1,234', dates as 'yyyy-MM-dd' or '', flags as 'True'/'False'), so the columns are text;
-- INT only for auto keys and the unquoted line numbers; LONGBLOB for images.
-- Load: mysql ertech_erp < ertech_erp.sql  (ralroLin/db/setup.sh does it).

SET NAMES utf8mb4;

-- ---------------------------------------------------------------- company, users, settings
CREATE TABLE IF NOT EXISTS t_my_company (
  pkey VARCHAR(20) NOT NULL PRIMARY KEY,          -- always '0'
  company_group TEXT, company_type TEXT, company_etc TEXT,
  name TEXT, registration TEXT, resident TEXT,
  business_type TEXT,                             -- 'True' = corporation
  `type` TEXT, item TEXT, address TEXT, tel TEXT, fax TEXT, email TEXT,
  join_ok TEXT                                    -- approval of the vendor's server; '' = waiting
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS t_my_company_files (
  pkey VARCHAR(50), idx VARCHAR(10), thumbnail LONGBLOB, image LONGBLOB, KEY (pkey)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS z_config (
  pkey VARCHAR(20) NOT NULL PRIMARY KEY,          -- '0'
  v1 TEXT                                         -- company code = serial number prefix
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS t_staff (
  pkey INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(100), password TEXT,
  work_type TEXT, department TEXT, position TEXT,
  tel1 TEXT, email TEXT,
  leave_date TEXT,                                -- not '' = left the company, login refused
  allow_login TEXT,                               -- 'True'/'False'
  KEY (name)
) DEFAULT CHARSET=utf8mb4;

-- document numbers 'yyyy/MM/dd-n', one series for every document type (zzDB.Update_Sheet_Pkey)
CREATE TABLE IF NOT EXISTS t_sheet_pkey (
  pkey VARCHAR(30) NOT NULL PRIMARY KEY,
  pkey_date VARCHAR(10) NOT NULL,                 -- 'yyyy/MM/dd'
  num INT NOT NULL,                               -- n
  UNIQUE KEY (pkey_date, num)
) DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- masters
CREATE TABLE IF NOT EXISTS t_customers (
  pkey VARCHAR(50) NOT NULL PRIMARY KEY,
  name TEXT,                                      -- company name (pickers show it as org_name)
  registration TEXT, resident TEXT, tel TEXT,
  person_name TEXT, person_tel TEXT, person_email TEXT, address TEXT,
  buyer TEXT, seller TEXT,                        -- 'True'/'False'
  memo TEXT
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS t_items_pkey (         -- item categories (t_items.pkey_name)
  pkey INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  idx INT, name VARCHAR(100)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS t_items (
  pkey VARCHAR(50) NOT NULL PRIMARY KEY,
  pkey_name TEXT, name TEXT, standard TEXT, part_name TEXT, vender TEXT,
  purchase_name TEXT, purchase_pkey TEXT,         -- default supplier
  unit TEXT, quantity TEXT,                       -- stock on hand
  purchase TEXT, sales TEXT, safe_amount TEXT,
  storage_name TEXT, storage_position TEXT, storage_number TEXT,
  memo TEXT, txt TEXT
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS t_items_files (
  pkey VARCHAR(50), idx VARCHAR(10), thumbnail LONGBLOB, image LONGBLOB, KEY (pkey)
) DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- documents (30 / 14 columns)
CREATE TABLE IF NOT EXISTS t_estimate (
  pkey VARCHAR(30) NOT NULL PRIMARY KEY, pkey_date TEXT, name TEXT,
  pkey_status TEXT, start_date TEXT, end_date TEXT, deadline_date TEXT,
  customers_pkey TEXT, customers_name TEXT, customers_registration TEXT, customers_resident TEXT,
  customers_tel TEXT, person_name TEXT, person_tel TEXT, customers_email TEXT, customers_address TEXT,
  expiration_period TEXT, payment_terms TEXT, delivery_place TEXT, memo TEXT,
  price TEXT, price_mode TEXT, txt TEXT, user_name TEXT, user_tel TEXT,
  completion_date TEXT,                           -- set when the estimate became an invoice
  warehousing_date TEXT, tax_date TEXT, payment_date TEXT, total_quantity TEXT
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS t_estimate_list (
  auto_pkey INT NOT NULL AUTO_INCREMENT PRIMARY KEY, pkey VARCHAR(30), idx INT,
  items_pkey TEXT, name TEXT, standard TEXT, part_name TEXT, vender TEXT, unit TEXT,
  quantity TEXT, quantity_ok TEXT, price TEXT, total_price TEXT, memo TEXT, KEY (pkey)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS t_invoice (
  pkey VARCHAR(30) NOT NULL PRIMARY KEY, pkey_date TEXT, name TEXT,
  doc_mode TEXT, start_date TEXT, end_date TEXT, deadline_date TEXT,
  customers_pkey TEXT, customers_name TEXT, customers_registration TEXT, customers_resident TEXT,
  customers_tel TEXT, person_name TEXT, person_tel TEXT, customers_email TEXT, customers_address TEXT,
  expiration_period TEXT, payment_terms TEXT, delivery_place TEXT, memo TEXT,
  price TEXT, price_mode TEXT, txt TEXT, user_name TEXT, user_tel TEXT,
  completion_date TEXT, warehousing_date TEXT, tax_date TEXT, payment_date TEXT, total_quantity TEXT
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS t_invoice_list (
  auto_pkey INT NOT NULL AUTO_INCREMENT PRIMARY KEY, pkey VARCHAR(30), idx INT,
  items_pkey TEXT, name TEXT, standard TEXT, part_name TEXT, vender TEXT, unit TEXT,
  quantity TEXT, quantity_ok TEXT, price TEXT, total_price TEXT, memo TEXT, KEY (pkey)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS t_order_purchase (
  pkey VARCHAR(30) NOT NULL PRIMARY KEY, pkey_date TEXT, name TEXT,
  doc_mode TEXT,                                  -- '' = purchase order, 'mrp' = made by frm_mrp_order
  start_date TEXT, end_date TEXT, deadline_date TEXT,
  customers_pkey TEXT, customers_name TEXT, customers_registration TEXT, customers_resident TEXT,
  customers_tel TEXT, person_name TEXT, person_tel TEXT, customers_email TEXT, customers_address TEXT,
  expiration_period TEXT, payment_terms TEXT, delivery_place TEXT, memo TEXT,
  price TEXT, price_mode TEXT, txt TEXT, user_name TEXT, user_tel TEXT,
  completion_date TEXT, warehousing_date TEXT, tax_date TEXT, payment_date TEXT, total_quantity TEXT
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS t_order_purchase_list (
  auto_pkey INT NOT NULL AUTO_INCREMENT PRIMARY KEY, pkey VARCHAR(30), idx INT,
  items_pkey TEXT, name TEXT, standard TEXT, part_name TEXT, vender TEXT, unit TEXT,
  quantity TEXT, quantity_ok TEXT, price TEXT, total_price TEXT, memo TEXT, KEY (pkey)
) DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- stock ledger (21 columns)
CREATE TABLE IF NOT EXISTS t_warehousing (
  pkey INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  pkey_date TEXT,
  pkey_mode TEXT,                                 -- '1' out (sales), '0' in (purchase)
  customers_pkey TEXT, customers_name TEXT,
  items_pkey VARCHAR(50), name TEXT, standard TEXT, part_name TEXT, vender TEXT, unit TEXT,
  quantity TEXT, price TEXT, `sum` TEXT,
  slip_mode TEXT, user_name TEXT,
  pkey_sheet_mode TEXT,                           -- 'invoice', 'order_purchase', 'made', 'as'
  pkey_sheet VARCHAR(30), pkey_sheet_date TEXT, memo TEXT, pkey_approval TEXT,
  KEY (pkey_sheet), KEY (items_pkey)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS t_warehousing_files (
  pkey VARCHAR(50), idx VARCHAR(10), thumbnail LONGBLOB, image LONGBLOB, KEY (pkey)
) DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- production
CREATE TABLE IF NOT EXISTS t_bom (
  auto_pkey INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  bom_pkey VARCHAR(50), idx INT,
  items_pkey TEXT, name TEXT, standard TEXT, part_name TEXT, vender TEXT, unit TEXT,
  reference TEXT, quantity TEXT, price TEXT, total_price TEXT, memo TEXT, KEY (bom_pkey)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS t_mrp (
  pkey VARCHAR(30) NOT NULL PRIMARY KEY, pkey_date TEXT, pkey_status TEXT, start_date TEXT,
  completion_date TEXT, name TEXT, price TEXT, user_name TEXT, memo TEXT, txt TEXT
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS t_mrp_list (
  mrp_pkey VARCHAR(30), idx INT,
  items_pkey TEXT, name TEXT, standard TEXT, part_name TEXT, vender TEXT, unit TEXT,
  quantity TEXT, price TEXT, total_price TEXT, memo TEXT, KEY (mrp_pkey)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS t_mrp_sub (
  mrp_pkey VARCHAR(30), idx INT, bom_pkey TEXT,
  items_pkey TEXT, name TEXT, standard TEXT, part_name TEXT, vender TEXT, unit TEXT,
  list_quantity TEXT, quantity TEXT, total_quantity TEXT, price TEXT, total_price TEXT,
  chk TEXT, memo TEXT, KEY (mrp_pkey)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS t_mrp_detail (
  mrp_pkey VARCHAR(30), idx INT,
  items_pkey TEXT, name TEXT, standard TEXT, part_name TEXT, vender TEXT, unit TEXT,
  quantity TEXT, price TEXT, total_price TEXT, now_quantity TEXT, lack_quantity TEXT, KEY (mrp_pkey)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS t_made (
  pkey VARCHAR(30) NOT NULL PRIMARY KEY, pkey_date TEXT, pkey_status TEXT, start_date TEXT,
  completion_date TEXT, name TEXT, price TEXT, user_name TEXT, memo TEXT, txt TEXT,
  auto_serial TEXT                                -- 'True' = serial numbers issued on completion
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS t_made_list (
  made_pkey VARCHAR(30), idx INT,
  items_pkey TEXT, name TEXT, standard TEXT, part_name TEXT, vender TEXT, unit TEXT,
  quantity TEXT, price TEXT, total_price TEXT, memo TEXT, KEY (made_pkey)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS t_made_detail (
  made_pkey VARCHAR(30), idx INT,
  items_pkey TEXT, name TEXT, standard TEXT, part_name TEXT, vender TEXT, unit TEXT,
  quantity TEXT, price TEXT, total_price TEXT, now_quantity TEXT, lack_quantity TEXT, KEY (made_pkey)
) DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- serial numbers
-- rows are written only by zzDB.Insert_Serial; serial = serial_code + serial_date + '-' + serial_num
CREATE TABLE IF NOT EXISTS t_serial (
  pkey_date TEXT, items_pkey VARCHAR(50), name TEXT, standard TEXT, part_name TEXT, vender TEXT,
  temp1 TEXT, temp2 TEXT, temp3 TEXT,
  serial VARCHAR(100), serial_code TEXT, serial_date TEXT, serial_num TEXT, barcode TEXT,
  input_date TEXT, output_date TEXT, memo TEXT,
  input_sheet_mode TEXT, input_sheet TEXT, input_sheet_date TEXT,
  output_sheet_mode TEXT, output_sheet VARCHAR(30), output_sheet_date TEXT,
  sheet VARCHAR(30),                              -- the document that issued it (frm_made deletes by it)
  KEY (serial), KEY (items_pkey), KEY (output_sheet), KEY (sheet)
) DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- after-service (30 / 12 columns)
CREATE TABLE IF NOT EXISTS t_as (
  pkey VARCHAR(30) NOT NULL PRIMARY KEY, pkey_date TEXT, repair_date TEXT, output_date TEXT,
  serial TEXT, items_pkey TEXT, name TEXT, standard TEXT, part_name TEXT, vender TEXT, barcode TEXT,
  prod_input TEXT, prod_output TEXT,
  customers_pkey TEXT, customers_name TEXT, customers_registration TEXT, customers_resident TEXT,
  customers_tel TEXT, person_name TEXT, person_tel TEXT, person_email TEXT, person_address TEXT,
  repair_name TEXT, repair_txt TEXT, `user` TEXT, user_tel TEXT, vat TEXT, price TEXT,
  chk_warehousing TEXT, memo TEXT
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS t_as_list (
  pkey VARCHAR(30), idx INT,
  items_pkey TEXT, name TEXT, standard TEXT, part_name TEXT, vender TEXT, unit TEXT,
  quantity TEXT, price TEXT, total_price TEXT, memo TEXT, KEY (pkey)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS t_as_files (
  pkey VARCHAR(50), idx VARCHAR(10), thumbnail LONGBLOB, image LONGBLOB, KEY (pkey)
) DEFAULT CHARSET=utf8mb4;
