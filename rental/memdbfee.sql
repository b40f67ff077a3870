-- Schema of the program's default database memdbfee.vdb3 (a SQLite file read through the VistaDB
-- stand-in, stubs/VistaDB). The build of rental.csproj makes memdbfee.vdb3 beside rental.exe from
-- this file with sqlite3 when there is none: delete that file and build again to start over.
--
-- Every table and column that the code uses. Types are spelled as on SQL Server/VistaDB, which
-- makes Mono.Data.Sqlite hand back the same CLR types: int -> Int32 (flags, colours and enums stay
-- int), bigint and the identity key _auto_id -> Int64, decimal -> Decimal, datetime -> DateTime
-- (stored as 'yyyy-MM-dd HH:mm:ss' text), nvarchar/ntext -> String, image -> Byte[]. Text compares
-- without case, as on VistaDB.

CREATE TABLE [Account] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [acc_coa_auto_id] bigint
  , [acc_code] nvarchar(50) COLLATE NOCASE
  , [acc_display] nvarchar(255) COLLATE NOCASE
  , [acc_grp_auto_id] bigint
  , [acc_name] nvarchar(255) COLLATE NOCASE
  , [acc_othername] nvarchar(255) COLLATE NOCASE
);

CREATE TABLE [AccountGroup] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [grp_code] nvarchar(50) COLLATE NOCASE
  , [grp_accname] nvarchar(255) COLLATE NOCASE
  , [grp_name] nvarchar(100) COLLATE NOCASE
);

CREATE TABLE [Building] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [blg_name] nvarchar(255) COLLATE NOCASE
  , [blg_othername] nvarchar(255) COLLATE NOCASE
  , [blg_address] ntext COLLATE NOCASE
  , [blg_lst_auto_id] bigint
  , [blg_fee] decimal(18,4)
  , [blg_prefix] nvarchar(255) COLLATE NOCASE
  , [blg_nextnumber] bigint
  , [blg_enabled] int
);

CREATE TABLE [ChartOfAccount] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [coa_code] nvarchar(255) COLLATE NOCASE
  , [coa_name] nvarchar(255) COLLATE NOCASE
  , [coa_othername] nvarchar(255) COLLATE NOCASE
  , [coa_kind] int
  , [coa_parent_auto_id] int
  , [coa_enabled] int
  , [coa_balance] decimal(18,4)
);

CREATE TABLE [ChineseChar] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [chn_char] nvarchar(255) COLLATE NOCASE
  , [chn_stroke] int
  , [chn_type] int
  , [chn_index] int
  , [chn_next] int
  , [chn_enabled] int
  , [chn_key] nvarchar(50) COLLATE NOCASE
);

CREATE TABLE [ContractType] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [cot_code] nvarchar(255) COLLATE NOCASE
  , [cot_name] nvarchar(255) COLLATE NOCASE
  , [cot_remark] ntext COLLATE NOCASE
  , [cot_forecolor] int
  , [cot_backcolor] int
  , [cot_enabled] int
);

CREATE TABLE [Customer] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [cus_name] nvarchar(255) COLLATE NOCASE
  , [cus_othername] nvarchar(255) COLLATE NOCASE
  , [cus_main_contact] nvarchar(255) COLLATE NOCASE
  , [cus_tel] nvarchar(255) COLLATE NOCASE
  , [cus_email] nvarchar(255) COLLATE NOCASE
  , [cus_address] ntext COLLATE NOCASE
  , [cus_remark] ntext COLLATE NOCASE
  , [cus_fax] nvarchar(255) COLLATE NOCASE
  , [cus_hkid] nvarchar(255) COLLATE NOCASE
  , [cus_register] nvarchar(255) COLLATE NOCASE
  , [cus_tel2] nvarchar(255) COLLATE NOCASE
  , [cus_others] ntext COLLATE NOCASE
  , [cus_contact_name] nvarchar(255) COLLATE NOCASE
  , [cus_contact_tel] nvarchar(255) COLLATE NOCASE
  , [cus_notice] ntext COLLATE NOCASE
  , [cus_marketing] int DEFAULT 0
  , [cus_datetime] datetime
  , [cus_type] int
  , [cus_code] nvarchar(255) COLLATE NOCASE
  , [cus_gender] int DEFAULT 0
  , [cus_code_stroke] int
  , [cus_name_stroke] int
);

