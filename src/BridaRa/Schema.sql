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

-- Users, identities and roles
CREATE TABLE IF NOT EXISTS app_user (id INTEGER PRIMARY KEY, full_name TEXT, position TEXT);
CREATE TABLE IF NOT EXISTS role (id INTEGER PRIMARY KEY, name TEXT);
CREATE TABLE IF NOT EXISTS user_identity (id INTEGER PRIMARY KEY, app_user_id INTEGER, user_name TEXT, role_id INTEGER, salt TEXT, password_hash TEXT);

-- Finance
CREATE TABLE IF NOT EXISTS liyu_liyu_kifya (id INTEGER PRIMARY KEY, kifya_name_id INTEGER, amount REAL, payer TEXT, kifya_date TEXT, description TEXT);
CREATE TABLE IF NOT EXISTS liyu_liyu_wochi (id INTEGER PRIMARY KEY, kifya_name_id INTEGER, amount REAL, requester TEXT, wochi_date TEXT, description TEXT, status TEXT, boss_name TEXT, boss_date TEXT, boss_comment TEXT, finance_user_id INTEGER, finance_date TEXT);
CREATE TABLE IF NOT EXISTS niwaye_mebea (id INTEGER PRIMARY KEY, giver TEXT, description TEXT, amount REAL, mebea_date TEXT);

-- Church registers
CREATE TABLE IF NOT EXISTS elet_kirstina (id INTEGER PRIMARY KEY, full_name TEXT, kirstina_name TEXT, birth_date TEXT, father_name TEXT,
  mother_name TEXT, god_parent_name TEXT, priest_name TEXT, baptism_date TEXT, picture BLOB, status TEXT, boss_name TEXT, boss_date TEXT, boss_comment TEXT);
CREATE TABLE IF NOT EXISTS gabcha (id INTEGER PRIMARY KEY, mushiraw_name TEXT, mushiraw_kirstina_name TEXT, mushiraw_birth_date TEXT,
  mushirit_name TEXT, mushirit_kirstina_name TEXT, mushirit_birth_date TEXT, marriage_date TEXT, priest_name TEXT, mushiraw_picture BLOB,
  mushirit_picture BLOB, description TEXT, status TEXT, boss_name TEXT, boss_date TEXT, boss_comment TEXT);
CREATE TABLE IF NOT EXISTS gabcha_miskir (id INTEGER PRIMARY KEY, gabcha_id INTEGER, name TEXT, address TEXT);
CREATE TABLE IF NOT EXISTS sebeka_gubae_abal (id INTEGER PRIMARY KEY, full_name TEXT, kirstina_name TEXT, sex TEXT, birth_date TEXT,
  occupation TEXT, city TEXT, kebele TEXT, house_number TEXT, email TEXT, picture BLOB, picture_description TEXT, registration_date TEXT);
CREATE TABLE IF NOT EXISTS sebeka_gubae_abal_phone (id INTEGER PRIMARY KEY, sebeka_gubae_abal_id INTEGER, phone TEXT);
CREATE TABLE IF NOT EXISTS sebeka_gubae_abal_family (id INTEGER PRIMARY KEY, sebeka_gubae_abal_id INTEGER, full_name TEXT,
  family_relationship_id INTEGER, sex TEXT, birth_date TEXT);

-- Assets
CREATE TABLE IF NOT EXISTS quse_type_name (id INTEGER PRIMARY KEY, name TEXT);
CREATE TABLE IF NOT EXISTS qusaquse (id INTEGER PRIMARY KEY, quse_type_name_id INTEGER, name TEXT, code TEXT, source_type INTEGER, available_quantity INTEGER DEFAULT 0, registration_date TEXT);
CREATE TABLE IF NOT EXISTS yizota (id INTEGER PRIMARY KEY, name TEXT, location TEXT, area REAL, registration_date TEXT);
CREATE TABLE IF NOT EXISTS house (id INTEGER PRIMARY KEY, house_type_id INTEGER, code TEXT, location TEXT, for_rent INTEGER, taken INTEGER DEFAULT 0, registration_date TEXT);
CREATE TABLE IF NOT EXISTS asset_price (id INTEGER PRIMARY KEY, qusaquse_id INTEGER, house_id INTEGER, estimated_price REAL, estimated_date TEXT, improved_price REAL, improved_date TEXT);
CREATE TABLE IF NOT EXISTS asset_purchase_request (id INTEGER PRIMARY KEY, name TEXT, quantity INTEGER, reason TEXT, requester_name TEXT, request_date TEXT, status TEXT DEFAULT 'requested',
  boss_name TEXT, boss_date TEXT, boss_comment TEXT, store_keeper_name TEXT, store_keeper_date TEXT);
