-- The tables of module40: the standard code tables that DlgStdCode lists, the outbound
-- applications that DlgOutQuery finds, and the bulk goods of ClsBulkSyn. No data rows.
-- sqlite3 module40.db < db/schema.sql

CREATE TABLE CiqS_C_Container_Scale (X_code varchar(20) PRIMARY KEY, X_Name varchar(200));
CREATE TABLE CiqS_C_Country_Region (X_code varchar(20) PRIMARY KEY, X_CnName varchar(200), X_EnName varchar(200));
CREATE TABLE CiqS_C_Dom_Region (X_Code varchar(20) PRIMARY KEY, X_CnName varchar(200), X_EnName varchar(200));
CREATE TABLE CiqS_C_Ent_Eco_Type (X_code varchar(20) PRIMARY KEY, X_Name varchar(200));
CREATE TABLE CiqS_C_Exp_Cert (X_code varchar(20) PRIMARY KEY, X_Name varchar(200));
CREATE TABLE CiqS_C_Exp_Decl_Type (X_code varchar(20) PRIMARY KEY, X_Name varchar(200));
CREATE TABLE CiqS_C_Exp_Note (X_code varchar(20) PRIMARY KEY, X_Name varchar(200));
CREATE TABLE CiqS_C_For_Port (X_Code varchar(20) PRIMARY KEY, X_CName varchar(200), X_Ename varchar(200));
CREATE TABLE CiqS_C_Measure_Unit (X_code varchar(20) PRIMARY KEY, X_CNAME varchar(200), X_ENAME varchar(200));
CREATE TABLE CiqS_C_Money_Kind (X_code varchar(20) PRIMARY KEY, X_Name varchar(200));
CREATE TABLE CiqS_C_Trade_Mode (X_code varchar(20) PRIMARY KEY, X_Name varchar(200));
CREATE TABLE CiqS_C_Transport_Mode_Dev (X_code varchar(20) PRIMARY KEY, X_Name varchar(200), X_EName varchar(200));
CREATE TABLE CiqS_C_Usage (X_code varchar(20) PRIMARY KEY, X_Name varchar(200));
CREATE TABLE CiqS_T_Domestic_Port (PORT_CODE varchar(20) PRIMARY KEY, PORT_CNAME varchar(200), PORT_ENAME varchar(200));
CREATE TABLE CiqS_T_HS_CODE (HS_CODE varchar(20) PRIMARY KEY, HS_CNAME varchar(200), HS_ENAME varchar(200));
CREATE TABLE CiqS_T_Org_Info (Org_Code varchar(20) PRIMARY KEY, Org_Cname varchar(200), Org_Ename varchar(200));
CREATE TABLE CiqS_T_Pack_Type (Pack_Type_Code varchar(20) PRIMARY KEY, Pack_Cname varchar(200), Pack_Ename varchar(200));

CREATE TABLE Ciq_Out_Apl (
  inv_no varchar(20) PRIMARY KEY,
  SendFlag integer NOT NULL DEFAULT 0, -- 0 to 3, as the status box of DlgOutQuery lists them
  Input_date varchar(19),              -- 'yyyy-MM-dd HH:mm:ss'
  Out_apl_no varchar(20),
  Consignor_code varchar(20),
  Consignor_cn varchar(200)
);

CREATE TABLE Ciq_Out_Apl_Bulk_Goods (
  BulkNo varchar(200),
  RegNo varchar(200),
  BulkType varchar(200),
  Serial varchar(200),
  HsCode varchar(200),
  Model varchar(200),
  CiqType varchar(200),
  CnName varchar(200),
  CnName_Sta varchar(200),
  EnName varchar(200),
  EnName_Sta varchar(200),
  Quantity varchar(200),
  QuantityUnitCode varchar(200),
  QuantityUnit varchar(200),
  Quantity_Sta varchar(200),
  QuantityUnitCode_Sta varchar(200),
  QuantityUnit_Sta varchar(200),
  Weight varchar(200),
  WeightUnitCode varchar(200),
  WeightUnit varchar(200),
  Weight_Sta varchar(200),
  WeightUnitCode_Sta varchar(200),
  WeightUnit_Sta varchar(200),
  PackQuantity varchar(200),
  PackUnitCode varchar(200),
  PackUnit varchar(200),
  Price varchar(200),
  Amount varchar(200),
  MoneyUnitCode varchar(200),
  MoneyUnit varchar(200),
  ManuPlaceCode varchar(200),
  ManuPlace varchar(200),
  PurposeCode varchar(200),
  PurposeName varchar(200),
  CHECKUP_TYPE_CODE varchar(200),
  CHECKUP_TYPE_NAME varchar(200),
  INSP_MODE_CODE varchar(200),
  INSP_MODE_NAME varchar(200),
  CHECKUP_WORK_CODE varchar(200),
  CHECKUP_WORK_NAME varchar(200),
  CONDITION_FLAG_CODE varchar(200),
  CONDITION_FLAG_NAME varchar(200),
  ManuCode varchar(200),
  ManuName varchar(200),
  EnterpriseCode varchar(200)
);