CREATE TABLE [CustomerFeature] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [fea_group_auto_id] int
  , [fea_enabled] int
  , [fea_index] int
  , [fea_name] nvarchar(255) COLLATE NOCASE
  , [fea_stroke] int
);

CREATE TABLE [Event] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [eve_done] int
  , [eve_type_auto_id] bigint
  , [eve_startdate] datetime
  , [eve_enddate] datetime
  , [eve_year] int
  , [eve_month] int
  , [eve_day] int
  , [eve_remark] ntext COLLATE NOCASE
  , [eve_parent_auto_id] bigint
  , [eve_enabled] int
  , [eve_forecolor] int
  , [eve_backcolor] int
  , [eve_type] int
);

CREATE TABLE [Expiry] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [exy_name] nvarchar(255) COLLATE NOCASE
  , [exy_forecolor] int
  , [exy_backcolor] int
  , [exy_type] int
  , [exy_days] int
  , [exy_remark] ntext COLLATE NOCASE
  , [exy_enabled] int
);

CREATE TABLE [Flat] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [flat_blg_auto_id] bigint
  , [flat_code] nvarchar(255) COLLATE NOCASE
  , [flat_contract] nvarchar(255) COLLATE NOCASE
  , [flat_floor] nvarchar(255) COLLATE NOCASE
  , [flat_block] nvarchar(255) COLLATE NOCASE
  , [flat_number] nvarchar(255) COLLATE NOCASE
  , [flat_copy] decimal(18,4)
  , [flat_size1] decimal(18,4)
  , [flat_size2] decimal(18,4)
  , [flat_width] decimal(18,4)
  , [flat_lenght] decimal(18,4)
  , [flat_cus_auto_id] bigint
  , [flat_company] nvarchar(255) COLLATE NOCASE
  , [flat_lst_auto_id] bigint
  , [flat_startdate] datetime
  , [flat_enddate] datetime
  , [flat_balance] decimal(18,4)
  , [flat_autopay] int
  , [flat_account] nvarchar(255) COLLATE NOCASE
  , [flat_maxlimit] decimal(18,4)
  , [flat_remark] ntext COLLATE NOCASE
  , [flat_rental_size1] decimal(18,4)
  , [flat_manage_size1] decimal(18,4)
  , [flat_rental_size2] decimal(18,4)
  , [flat_manage_size2] decimal(18,4)
  , [flat_rental_price] decimal(18,4)
  , [flat_manage_price] decimal(18,4)
  , [flat_electric_price] decimal(18,4)
  , [flat_water_price] decimal(18,4)
  , [flat_lastupdate] datetime
  , [flat_usr_auto_id] bigint
  , [flat_timestamp] datetime
  , [flat_years] decimal(18,4)
  , [flat_increase] decimal(18,4)
  , [flat_enabled] int
  , [flat_own_auto_id] bigint
  , [flat_base_auto_id] bigint
  , [flat_type] int DEFAULT 1
  , [flat_fulladdress] ntext COLLATE NOCASE
  , [flat_register_date] datetime
  , [flat_audit_date] datetime
  , [flat_mortgage_done] int
  , [flat_inv_auto_id] bigint DEFAULT -1
  , [flat_deposit_auto_id] bigint DEFAULT -1
  , [flat_paidtype] int
  , [flat_flr_auto_id] bigint
  , [flat_date] datetime
  , [flat_ref] nvarchar(255) COLLATE NOCASE
  , [flat_cot_auto_id] bigint
);

CREATE TABLE [FlatCarContract] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [fcc_flat_auto_id] bigint
  , [fcc_cus_auto_id] bigint
  , [fcc_date] datetime
  , [fcc_startdate] datetime
  , [fcc_enddate] datetime
  , [fcc_driver] nvarchar(255) COLLATE NOCASE
  , [fcc_subdriver1] nvarchar(255) COLLATE NOCASE
  , [fcc_subdriver2] nvarchar(255) COLLATE NOCASE
);

