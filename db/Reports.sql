-- 列表、报表、EDI导入：下架通知单、BOM单、EDI文件、AGV配送单、收料通知单表体、淘宝仓需求的表；
-- 各列表视图；条码出入库、追溯、异常，收发明细、领用汇总等报表过程。
-- 报表过程的日期参数是 'yyyy-MM-dd' 文本，与日期列的前10位按文本比较；文本条件为空时不过滤。

-- 下架通知单表头
create table Xs_SeDownStockBillMain (
  HInterID bigint not null primary key,
  HBillNo nvarchar(255),
  HDate datetime,
  HYear bigint,
  HPeriod bigint,
  HBillStatus int,
  HRemark nvarchar(255),
  HMaker nvarchar(255),
  HMakeDate nvarchar(255),
  HChecker nvarchar(255),
  HCheckDate nvarchar(255),
  HCloseMan nvarchar(255),
  HCloseDate nvarchar(255),
  HDeleteMan nvarchar(255),
  HDeleteDate nvarchar(255),
  HUpDater nvarchar(255),
  HUpDateDate nvarchar(255),
  HCusID bigint,
  HDeptID bigint,
  HEmpID bigint,
  HManagerID bigint
)
go
-- 下架通知单表体
create table Xs_SeDownStockBillSub (
  HInterID bigint,
  HEntryID int,
  HMaterID bigint,
  HUnitID bigint,
  HQty decimal(18,8),
  HWHID bigint,
  HSPID bigint,
  HBatchNo nvarchar(255),
  HSourceBillNo nvarchar(255),
  HRemark nvarchar(255)
)
go
-- BOM单表头
create table Gy_ICBomBillMain (
  HInterID bigint not null primary key,
  HBillNo nvarchar(255),
  HDate datetime,
  HYear bigint,
  HPeriod bigint,
  HBillStatus int,
  HRemark nvarchar(255),
  HMaker nvarchar(255),
  HMakeDate nvarchar(255),
  HChecker nvarchar(255),
  HCheckDate nvarchar(255),
  HCloseMan nvarchar(255),
  HCloseDate nvarchar(255),
  HDeleteMan nvarchar(255),
  HDeleteDate nvarchar(255),
  HUpDater nvarchar(255),
  HUpDateDate nvarchar(255)
)
go
-- 导入的EDI文件（ERP库里有同样一份，导入时按文件名查重用的是ERP库）
create table EDI_NORDEVIK_EnvelopRec (
  HInterID bigint not null primary key,
  HFileName nvarchar(255),
  HFilePath nvarchar(255),
  HMessageTypeCode nvarchar(50),
  HMessageType nvarchar(100),
  HSender nvarchar(100),
  HReceiver nvarchar(100),
  HRelationInterID bigint default 0,
  HMaker nvarchar(50),
  HMakeDate datetime,
  HBillStatus int default 1,
  HChecker nvarchar(50),
  HCheckDate nvarchar(50)
)
go
-- EDI文件明细
create table EDI_NORDEVIK_EnvelopRecEntry (
  HInterID bigint,
  HEntryID int,
  HSUPPLIERNO nvarchar(100),
  HNAME nvarchar(255),
  HPARTNO nvarchar(100),
  HDESCRIPTION nvarchar(255),
  HPONO nvarchar(100),
  HPOLINE int,
  HRELEASENO nvarchar(100),
  HPERIOD nvarchar(50),
  HDATEFROM nvarchar(50),
  HDATETO nvarchar(50),
  HQTY decimal(18,8),
  HCUMRELEASE decimal(18,8),
  HCUMRECEIPT decimal(18,8),
  HLASTDELDATE nvarchar(50),
  HLASTDELQTY decimal(18,8),
  HLASTDELNOTE nvarchar(100),
  HCREATIONDATE nvarchar(50),
  HPLANNER nvarchar(100),
  HBBA_CUSTOMER nvarchar(100),
  HBBAPLANT nvarchar(100),
  HSLOC nvarchar(100),
  HRelationInterID bigint default 0
)
go
-- AGV配送单表头
create table Kf_AGVRequestBillMain (
  HInterID bigint not null primary key,
  HBillNo nvarchar(255),
  HDate datetime,
  HBillStatus int,
  HRemark nvarchar(255),
  HMaker nvarchar(255),
  HMakeDate nvarchar(255)
)
go
-- AGV配送单表体
create table Kf_AGVRequestBillSub (
  HInterID bigint,
  HEntryID int,
  HMaterID bigint,
  HQty decimal(18,8),
  HWHID bigint,
  HSPID bigint,
  HRemark nvarchar(255)
)
go
-- 收料通知单表体（表头 Cg_POInStockBillMain_K3）
create table Cg_POInStockBillSub_K3 (
  HInterID bigint,
  HEntryID int,
  HMaterID bigint,
  HUnitID bigint,
  HQty decimal(18,8),
  HRemark nvarchar(255)
)
go
-- 淘宝仓需求（未审核调拨单的需求数量）
create table K3_Kf_MoveStockBill_Tmp (
  HItemID int identity(1,1) primary key,
  HMaterID bigint,
  HWHID bigint,
  HQty decimal(18,8),
  HDate datetime,
  HRemark nvarchar(255)
)
go
-- 由需求生成的计划订单（预测单）
create table K3_Sc_PPOrder (
  FInterID bigint,
  FBillNo nvarchar(100),
  FEntryID int,
  FItemID bigint,
  FQty decimal(18,8),
  FDate datetime,
  HSourceItemID bigint
)
go

