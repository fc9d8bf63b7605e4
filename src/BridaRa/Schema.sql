-- Registration look-ups
CREATE TABLE IF NOT EXISTS region (id INTEGER PRIMARY KEY, name TEXT, code TEXT);
CREATE TABLE IF NOT EXISTS zone (id INTEGER PRIMARY KEY, name TEXT, code TEXT, region_id INTEGER);
CREATE TABLE IF NOT EXISTS woreda (id INTEGER PRIMARY KEY, name TEXT, zone_id INTEGER);
CREATE TABLE IF NOT EXISTS metedaderia (id INTEGER PRIMARY KEY, name TEXT);
CREATE TABLE IF NOT EXISTS maereg (id INTEGER PRIMARY KEY, name TEXT);
CREATE TABLE IF NOT EXISTS house_type (id INTEGER PRIMARY KEY, name TEXT);
CREATE TABLE IF NOT EXISTS family_relationship (id INTEGER PRIMARY KEY, name TEXT);
CREATE TABLE IF NOT EXISTS agelglot_zerf (id INTEGER PRIMARY KEY, name TEXT);
CREATE TABLE IF NOT EXISTS askuala_temhrt_dereja (id INTEGER PRIMARY KEY, name TEXT);
CREATE TABLE IF NOT EXISTS yeabnet_temhrt_dereja (id INTEGER PRIMARY KEY, name TEXT);
CREATE TABLE IF NOT EXISTS yekhinet_dereja (id INTEGER PRIMARY KEY, name TEXT);
CREATE TABLE IF NOT EXISTS agelglot_medib (id INTEGER PRIMARY KEY, name TEXT);
CREATE TABLE IF NOT EXISTS agelglot_shumet (id INTEGER PRIMARY KEY, name TEXT);
CREATE TABLE IF NOT EXISTS kifya_name (id INTEGER PRIMARY KEY, name TEXT);

-- Employees
CREATE TABLE IF NOT EXISTS employee (id INTEGER PRIMARY KEY, name TEXT, image BLOB);
CREATE TABLE IF NOT EXISTS agelgay (id INTEGER PRIMARY KEY, full_name TEXT, gender TEXT, birth_date TEXT, agelglot_zerf_id INTEGER, salary REAL,
  maereg_id INTEGER, askuala_temhrt_dereja_id INTEGER, yekhinet_dereja_id INTEGER, region_id INTEGER, zone_id INTEGER, woreda_id INTEGER,
  address TEXT, recruitment_date TEXT, status TEXT, boss_name TEXT, boss_date TEXT, boss_comment TEXT, hr_name TEXT, hr_date TEXT,
  active INTEGER, smet_id INTEGER, egeda_lifted_by INTEGER, available_days INTEGER, photo BLOB, photo_description TEXT);
CREATE TABLE IF NOT EXISTS phone_address (id INTEGER PRIMARY KEY, agelgay_id INTEGER, agelgay_reference_id INTEGER, phone TEXT, address TEXT);
CREATE TABLE IF NOT EXISTS abnet_temhrt (id INTEGER PRIMARY KEY, agelgay_id INTEGER, yeabnet_temhrt_dereja_id INTEGER, place TEXT, finish_date TEXT);
CREATE TABLE IF NOT EXISTS agelgay_family (id INTEGER PRIMARY KEY, agelgay_id INTEGER, family_relationship_id INTEGER, full_name TEXT,
  gender TEXT, birth_date TEXT, registration_date TEXT);
CREATE TABLE IF NOT EXISTS agelgay_reference (id INTEGER PRIMARY KEY, agelgay_id INTEGER, full_name TEXT, occupation TEXT, registration_date TEXT);
CREATE TABLE IF NOT EXISTS annual_leave_days (id INTEGER PRIMARY KEY, agelgay_id INTEGER, days INTEGER, user_id INTEGER, comment TEXT, added_date TEXT);