CREATE TABLE [FlatContact] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [flc_flat_auto_id] bigint
  , [flc_index] int
  , [flc_contact] nvarchar(255) COLLATE NOCASE
  , [flc_depart_auto_id] bigint
  , [flc_tel1] nvarchar(255) COLLATE NOCASE
  , [flc_tel2] nvarchar(255) COLLATE NOCASE
  , [flc_email] nvarchar(255) COLLATE NOCASE
  , [flc_fax] nvarchar(255) COLLATE NOCASE
  , [flc_address] ntext COLLATE NOCASE
  , [flc_remark] ntext COLLATE NOCASE
);

CREATE TABLE [FlatExpense] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [exp_flat_auto_id] bigint
  , [exp_acc_auto_id] bigint
  , [exp_inv_auto_id] bigint
  , [exp_grp_auto_id] bigint
  , [exp_remark] ntext COLLATE NOCASE
  , [exp_date] datetime
  , [exp_amount] decimal(18,4)
  , [exp_deduct] decimal(18,4)
  , [exp_type] int
  , [exp_enabled] int
  , [exp_flr_auto_id] bigint
  , [exp_cost] decimal(18,4)
  , [exp_description] nvarchar(255) COLLATE NOCASE
  , [exp_pro_auto_id] bigint
);

CREATE TABLE [FlatMortgage] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [mor_interest] decimal(18,4)
  , [mor_flat_auto_id] bigint
  , [mor_bank_auto_id] bigint
  , [mor_load] nvarchar(255) COLLATE NOCASE
  , [mor_account] nvarchar(255) COLLATE NOCASE
  , [mor_price] decimal(18,4)
  , [mor_period] decimal(18,4)
  , [mor_enddate] datetime
  , [mor_rate] decimal(18,4)
  , [mor_land] decimal(18,4)
  , [mor_fee] decimal(18,4)
  , [mor_insur_price] decimal(18,4)
  , [mor_insur_no] nvarchar(255) COLLATE NOCASE
  , [mor_insur_policy] nvarchar(255) COLLATE NOCASE
  , [mor_insur_enddate] datetime
  , [mor_remark] ntext COLLATE NOCASE
  , [mor_loan] decimal(18,4)
  , [mor_insur_fire] decimal(18,4)
  , [mor_fire_price] decimal(18,4)
  , [mor_fire_no] nvarchar(255) COLLATE NOCASE
  , [mor_fire_policy] nvarchar(255) COLLATE NOCASE
  , [mor_fire_enddate] datetime
);

CREATE TABLE [FlatPayment] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [flp_pay_auto_id] bigint
  , [flp_flat_auto_id] bigint
  , [flp_coa_auto_id] bigint
  , [flp_date] datetime
  , [flp_amount] decimal(18,4)
  , [flp_interest] decimal(18,4)
  , [flp_total] decimal(18,4)
  , [flp_remark] ntext COLLATE NOCASE
  , [flp_eve_auto_id] bigint
  , [flp_bank_auto_id] bigint
);