-- 条码出入库明细：各库存单据扫描的条码（调拨单一出一入），带单据、条码档案和名称
create view h_v_Kf_BarCodeOutInList as
select a.HBillType, a.单据类型, a.HInterID, a.HEntryID, a.单据号, a.日期, a.HBillStatus, a.条码编号, a.HMaterID, a.HWHID,
  a.入库数量, a.出库数量, a.源单单号, a.制单人,
  case when a.入库数量 <> 0 then '入库' else '出库' end as 出入库方向,
  m.HNumber as 物料代码, m.HName as 物料名称, m.HModel as 规格型号, b.HBatchNo as 批号, b.HQty as 条码数量,
  w.HName as 仓库, p.HName as 仓位
from (
  select '1201' as HBillType, '采购入库单' as 单据类型, h.HInterID, s.HEntryID, h.HBillNo as 单据号, h.HDate as 日期, h.HBillStatus,
    s.HBarCode as 条码编号, s.HMaterID, s.HWhID as HWHID, s.HQty as 入库数量, 0 as 出库数量, s.HSourceBillNo as 源单单号, h.HMaker as 制单人
  from Kf_POStockInBillScheme s join Kf_POStockInBillMain h on h.HInterID = s.HInterID
  union all
  select '1203', '其他入库单', h.HInterID, s.HEntryID, h.HBillNo, h.HDate, h.HBillStatus, s.HBarCode, s.HMaterID, s.HWhID, s.HQty, 0, s.HSourceBillNo, h.HMaker
  from Kf_OtherInBillScheme s join Kf_OtherInBillMain h on h.HInterID = s.HInterID
  union all
  select '1204', '领用单', h.HInterID, s.HEntryID, h.HBillNo, h.HDate, h.HBillStatus, s.HBarCode, s.HMaterID, s.HWhID, 0, s.HQty, s.HSourceBillNo, h.HMaker
  from Kf_MateOutBillScheme s join Kf_MateOutBillMain h on h.HInterID = s.HInterID
  union all
  select '1205', '销售出库单', h.HInterID, s.HEntryID, h.HBillNo, h.HDate, h.HBillStatus, s.HBarCode, s.HMaterID, s.HWhID, 0, s.HQty, s.HSourceBillNo, h.HMaker
  from Kf_SellOutBillScheme s join Kf_SellOutBillMain h on h.HInterID = s.HInterID
  union all
  select '1206', '其他出库单', h.HInterID, s.HEntryID, h.HBillNo, h.HDate, h.HBillStatus, s.HBarCode, s.HMaterID, s.HWhID, 0, s.HQty, s.HSourceBillNo, h.HMaker
  from Kf_OtherOutBillScheme s join Kf_OtherOutBillMain h on h.HInterID = s.HInterID
  union all
  select '1207', '调拨单', h.HInterID, s.HEntryID, h.HBillNo, h.HDate, h.HBillStatus, s.HBarCode, s.HMaterID, s.HSCWhID, 0, s.HQty, s.HSourceBillNo, h.HMaker
  from Kf_MoveStockBillScheme s join Kf_MoveStockBillMain h on h.HInterID = s.HInterID
  union all
  select '1207', '调拨单', h.HInterID, s.HEntryID, h.HBillNo, h.HDate, h.HBillStatus, s.HBarCode, s.HMaterID, s.HWhID, s.HQty, 0, s.HSourceBillNo, h.HMaker
  from Kf_MoveStockBillScheme s join Kf_MoveStockBillMain h on h.HInterID = s.HInterID
) a
left join Gy_BarCodeBill b on b.HBarCode = a.条码编号
left join IF_Material m on m.HItemID = a.HMaterID
left join IF_Warehouse w on w.HItemID = a.HWHID
left join IF_StockPlace p on p.HItemID = b.HSPID
go