CREATE TABLE IF NOT EXISTS asset_transaction (id INTEGER PRIMARY KEY, kind INTEGER, qusaquse_id INTEGER, quantity INTEGER, house_id INTEGER, receiver_name TEXT, price REAL, reason TEXT,
  request_date TEXT, return_date TEXT, status TEXT DEFAULT 'requested', boss_name TEXT, boss_date TEXT, boss_comment TEXT, finance_user_id INTEGER, finance_date TEXT,
  store_keeper_name TEXT, store_keeper_date TEXT, returned_date TEXT, return_comment TEXT, return_store_keeper_id INTEGER);

-- Staff requests
CREATE TABLE IF NOT EXISTS edget_ziwuwur (id INTEGER PRIMARY KEY, agelgay_id INTEGER, change_type INTEGER, agelglot_zerf_id INTEGER, salary REAL, reason TEXT,
  request_date TEXT, status TEXT, boss_name TEXT, boss_date TEXT, boss_comment TEXT, hr_name TEXT, hr_date TEXT);
CREATE TABLE IF NOT EXISTS wukilina (id INTEGER PRIMARY KEY, agelgay_id INTEGER, place TEXT, reason TEXT, start_date TEXT, end_date TEXT,
  request_date TEXT, status TEXT, boss_name TEXT, boss_date TEXT, boss_comment TEXT, hr_name TEXT, hr_date TEXT);
CREATE TABLE IF NOT EXISTS wukilina_abnet (id INTEGER PRIMARY KEY, wukilina_id INTEGER, yeabnet_temhrt_dereja_id INTEGER, place TEXT, finish_date TEXT);
CREATE TABLE IF NOT EXISTS sinbet_egeda_mot_tureta (id INTEGER PRIMARY KEY, agelgay_id INTEGER, type INTEGER, reason TEXT, end_date TEXT,
  request_date TEXT, status TEXT, boss_name TEXT, boss_date TEXT, boss_comment TEXT, hr_name TEXT, hr_date TEXT);
CREATE TABLE IF NOT EXISTS annual_leave (id INTEGER PRIMARY KEY, agelgay_id INTEGER, start_date TEXT, requested_days INTEGER, remaining_days INTEGER, reason TEXT,
  request_date TEXT, status TEXT, boss_name TEXT, boss_date TEXT, boss_comment TEXT, hr_name TEXT, hr_date TEXT, return_date TEXT);

-- Allocations
CREATE TABLE IF NOT EXISTS shumet_shiret (id INTEGER PRIMARY KEY, agelgay_id INTEGER, agelglot_shumet_id INTEGER, appointed INTEGER, shumet_date TEXT,
  letter_number TEXT, letter_date TEXT, description TEXT);
CREATE TABLE IF NOT EXISTS medebegna_zewotir (id INTEGER PRIMARY KEY, agelgay_id INTEGER, allocation_date TEXT, description TEXT);
CREATE TABLE IF NOT EXISTS medebegna_zewotir_medib (id INTEGER PRIMARY KEY, medebegna_zewotir_id INTEGER, agelglot_medib_id INTEGER);
CREATE TABLE IF NOT EXISTS office_home_allocation (id INTEGER PRIMARY KEY, agelgay_id INTEGER, house_id INTEGER, allocation_date TEXT, description TEXT);