CREATE TABLE [FlatRef] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [ref_flat_auto_id] bigint
  , [ref_1] nvarchar(255) COLLATE NOCASE
  , [ref_2] nvarchar(255) COLLATE NOCASE
  , [ref_3] nvarchar(255) COLLATE NOCASE
  , [ref_4] nvarchar(255) COLLATE NOCASE
  , [ref_5] nvarchar(255) COLLATE NOCASE
  , [ref_6] nvarchar(255) COLLATE NOCASE
  , [ref_7] nvarchar(255) COLLATE NOCASE
  , [ref_8] nvarchar(255) COLLATE NOCASE
  , [ref_9] nvarchar(255) COLLATE NOCASE
  , [ref_10] nvarchar(255) COLLATE NOCASE
  , [ref_11] nvarchar(255) COLLATE NOCASE
  , [ref_12] nvarchar(255) COLLATE NOCASE
  , [ref_13] nvarchar(255) COLLATE NOCASE
  , [ref_14] nvarchar(255) COLLATE NOCASE
  , [ref_15] nvarchar(255) COLLATE NOCASE
  , [ref_16] nvarchar(255) COLLATE NOCASE
  , [ref_17] nvarchar(255) COLLATE NOCASE
  , [ref_18] nvarchar(255) COLLATE NOCASE
  , [ref_19] nvarchar(255) COLLATE NOCASE
  , [ref_20] nvarchar(255) COLLATE NOCASE
  , [ref_21] nvarchar(255) COLLATE NOCASE
  , [ref_22] nvarchar(255) COLLATE NOCASE
  , [ref_23] nvarchar(255) COLLATE NOCASE
  , [ref_24] nvarchar(255) COLLATE NOCASE
  , [ref_25] nvarchar(255) COLLATE NOCASE
  , [ref_26] nvarchar(255) COLLATE NOCASE
  , [ref_27] nvarchar(255) COLLATE NOCASE
  , [ref_28] nvarchar(255) COLLATE NOCASE
  , [ref_29] nvarchar(255) COLLATE NOCASE
  , [ref_30] nvarchar(255) COLLATE NOCASE
  , [ref_31] nvarchar(255) COLLATE NOCASE
  , [ref_32] nvarchar(255) COLLATE NOCASE
  , [ref_33] nvarchar(255) COLLATE NOCASE
  , [ref_34] nvarchar(255) COLLATE NOCASE
  , [ref_35] nvarchar(255) COLLATE NOCASE
  , [ref_36] nvarchar(255) COLLATE NOCASE
  , [ref_37] nvarchar(255) COLLATE NOCASE
  , [ref_38] nvarchar(255) COLLATE NOCASE
  , [ref_39] nvarchar(255) COLLATE NOCASE
  , [ref_40] nvarchar(255) COLLATE NOCASE
  , [ref_remark1] ntext COLLATE NOCASE
  , [ref_remark2] ntext COLLATE NOCASE
  , [ref_remark3] ntext COLLATE NOCASE
  , [ref_remark4] ntext COLLATE NOCASE
  , [ref_remark5] ntext COLLATE NOCASE
);

CREATE TABLE [FlatRules] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [flr_flat_auto_id] bigint
  , [flr_acc_auto_id] bigint
  , [flr_index] int
  , [flr_name] nvarchar(255) COLLATE NOCASE
  , [flr_displayname] nvarchar(255) COLLATE NOCASE
  , [flr_amount] decimal(18,4)
  , [flr_day] int
  , [flr_interval] int
  , [flr_repeat] int
  , [flr_enabled] int
);

CREATE TABLE [FloorPlan] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [flr_caption] nvarchar(255) COLLATE NOCASE
  , [flr_key] nvarchar(255) COLLATE NOCASE
  , [flr_description] ntext COLLATE NOCASE
  , [flr_index] int
  , [flr_address] ntext COLLATE NOCASE
  , [flr_floor] nvarchar(255) COLLATE NOCASE
  , [flr_block] nvarchar(255) COLLATE NOCASE
  , [flr_blg_auto_id] bigint
  , [flr_enabled] int
  , [flr_own_auto_id] bigint
  , [flr_address2] ntext COLLATE NOCASE
);

CREATE TABLE [FloorPlanExpense] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [flx_flat_auto_id] bigint
  , [flx_flr_auto_id] bigint
  , [flx_datetime] datetime
  , [flx_enddatetime] datetime
  , [flx_price] decimal(18,4)
  , [flx_inv_auto_id] bigint
  , [flx_type] int
  , [flx_remark] ntext COLLATE NOCASE
);

CREATE TABLE [FloorPlanSection] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [fls_group_key] nvarchar(255) COLLATE NOCASE
  , [fls_flr_auto_id] bigint
  , [fls_index] int
  , [fls_key] nvarchar(255) COLLATE NOCASE
  , [fls_basecolumn] nvarchar(255) COLLATE NOCASE
  , [fls_subcolumn] nvarchar(255) COLLATE NOCASE
  , [fls_isvertical] int
  , [fls_location] nvarchar(255) COLLATE NOCASE
  , [fls_size] nvarchar(255) COLLATE NOCASE
  , [fls_graphic] image
  , [fls_description] ntext COLLATE NOCASE
  , [fls_allowbaseselected] int
  , [fls_forecolor] int
  , [fls_backcolor] int
  , [fls_enabled] int
  , [fls_font] nvarchar(255) COLLATE NOCASE
  , [fls_caption] nvarchar(255) COLLATE NOCASE
  , [fls_captionforecolor] int
  , [fls_captionbackcolor] int
  , [fls_captionfont] nvarchar(255) COLLATE NOCASE
  , [fls_extension] int
  , [fls_captionlocation] int
  , [fls_captionsize] int
  , [fls_type] int
  , [fls_highlightcolor] int
);