-- 库存单据明细（按单据行）：入库单据记入库数量，出库单据记出库数量
create view h_v_Kf_ICStockBillList as
select a.HBillType, a.单据类型, a.HInterID, a.HEntryID, a.单据号, a.日期, a.HYear, a.HPeriod, a.HBillStatus, a.HMaterID, a.HWHID, a.HDeptID,
  a.入库数量, a.出库数量, a.金额, a.批号, a.源单单号, a.制单人,
  m.HNumber as 物料代码, m.HName as 物料名称, m.HModel as 规格型号, u.HName as 计量单位,
  w.HNumber as 仓库代码, w.HName as 仓库, d.HNumber as 部门代码, d.HName as 部门
from (
  select '1201' as HBillType, '采购入库单' as 单据类型, h.HInterID, s.HEntryID, h.HBillNo as 单据号, h.HDate as 日期, h.HYear, h.HPeriod, h.HBillStatus,
    s.HMaterID, s.HUnitID, s.HWHID, h.HDeptID, s.HQty as 入库数量, 0 as 出库数量, s.HMoney as 金额, s.HBatchNo as 批号, s.HSourceBillNo as 源单单号, h.HMaker as 制单人
  from Kf_POStockInBillSub s join Kf_POStockInBillMain h on h.HInterID = s.HInterID
  union all
  select '1202', '产品入库单', h.HInterID, s.HEntryID, h.HBillNo, h.HDate, h.HYear, h.HPeriod, h.HBillStatus, s.HMaterID, s.HUnitID, s.HWHID, h.HDeptID, s.HQty, 0, s.HMoney, s.HBatchNo, s.HSourceBillNo, h.HMaker
  from Kf_ProductInBillSub s join Kf_ProductInBillMain h on h.HInterID = s.HInterID
  union all
  select '1203', '其他入库单', h.HInterID, s.HEntryID, h.HBillNo, h.HDate, h.HYear, h.HPeriod, h.HBillStatus, s.HMaterID, s.HUnitID, s.HWHID, h.HDeptID, s.HQty, 0, s.HMoney, s.HBatchNo, s.HSourceBillNo, h.HMaker
  from Kf_OtherInBillSub s join Kf_OtherInBillMain h on h.HInterID = s.HInterID
  union all
  select '1204', '领用单', h.HInterID, s.HEntryID, h.HBillNo, h.HDate, h.HYear, h.HPeriod, h.HBillStatus, s.HMaterID, s.HUnitID, s.HWHID, h.HDeptID, 0, s.HQty, s.HMoney, s.HBatchNo, s.HSourceBillNo, h.HMaker
  from Kf_MateOutBillSub s join Kf_MateOutBillMain h on h.HInterID = s.HInterID
  union all
  select '1205', '销售出库单', h.HInterID, s.HEntryID, h.HBillNo, h.HDate, h.HYear, h.HPeriod, h.HBillStatus, s.HMaterID, s.HUnitID, s.HWHID, h.HDeptID, 0, s.HQty, s.HMoney, s.HBatchNo, s.HSourceBillNo, h.HMaker
  from Kf_SellOutBillSub s join Kf_SellOutBillMain h on h.HInterID = s.HInterID
  union all
  select '1206', '其他出库单', h.HInterID, s.HEntryID, h.HBillNo, h.HDate, h.HYear, h.HPeriod, h.HBillStatus, s.HMaterID, s.HUnitID, s.HWHID, h.HDeptID, 0, s.HQty, s.HMoney, s.HBatchNo, s.HSourceBillNo, h.HMaker
  from Kf_OtherOutBillSub s join Kf_OtherOutBillMain h on h.HInterID = s.HInterID
) a
left join IF_Material m on m.HItemID = a.HMaterID
left join IF_Unit u on u.HItemID = a.HUnitID
left join IF_Warehouse w on w.HItemID = a.HWHID
left join IF_Department d on d.HItemID = a.HDeptID
go

-- 下架通知单列表
create view h_v_Xs_SeDownStockBillList as
select a.HInterID as hmainid, s.HEntryID as hsubid, a.HBillNo as 单据号, a.HDate as 日期,
  d.HName as 部门, c.HName as 客户, e.HName as 业务员, g.HName as 主管,
  m.HNumber as 物料代码, m.HName as 物料名称, m.HModel as 规格型号, u.HName as 计量单位, s.HQty as 数量,
  w.HName as 仓库, p.HName as 仓位, s.HBatchNo as 批号, s.HSourceBillNo as 源单单号, s.HRemark as 备注, a.HRemark as 表头备注,
  a.HMaker as 制单人, a.HChecker as 审核人, a.HCheckDate as 审核日期, a.HCloseMan as 关闭人, a.HDeleteMan as 作废人
