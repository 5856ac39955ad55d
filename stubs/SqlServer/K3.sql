-- Stand-in for SQL Server over SQLite: the ERP (K3) database's script, only the tables, columns and procedures that the program touches through SQLHelper.ClsCNK3.
-- ERP用户
create table t_user (FUserID int primary key, FName varchar(255))
go
-- ERP出入库单表头（审核时改状态、审核人、审核日期）
create table ICStockBill (FInterID int primary key, FStatus int default 0, FCheckerID int, FCheckDate datetime)
go
-- ERP投料单分录
create table ppbomentry (FICMOInterID int, FItemID int, FAuxQtyScrap decimal(28,10))
go
-- 已导入的EDI文件（查重用文件名）
create table EDI_NORDEVIK_EnvelopRec (HFileName varchar(255))
go
-- 内码计数器（GetICMaxNum）
create table ICMaxNum (FTableName varchar(50) primary key, FMaxNum int)
go
-- 单据号计数器（HX_GetICBillNo）
create table ICBillNo (FBillType varchar(50) primary key, FCurNo int)
go
-- 取表的下一个内码：计数器加 @Increment，新值由 @FInterID 带回
create procedure GetICMaxNum @TableName varchar(50), @FInterID int output, @Increment int, @UserID int
as begin
  insert into ICMaxNum (FTableName, FMaxNum) select @TableName, 1000 where not exists (select 1 from ICMaxNum where FTableName = @TableName);
  update ICMaxNum set FMaxNum = FMaxNum + @Increment where FTableName = @TableName;
  set @FInterID = (select FMaxNum from ICMaxNum where FTableName = @TableName)
end
go
-- 取单据类型的下一个单据号
create procedure HX_GetICBillNo @IsSave int, @BillType varchar(50)
as begin
  insert into ICBillNo (FBillType, FCurNo) select @BillType, 0 where not exists (select 1 from ICBillNo where FBillType = @BillType);
  update ICBillNo set FCurNo = FCurNo + 1 where FBillType = @BillType;
  select ltrim(FCurNo) FBillNo from ICBillNo where FBillType = @BillType
end
go
-- 审核领料单：把本程序的领料单（内码 @FInterID）写入ERP出入库单（未审核），随后由审核语句 update ICStockBill ... where finterid=@FInterID 记为已审核
create procedure h_p_k3_MateOutBillCheck @FInterID int
as begin
  insert into ICStockBill (FInterID, FStatus) select @FInterID, 0 where not exists (select 1 from ICStockBill where FInterID = @FInterID)
end
go
-- 已导入的EDI文件：内码和文件信息（WMS库里有同样一份，供文件列表用）
alter table EDI_NORDEVIK_EnvelopRec add HInterID bigint;
alter table EDI_NORDEVIK_EnvelopRec add HFilePath nvarchar(255);
alter table EDI_NORDEVIK_EnvelopRec add HMessageTypeCode nvarchar(50);
alter table EDI_NORDEVIK_EnvelopRec add HMessageType nvarchar(100);
alter table EDI_NORDEVIK_EnvelopRec add HSender nvarchar(100);
alter table EDI_NORDEVIK_EnvelopRec add HReceiver nvarchar(100);
alter table EDI_NORDEVIK_EnvelopRec add HRelationInterID bigint default 0;
alter table EDI_NORDEVIK_EnvelopRec add HMaker nvarchar(50);
alter table EDI_NORDEVIK_EnvelopRec add HMakeDate datetime
go
-- EDI文件明细
create table EDI_NORDEVIK_EnvelopRecEntry (HInterID bigint, HEntryID int, HSUPPLIERNO nvarchar(100), HNAME nvarchar(255), HPARTNO nvarchar(100),
  HDESCRIPTION nvarchar(255), HPONO nvarchar(100), HPOLINE int, HRELEASENO nvarchar(100), HPERIOD nvarchar(50), HDATEFROM nvarchar(50),
  HDATETO nvarchar(50), HQTY decimal(28,10), HCUMRELEASE decimal(28,10), HCUMRECEIPT decimal(28,10), HLASTDELDATE nvarchar(50),
  HLASTDELQTY decimal(28,10), HLASTDELNOTE nvarchar(100), HCREATIONDATE nvarchar(50), HPLANNER nvarchar(100), HBBA_CUSTOMER nvarchar(100),
  HBBAPLANT nvarchar(100), HSLOC nvarchar(100), HRelationInterID bigint default 0)
go
-- ERP销售订单表头（由EDI文件生成）
create table SEOrder (FInterID int primary key, FBillNo varchar(255), FTranType int, FDate datetime, FCustID int, FCurrencyID int,
  FFetchAdd varchar(255), FMangerID int, FDeptID int, FEmpID int, FSettleID int, FExchangeRate decimal(28,10), FExplanation varchar(255), FStatus int default 0)
go
-- ERP销售订单表体
create table SEOrderEntry (FInterID int, FEntryID int, FItemID int, FUnitID int, FQty decimal(28,10), FPrice decimal(28,10), FTaxPrice decimal(28,10),
  FAmount decimal(28,10), FTaxRate decimal(28,10), FTaxAmount decimal(28,10), FAllAmount decimal(28,10), FDate datetime, FNote varchar(255),
  FSourceBillNo varchar(255), FSourceTranType varchar(50), FSourceInterId int, FSourceEntryID int)
go