CREATE TABLE [FloorPlanSectionPrice] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [flp_fls_auto_id] bigint
  , [flp_paid_type] int
  , [flp_price] decimal(18,4)
  , [flp_deposit] decimal(18,4)
);

CREATE TABLE [GLDetails] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [gd_gl_auto_id] bigint
  , [gd_index] int
  , [gd_coa_auto_id] bigint
  , [gd_dr] decimal(18,4)
  , [gd_cr] decimal(18,4)
  , [gd_remark] ntext COLLATE NOCASE
  , [gd_ref] nvarchar(255) COLLATE NOCASE
);

CREATE TABLE [GLMaster] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [gl_code] nvarchar(255) COLLATE NOCASE
  , [gl_date] datetime
  , [gl_remark] ntext COLLATE NOCASE
  , [gl_kind] int
  , [gl_posted] int
  , [gl_enabled] int
  , [gl_flat_auto_id] bigint
);

CREATE TABLE [Invoice] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [inv_bank_auto_id] bigint
  , [inv_code] nvarchar(50) COLLATE NOCASE
  , [inv_cus_auto_id] bigint
  , [inv_flat_auto_id] bigint
  , [inv_payamount] decimal(18,4)
  , [inv_paydate] datetime
  , [inv_remark] ntext COLLATE NOCASE
  , [inv_usr_auto_id] bigint
);

CREATE TABLE [Language] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [LNG_Code] nvarchar(10) COLLATE NOCASE
  , [LNG_Key] nvarchar(255) COLLATE NOCASE
  , [LNG_String1] ntext COLLATE NOCASE
  , [LNG_String2] ntext COLLATE NOCASE
  , [LNG_String3] ntext COLLATE NOCASE
);

CREATE TABLE [Listings] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [lst_name] nvarchar(255) COLLATE NOCASE
  , [lst_othername] nvarchar(255) COLLATE NOCASE
  , [lst_index] int
  , [lst_type] int
  , [lst_enabled] int
);

CREATE TABLE [ListingsBank] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [lst_auto_id] bigint
  , [lst_bank_account] nvarchar(255) COLLATE NOCASE
  , [lst_coa_auto_id] bigint
  , [lst_bank_remark] ntext COLLATE NOCASE
  , [lst_bank_balance] decimal(18,4)
);

CREATE TABLE [Owner] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [own_name] nvarchar(255) COLLATE NOCASE
  , [own_contact] nvarchar(255) COLLATE NOCASE
  , [own_tel] nvarchar(255) COLLATE NOCASE
  , [own_fax] nvarchar(255) COLLATE NOCASE
  , [own_email] nvarchar(255) COLLATE NOCASE
  , [own_address] ntext COLLATE NOCASE
  , [own_remark] ntext COLLATE NOCASE
  , [own_account] nvarchar(255) COLLATE NOCASE
  , [own_enabled] int
  , [own_othername] nvarchar(255) COLLATE NOCASE
  , [own_type] int DEFAULT 1
  , [own_payable] nvarchar(255) COLLATE NOCASE
);

CREATE TABLE [PaymentLot] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [plot_code] nvarchar(255) COLLATE NOCASE
  , [plot_date] datetime
  , [plot_coa_auto_id] bigint
  , [plot_ref] nvarchar(255) COLLATE NOCASE
  , [plot_remark] ntext COLLATE NOCASE
  , [plot_enabled] int
  , [plot_usr_auto_id] bigint
  , [plot_timestamp] datetime
  , [plot_bank_auto_id] bigint
);

CREATE TABLE [PlayLog] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [plog_close_type] int
  , [plog_remark] nvarchar(255) COLLATE NOCASE
  , [plog_cust_percent] nvarchar(255) COLLATE NOCASE
  , [plog_closed] int
  , [plog_cus_auto_id] bigint
  , [plog_date] datetime
  , [plog_flr_auto_id] bigint
  , [plog_intime] datetime
  , [plog_number] int
  , [plog_timestamp] datetime
);