from Xs_SeDownStockBillMain a
left join Xs_SeDownStockBillSub s on s.HInterID = a.HInterID
left join IF_Department d on d.HItemID = a.HDeptID
left join IF_Customer c on c.HItemID = a.HCusID
left join IF_Employee e on e.HItemID = a.HEmpID
left join IF_Employee g on g.HItemID = a.HManagerID
left join IF_Material m on m.HItemID = s.HMaterID
left join IF_Unit u on u.HItemID = s.HUnitID
left join IF_Warehouse w on w.HItemID = s.HWHID
left join IF_StockPlace p on p.HItemID = s.HSPID
go

-- EDI文件明细：零件号按客户零件号对照（Gy_MateNumRelation）带出物料和单位
create view h_v_EDI_NORDEVIK_EnvelopRecEntryList as
select e.HInterID, e.HEntryID, h.HFileName as 文件名, e.HPARTNO as 零件号, e.HDESCRIPTION as 零件名称,
  (select max(r.HMaterID) from Gy_MateNumRelation r where r.HNumber = e.HPARTNO) as hmaterid,
  (select k.HUnitID from K3_Material k where k.HItemID = (select max(r.HMaterID) from Gy_MateNumRelation r where r.HNumber = e.HPARTNO)) as HUnitID,
  e.HQTY as 要货数量, e.HPONO as 采购订单号, e.HPOLINE as 订单行号, e.HRELEASENO as 发布号, e.HPERIOD as 期间,
  e.HDATEFROM as 开始日期, e.HDATETO as 结束日期, e.HCUMRELEASE as 累计发布数量, e.HCUMRECEIPT as 累计收货数量,
  e.HLASTDELDATE as 最后交货日期, e.HLASTDELQTY as 最后交货数量, e.HLASTDELNOTE as 最后交货单号,
  e.HSUPPLIERNO as 供应商编号, e.HNAME as 供应商名称, e.HPLANNER as 计划员, e.HBBA_CUSTOMER as 客户, e.HBBAPLANT as 工厂, e.HSLOC as 库位,
  e.HCREATIONDATE as 创建日期
from EDI_NORDEVIK_EnvelopRecEntry e
join EDI_NORDEVIK_EnvelopRec h on h.HInterID = e.HInterID
go

-- EDI文件列表：文件及其明细
create view h_v_EDI_NORDEVIK_EnvelopRecList as
select h.HInterID, h.HInterID as hmainid, e.HEntryID as hsubid, h.HFileName as 文件名, h.HFilePath as 文件路径,
  h.HMessageTypeCode as 类型ID, h.HMessageType as 类型, e.hmaterid as HMaterID, e.零件号, e.零件名称, e.要货数量,
  e.采购订单号, e.订单行号, e.发布号, e.期间, e.开始日期, e.结束日期, e.累计发布数量, e.累计收货数量, e.供应商编号,
  h.HRelationInterID as HOrderInterID, h.HMaker as 导入人, h.HMakeDate as 导入日期
from EDI_NORDEVIK_EnvelopRec h
left join h_v_EDI_NORDEVIK_EnvelopRecEntryList e on e.HInterID = h.HInterID
go

-- AGV配送单列表
create view h_v_Kf_AGVRequestBillList as
select a.HInterID as hmainid, s.HEntryID as hsubid, a.HBillNo as 单据号, a.HDate as 日期,
  m.HNumber as 物料代码, m.HName as 物料名称, m.HModel as 规格型号, s.HQty as 数量,
  w.HName as 仓库, p.HName as 仓位, s.HRemark as 备注, a.HMaker as 制单人
from Kf_AGVRequestBillMain a
join Kf_AGVRequestBillSub s on s.HInterID = a.HInterID
left join IF_Material m on m.HItemID = s.HMaterID
left join IF_Warehouse w on w.HItemID = s.HWHID
left join IF_StockPlace p on p.HItemID = s.HSPID
go

-- 收料通知单列表（表头）
create view h_v_Cg_POInStockBillQuery_K3 as
select a.HInterID as hmainid, 0 as hsubid, a.HDate as 日期, '' as 部门, a.HBillNo as 单据号, '' as 送货单号, '' as 源单类型,
  '' as 供应商, '' as 检验结果, '' as 选单号, a.HMaker as 制单, '' as 检验, '' as 业务员, isnull(a.HChecker, '') as 审核, '' as 主管,
  a.HRemark as 备注, isnull(a.HCloseMan, '') as 关闭人
from Cg_POInStockBillMain_K3 a
go

-- 收料通知单表体
create view h_v_Cg_POInStockBillQuerySub_K3 as
select s.HInterID as HMainID, s.HEntryID as hsubid, m.HNumber as 物料代码, m.HName as 物料名称, m.HModel as 规格型号,
  u.HName as 计量单位, s.HQty as 数量, s.HRemark as 备注
from Cg_POInStockBillSub_K3 s
left join IF_Material m on m.HItemID = s.HMaterID
left join IF_Unit u on u.HItemID = s.HUnitID
go

-- 生产领料单（ERP）明细列表
create view h_v_Kf_MateOutBillList_K3 as
select a.HInterID as hmainid, s.HEntryID as hsubid, a.HBillNo as 单据号, a.HDate as 日期,
  s.HSourceInterID as 源单主ID, s.HSourceEntryID as 源单子ID, s.HSourceBillType as 源单类型, s.HSourceBillNo as 源单单号,
  a.HDeptID, d.HName as 领料部门, a.HSCWHID as hw, a.HSecManagerID as HFManagerID, a.HKeeperID as HSManagerID,
  f.HName as 发料员名称, k.HName as 领料员名称, a.HRemark as 表头备注, a.HExplanation as 领料用途,
  s.HMaterID as HItemID, s.HMaterID, m.HNumber as 物料代码, m.HName as 物料名称, m.HModel as 规格型号,
  s.HUnitID, u.HNumber as 计量单位代码, u.HName as 计量单位名称, s.HSCWHID as HSCStockID, w.HNumber as 发料仓库代码, w.HName as 发料仓库名称,
  s.HQty as 实发数量, s.HPrice as 单价, s.HMoney as 金额, s.HRemark as 备注
from Kf_MateOutBillMain_K3 a
join Kf_MateOutBillSub_K3 s on s.HInterID = a.HInterID
left join IF_Department d on d.HItemID = a.HDeptID
left join IF_Employee f on f.HItemID = a.HSecManagerID
left join IF_Employee k on k.HItemID = a.HKeeperID
left join IF_Material m on m.HItemID = s.HMaterID
left join IF_Unit u on u.HItemID = s.HUnitID
left join IF_Warehouse w on w.HItemID = s.HSCWHID
go

-- 条码出入库记录：日期、单据类型名称（全部）、单据号、条码、物料、批号、仓库、仓位、源单号、制单人
create procedure h_p_Kf_BarCodeOutInReport_New @HBDate varchar(50), @HEDate varchar(50), @HBillType nvarchar(100), @HBillNo nvarchar(100),
  @HBarCode nvarchar(100), @HMater nvarchar(100), @HBatchNo nvarchar(100), @HWHName nvarchar(100), @HSPName nvarchar(100),
  @HSourceBillNo nvarchar(100), @HMaker nvarchar(100)
as
begin
  select 单据类型, 单据号, 日期, 出入库方向, 条码编号, 物料代码, 物料名称, 规格型号, 批号, 入库数量, 出库数量, 仓库, 仓位, 源单单号, 制单人, HInterID, HMaterID
  from h_v_Kf_BarCodeOutInList
  where substring(日期, 1, 10) >= @HBDate and substring(日期, 1, 10) <= @HEDate
    and (@HBillType = '' or @HBillType = '全部' or 单据类型 = @HBillType)
    and (@HBillNo = '' or 单据号 like replace('%#%', '#', @HBillNo))
    and (@HBarCode = '' or 条码编号 like replace('%#%', '#', @HBarCode))
    and (@HMater = '' or 物料代码 like replace('%#%', '#', @HMater) or 物料名称 like replace('%#%', '#', @HMater))
    and (@HBatchNo = '' or 批号 like replace('%#%', '#', @HBatchNo))
    and (@HWHName = '' or 仓库 like replace('%#%', '#', @HWHName))
    and (@HSPName = '' or 仓位 like replace('%#%', '#', @HSPName))
    and (@HSourceBillNo = '' or 源单单号 like replace('%#%', '#', @HSourceBillNo))
    and (@HMaker = '' or 制单人 like replace('%#%', '#', @HMaker))
  order by 日期, 单据号, 条码编号
end
go

-- 条码出入库记录（旧）：参数顺序 日期、物料、仓库、仓位、批号、条码、单据类型名称、单据号
create procedure h_p_Kf_BarCodeOutInReport @HBDate varchar(50), @HEDate varchar(50), @HMater nvarchar(100), @HWHName nvarchar(100),
  @HSPName nvarchar(100), @HBatchNo nvarchar(100), @HBarCode nvarchar(100), @HBillType nvarchar(100), @HBillNo nvarchar(100)
as
begin
  exec h_p_Kf_BarCodeOutInReport_New @HBDate, @HEDate, @HBillType, @HBillNo, @HBarCode, @HMater, @HBatchNo, @HWHName, @HSPName, '', ''
end
go