CREATE TABLE [PlayLogDevice] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [dev_id] bigint NOT NULL
  , [dev_ip] nvarchar(50) COLLATE NOCASE NOT NULL
  , [dev_number] nvarchar(200) COLLATE NOCASE NOT NULL
  , [dev_timestamp] datetime NULL
  , [dev_type] nvarchar(50) COLLATE NOCASE NOT NULL
);

CREATE TABLE [PlayLogTime] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [ptime_endtime] datetime
  , [ptime_cust_percent] nvarchar(255) COLLATE NOCASE
  , [ptime_amount] decimal(18,4)
  , [ptime_flr_auto_id] bigint
  , [ptime_fls_key] nvarchar(50) COLLATE NOCASE
  , [ptime_key] nvarchar(50) COLLATE NOCASE
  , [ptime_plog_auto_id] bigint
  , [ptime_prg_auto_id] bigint
  , [ptime_remark] nvarchar(255) COLLATE NOCASE
  , [ptime_starttime] datetime
  , [ptime_type] int
);

CREATE TABLE [PlayLogTimeLog] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [tlog_ptime_auto_id] bigint
  , [tlog_timestamp] datetime
);

CREATE TABLE [PlayLogTran] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [ptran_inv_auto_id] bigint
  , [ptran_datetime] datetime
  , [ptran_index] int
  , [ptran_name] nvarchar(255) COLLATE NOCASE
  , [ptran_paid] decimal(18,4)
  , [ptran_plog_auto_id] bigint
  , [ptran_price] decimal(18,4)
  , [ptran_price_ori] decimal(18,4)
  , [ptran_prod_auto_id] bigint
  , [ptran_ptime_auto_id] bigint
  , [ptran_qty] decimal(18,4)
  , [ptran_remark] nvarchar(255) COLLATE NOCASE
  , [ptran_total_hour] int
  , [ptran_usr_auto_id] bigint
);

CREATE TABLE [PlayPrice] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [plp_prg_auto_id] bigint
  , [plp_fls_auto_id] bigint
  , [plp_index] int
  , [plp_type] int
  , [plp_amount] decimal(18,4)
  , [plp_amount2] decimal(18,4)
);

CREATE TABLE [PlayPriceGrid] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [prg_backcolor] int
  , [prg_enabled] int
  , [prg_forecolor] int
  , [prg_index] int
  , [prg_key] nvarchar(50) COLLATE NOCASE
  , [prg_minuteprice] decimal(18,4)
  , [prg_minuteprice2] decimal(18,4)
  , [prg_name] nvarchar(100) COLLATE NOCASE
);

CREATE TABLE [PlayPriceGridDetail] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [prd_prg_auto_id] bigint
  , [prd_price] decimal(18,4)
  , [prd_time] decimal(18,4)
);

CREATE TABLE [Product] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [pro_code] nvarchar(255) COLLATE NOCASE
  , [pro_name] nvarchar(255) COLLATE NOCASE
  , [pro_remark] ntext COLLATE NOCASE
  , [pro_price] decimal(18,4)
  , [pro_percent] decimal(18,4)
  , [pro_percent_type] int
  , [pro_percent_min] decimal(18,4)
  , [pro_percent_max] decimal(18,4)
  , [pro_autorefresh] int
  , [pro_enabled] int
  , [pro_percent_times] decimal(18,4)
);

CREATE TABLE [Reminder] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [rem_date] datetime
  , [rem_title] nvarchar(255) COLLATE NOCASE
  , [rem_content] ntext COLLATE NOCASE
  , [rem_to] ntext COLLATE NOCASE
  , [rem_to_type] int
  , [rem_link_auto_id] bigint
  , [rem_link_type] int
  , [rem_remark] ntext COLLATE NOCASE
  , [rem_result] ntext COLLATE NOCASE
  , [rem_senddate] datetime
  , [rem_enabled] int
);

CREATE TABLE [SecurityList] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [sec_key] nvarchar(255) COLLATE NOCASE
  , [sec_name] nvarchar(255) COLLATE NOCASE
  , [sec_parent_auto_id] bigint
);