-- VDA追溯：一个条码的全部出入库记录
create procedure h_p_Kf_BarCodeOutInReport_VDA @HBarCode nvarchar(100)
as
begin
  select 单据类型, 单据号, 日期, 出入库方向, 条码编号, 物料代码, 物料名称, 规格型号, 批号, 入库数量, 出库数量, 仓库, 仓位, 源单单号, 制单人, HInterID, HMaterID
  from h_v_Kf_BarCodeOutInList
  where 条码编号 = @HBarCode
  order by 日期, HInterID
end
go

-- 条码追溯（原料）：条码经过的单据
create procedure h_p_Kf_BarCodeBackInfoReport_MateInOut_M @HBarCode nvarchar(100)
as
begin
  exec h_p_Kf_BarCodeOutInReport_VDA @HBarCode
end
go

-- 条码追溯（原料）：用这个条码的原料（领用单的源单）生产的产品入库
create procedure h_p_Kf_BarCodeBackInfoReport_ProdInOut_M @HBarCode nvarchar(100)
as
begin
  select 单据类型, 单据号, 日期, 物料代码 as 产品代码, 物料名称 as 产品名称, 规格型号, 批号, 入库数量 as 数量, 仓库, 源单单号, 制单人, HInterID, HMaterID
  from h_v_Kf_ICStockBillList
  where HBillType = '1202'
    and 源单单号 in (select ms.HSourceBillNo from Kf_MateOutBillScheme sc
                   join Kf_MateOutBillSub ms on ms.HInterID = sc.HInterID and ms.HEntryID = sc.HEntryID
                   where sc.HBarCode = @HBarCode and ms.HSourceBillNo <> '')
  order by 日期, 单据号
end
go

-- 条码追溯：采购入库
create procedure h_p_Kf_BarCodeBackInfoReport_POStockIn_M @HBarCode nvarchar(100)
as
begin
  select 单据类型, 单据号, 日期, 条码编号, 物料代码, 物料名称, 规格型号, 批号, 入库数量 as 数量, 仓库, 仓位, 源单单号, 制单人, HInterID, HMaterID
  from h_v_Kf_BarCodeOutInList
  where 条码编号 = @HBarCode and HBillType = '1201'
  order by 日期, HInterID
end
go

-- 条码追溯：销售出库
create procedure h_p_Kf_BarCodeBackInfoReport_SellOut_M @HBarCode nvarchar(100)
as
begin
  select 单据类型, 单据号, 日期, 条码编号, 物料代码, 物料名称, 规格型号, 批号, 出库数量 as 数量, 仓库, 仓位, 源单单号, 制单人, HInterID, HMaterID
  from h_v_Kf_BarCodeOutInList
  where 条码编号 = @HBarCode and HBillType = '1205'
  order by 日期, HInterID
end
go

-- 条码追溯：产品入库
create procedure h_p_Kf_BarCodeBackInfoReport_ProdIn_M @HBarCode nvarchar(100)
as
begin
  exec h_p_Kf_BarCodeBackInfoReport_ProdInOut_M @HBarCode
end
go

-- 批次追溯（原料）：批号（和物料代码）的条码出入库记录
create procedure h_p_Kf_BarCodeBackInfoReport_MateInOut_BatchNo_M @HBatchNo nvarchar(100), @HMater nvarchar(100)
as
begin
  select 单据类型, 单据号, 日期, 出入库方向, 条码编号, 物料代码, 物料名称, 规格型号, 批号, 入库数量, 出库数量, 仓库, 仓位, 源单单号, 制单人, HInterID, HMaterID
  from h_v_Kf_BarCodeOutInList
  where 批号 = @HBatchNo and (@HMater = '' or 物料代码 = @HMater)
  order by 日期, HInterID
end
go

-- 批次追溯（原料）：领用这个批次原料的源单生产的产品入库
create procedure h_p_Kf_BarCodeBackInfoReport_ProdInOut_BatchNo_M @HBatchNo nvarchar(100), @HMater nvarchar(100)
as
begin
  select 单据类型, 单据号, 日期, 物料代码 as 产品代码, 物料名称 as 产品名称, 规格型号, 批号, 入库数量 as 数量, 仓库, 源单单号, 制单人, HInterID, HMaterID
  from h_v_Kf_ICStockBillList
  where HBillType = '1202'
    and 源单单号 in (select 源单单号 from h_v_Kf_ICStockBillList
                   where HBillType = '1204' and 批号 = @HBatchNo and (@HMater = '' or 物料代码 = @HMater) and 源单单号 <> '')
  order by 日期, 单据号
end
go

-- 条码异常查询：条件内的条码出入库合计，出库多于入库、结存多于条码数量或条码档案里没有的条码
create procedure h_p_WMS_BarCodeStatusQuery_New @HBDate varchar(50), @HEDate varchar(50), @HBillType nvarchar(100), @HBillNo nvarchar(100),
  @HBarCode nvarchar(100), @HMater nvarchar(100), @HBatchNo nvarchar(100), @HWHName nvarchar(100), @HSPName nvarchar(100),
  @HSourceBillNo nvarchar(100), @HMaker nvarchar(100)
as
begin
  select 条码编号, 物料代码, 物料名称, 规格型号, 批号, 条码数量, sum(入库数量) as 入库数量, sum(出库数量) as 出库数量,
    sum(入库数量) - sum(出库数量) as 结存数量,
    case when 条码数量 is null then '条码档案中没有此条码'
         when sum(入库数量) - sum(出库数量) < 0 then '出库数量大于入库数量'
         else '结存数量大于条码数量' end as 异常原因
  from h_v_Kf_BarCodeOutInList
  where substring(日期, 1, 10) >= @HBDate and substring(日期, 1, 10) <= @HEDate
    and (@HBillType = '' or @HBillType = '全部' or 单据类型 = @HBillType)
    and (@HBillNo = '' or 单据号 like replace('%#%', '#', @HBillNo))
    and (@HBarCode = '' or 条码编号 like replace('%#%', '#', @HBarCode))
    and (@HMater = '' or 物料代码 like replace('%#%', '#', @HMater) or 物料名称 like replace('%#%', '#', @HMater))
    and (@HBatchNo = '' or 批号 like replace('%#%', '#', @HBatchNo))
    and (@HWHName = '' or 仓库 like replace('%#%', '#', @HWHName))
    and (@HSPName = '' or 仓位 like replace('%#%', '#', @HSPName))
    and (@HSourceBillNo = '' or 源单单号 like replace('%#%', '#', @HSourceBillNo))
    and (@HMaker = '' or 制单人 like replace('%#%', '#', @HMaker))
  group by 条码编号, 物料代码, 物料名称, 规格型号, 批号, 条码数量
  having 条码数量 is null or sum(入库数量) - sum(出库数量) < 0 or sum(入库数量) - sum(出库数量) > 条码数量
  order by 条码编号
end
go

-- 物料收发明细：每个物料一行期初（期末数量 = 起始期间前的结存），各期间一行收发，一行期末；
-- 界面逐行把上一行的期末数量加收减发作为本行的期末数量，单价取第一行
create procedure h_p_Kf_PStockInOutReport @HBYear int, @HBPeriod int, @HEYear int, @HEPeriod int, @HBMater nvarchar(100), @HEMater nvarchar(100), @Type int
as
begin
  set @HBYear = isnull(@HBYear, 0) * 100 + isnull(@HBPeriod, 0);
  set @HEYear = isnull(@HEYear, 9999) * 100 + isnull(@HEPeriod, 99);
  select 物料代码, 物料名称, 规格型号, 计量单位, 年度, 期间, 摘要, 入库数量, 出库数量, 期末数量, 期末单价, 期末金额
  from (
    select 物料代码, 物料名称, 规格型号, 计量单位, 0 as 年度, 0 as 期间, 0 as 排序, '期初结存' as 摘要, 0 as 入库数量, 0 as 出库数量,
      sum(case when HYear * 100 + HPeriod < @HBYear then 入库数量 - 出库数量 else 0 end) as 期末数量,
      case when sum(入库数量) = 0 then 0 else sum(case when 入库数量 <> 0 then isnull(金额, 0) else 0 end) / sum(入库数量) end as 期末单价,
      cast(0 as decimal(18,8)) as 期末金额
    from h_v_Kf_ICStockBillList
    where HBillStatus in (2, 3) and HYear * 100 + HPeriod <= @HEYear
      and (@HBMater = '' or 物料代码 >= @HBMater) and (@HEMater = '' or 物料代码 <= @HEMater)
    group by 物料代码, 物料名称, 规格型号, 计量单位
    union all
    select 物料代码, 物料名称, 规格型号, 计量单位, HYear, HPeriod, 1, '本期发生', sum(入库数量), sum(出库数量), 0, 0, 0
    from h_v_Kf_ICStockBillList
    where HBillStatus in (2, 3) and HYear * 100 + HPeriod >= @HBYear and HYear * 100 + HPeriod <= @HEYear
      and (@HBMater = '' or 物料代码 >= @HBMater) and (@HEMater = '' or 物料代码 <= @HEMater)
    group by 物料代码, 物料名称, 规格型号, 计量单位, HYear, HPeriod
    union all
    select 物料代码, 物料名称, 规格型号, 计量单位, 9999, 99, 2, '期末结存', 0, 0, 0, 0, 0
    from h_v_Kf_ICStockBillList
    where HBillStatus in (2, 3) and HYear * 100 + HPeriod <= @HEYear
      and (@HBMater = '' or 物料代码 >= @HBMater) and (@HEMater = '' or 物料代码 <= @HEMater)
    group by 物料代码, 物料名称, 规格型号, 计量单位
  ) a
  order by 物料代码, 排序, 年度, 期间