CREATE TABLE [Settings] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [SET_Key] nvarchar(100) COLLATE NOCASE
  , [SET_Value] ntext COLLATE NOCASE
);

CREATE TABLE [User] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [usr_ip] nvarchar(50) COLLATE NOCASE
  , [usr_isin] int
  , [usr_ping] datetime
  , [usr_last] datetime
  , [usr_login] nvarchar(255) COLLATE NOCASE
  , [usr_name] nvarchar(255) COLLATE NOCASE
  , [usr_password] nvarchar(255) COLLATE NOCASE
  , [usr_issystem] int
  , [usr_enabled] int
  , [usr_password_other] nvarchar(255) COLLATE NOCASE
);

CREATE TABLE [UserLog] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [log_usr_auto_id] bigint
  , [log_datetime] datetime
  , [log_group] nvarchar(255) COLLATE NOCASE
  , [log_type] int
  , [log_ref_auto_id] bigint
  , [log_description] ntext COLLATE NOCASE
);

CREATE TABLE [UserSecurity] (
    [_auto_id] INTEGER PRIMARY KEY AUTOINCREMENT
  , [uss_usr_auto_id] bigint
  , [uss_key] nvarchar(255) COLLATE NOCASE
);

-- The indexes that Program.Upgrade creates (its Settings markers below record them as done).
CREATE INDEX idx_plog_date ON PlayLog(plog_date);
CREATE INDEX idx_plog_flr_auto_id ON PlayLog(plog_flr_auto_id);
CREATE INDEX idx_plog_cus_auto_id ON PlayLog(plog_cus_auto_id);
CREATE INDEX idx_cus_code ON Customer(cus_code);
CREATE INDEX idx_cus_name ON Customer(cus_name);
CREATE INDEX idx_cus_othername ON Customer(cus_othername);
CREATE INDEX idx_cus_type ON Customer(cus_type);

-- Seed: what start-up needs.
-- The administrator (LoginForm compares usr_password as plain text): login admin, password admin.
INSERT INTO [User] (usr_login, usr_name, usr_password, usr_password_other, usr_issystem, usr_enabled, usr_isin, usr_ip)
    VALUES ('admin', 'admin', 'admin', '', 1, 1, 0, '');

INSERT INTO [Settings] (SET_Key, SET_Value) VALUES ('upgrade_playlog1', '1');
INSERT INTO [Settings] (SET_Key, SET_Value) VALUES ('upgrade_customer1', '1');

-- Account groups 1-3 have fixed meanings (Common.GetGroupPrefix: DE, RE, MA).
INSERT INTO [AccountGroup] (_auto_id, grp_code, grp_accname, grp_name) VALUES (1, '', '', '按金');
INSERT INTO [AccountGroup] (_auto_id, grp_code, grp_accname, grp_name) VALUES (2, '', '', '租金');
INSERT INTO [AccountGroup] (_auto_id, grp_code, grp_accname, grp_name) VALUES (3, '', '', '管理費');

-- One charge item (支出項目) for each group, which the charge rules, payments and receipts pick from.
INSERT INTO [Account] (acc_coa_auto_id, acc_code, acc_name, acc_othername, acc_grp_auto_id, acc_display) VALUES (-1, 'DE', '按金', '', 1, '');
INSERT INTO [Account] (acc_coa_auto_id, acc_code, acc_name, acc_othername, acc_grp_auto_id, acc_display) VALUES (-1, 'RE', '租金', '', 2, '');
INSERT INTO [Account] (acc_coa_auto_id, acc_code, acc_name, acc_othername, acc_grp_auto_id, acc_display) VALUES (-1, 'MA', '管理費', '', 3, '');

-- The two system expiry states: 0 unrented, 1 rented (ExpiryType); black on white.
INSERT INTO [Expiry] (exy_name, exy_forecolor, exy_backcolor, exy_type, exy_days, exy_remark, exy_enabled)
    VALUES ('未租', -16777216, -1, 0, 0, '', 1);
INSERT INTO [Expiry] (exy_name, exy_forecolor, exy_backcolor, exy_type, exy_days, exy_remark, exy_enabled)
    VALUES ('已租', -16777216, -1, 1, 0, '', 1);