end
go

-- 领用汇总表：日期内已审核领用单按部门、仓库、物料汇总；部门、仓库、物料按代码范围（空为不限）
create procedure h_p_Kf_MateOutSumReport @HBDate varchar(50), @HEDate varchar(50), @HBDept nvarchar(100), @HEDept nvarchar(100),
  @HBWh nvarchar(100), @HEWh nvarchar(100), @HBMater nvarchar(100), @HEMater nvarchar(100)
as
begin
  select 部门代码, 部门, 仓库代码, 仓库, 物料代码, 物料名称, 规格型号, 计量单位, sum(出库数量) as 数量, sum(金额) as 金额, HMaterID
  from h_v_Kf_ICStockBillList
  where HBillType = '1204' and HBillStatus in (2, 3)
    and substring(日期, 1, 10) >= @HBDate and substring(日期, 1, 10) <= @HEDate
    and (@HBDept = '' or 部门代码 >= @HBDept) and (@HEDept = '' or 部门代码 <= @HEDept)
    and (@HBWh = '' or 仓库代码 >= @HBWh) and (@HEWh = '' or 仓库代码 <= @HEWh)
    and (@HBMater = '' or 物料代码 >= @HBMater) and (@HEMater = '' or 物料代码 <= @HEMater)
  group by 部门代码, 部门, 仓库代码, 仓库, 物料代码, 物料名称, 规格型号, 计量单位, HMaterID
  order by 部门代码, 仓库代码, 物料代码
end
go

-- 物料出入库记录（F3）
create procedure h_p_IF_ICStockBillList @HMaterID bigint
as
begin
  select 单据类型, 单据号, 日期, 物料代码, 物料名称, 规格型号, 批号, 入库数量, 出库数量, 仓库, 部门, 源单单号, 制单人, HInterID, HMaterID
  from h_v_Kf_ICStockBillList
  where HMaterID = @HMaterID
  order by 日期, 单据号
end
go

-- 淘宝仓需求数量列表
create procedure h_p_Kf_UnCheckMoveStockBill_TB
as
begin
  select t.HItemID, t.HMaterID, m.HNumber as 物料代码, m.HName as 物料名称, m.HModel as 规格型号, t.HQty as 需求数量,
    w.HName as 仓库, t.HDate as 日期, t.HRemark as 备注
  from K3_Kf_MoveStockBill_Tmp t
  left join IF_Material m on m.HItemID = t.HMaterID
  left join IF_Warehouse w on w.HItemID = t.HWHID
  order by t.HItemID
end
go

-- 由选中的需求（@HItemIDs 为 ",5,12," 形式）生成计划订单
create procedure h_p_K3_Sc_PPOrder_Add @FInterID bigint, @FBillNo nvarchar(100), @HItemIDs nvarchar(4000)
as
begin
  insert into K3_Sc_PPOrder (FInterID, FBillNo, FEntryID, FItemID, FQty, FDate, HSourceItemID)
  select @FInterID, @FBillNo, row_number() over (order by HItemID), HMaterID, HQty, getdate(), HItemID
  from K3_Kf_MoveStockBill_Tmp
  where @HItemIDs like replace('%,#,%', '#', ltrim(HItemID))
end
go

-- IC领料转单：原生产任务单（@HInterID）的领料行与目标生产任务单（@HInterID2，两者都由任务单选择得来）的同物料申请行对照，行序同 h_v_Kf_MateOutBillList_K3 的列表；
-- 蓝字单的源单即目标任务单（与从申请单领料时相同：源单类型 85，源单子ID 为任务单行）
create procedure h_p_IC_MateOutBillList @HInterID bigint, @HInterID2 bigint
as
begin
  select a.实发数量 as 领料数量,
    isnull((select sum(r.HQty) from Kf_MateOutRequestBillSub r where r.HICMOInterID = @HInterID2 and r.HMaterID = a.HMaterID), 0) as 申请数量,
    @HInterID2 as 申请主ID,
    isnull((select min(r.HICMOEntryID) from Kf_MateOutRequestBillSub r where r.HICMOInterID = @HInterID2 and r.HMaterID = a.HMaterID), 0) as 申请子ID,
    '85' as 申请类型,
    (select t.HNumber from K3_ICMOBill t where t.HItemID = @HInterID2) as 申请单据号
  from h_v_Kf_MateOutBillList_K3 a
  where a.源单主ID = @HInterID
  order by a.单据号 desc, a.hsubid
end
go
