-- 源单与弹窗：各单据选单（DAL Cls_S_*）读的源单视图、F1/F2/F3/F12 弹窗的视图和过程、期初、IC卡等。
-- 本程序自己的单据（Kf_* 表）与库存（Kf_ICInventory）上的视图带出代码、名称；
-- 接口/ERP的源单本程序只读：视图 h_v_X 读同名的表 X（由接口写入），表里只有程序读的列、
-- 主键 hmainid/hsubid、单据类型和选单过滤用的数量列。

-- ===================== 表 =====================

-- IC卡：卡号、卡类型（'审核卡' 带ERP用户）、持卡职员
create table Gy_ICCard (
  HCardNo nvarchar(100),
  HCardType nvarchar(50),
  HK3UserID int,
  HEmpID bigint
)
go

-- 期初库存：仓库期初（HBillType 1299，按 HWHID）、委外供应商期初（HBillType 120001，按 HSpID）
create table Kf_InitStockBill (
  HYear int,
  HPeriod int,
  HBillType varchar(20),
  HDate datetime,
  HMaterID bigint,
  HUnitID bigint,
  HWHID bigint,
  HBeginQty decimal(18,8),
  HBeginBal decimal(18,8),
  HMaker nvarchar(100),
  HMakeDate datetime,
  HSpID bigint,
  HReceiveQty decimal(18,8),
  HSendQty decimal(18,8),
  HEndQty decimal(18,8),
  HReceiveBal decimal(18,8),
  HSendBal decimal(18,8),
  HEndBal decimal(18,8),
  HRemark nvarchar(255),
  HBatchNo nvarchar(100)
)
go

-- 生产任务单行（MOHInterID/MOHEnterID）与领料申请单行（SQHInterID/SQHEntryID）的对照
create table KF_K3MOSQ (
  MOHInterID bigint,
  MOHEnterID bigint,
  SQHInterID bigint,
  SQHEntryID bigint
)
go

-- ERP仓位的所属仓库和容量（h_p_K3_GetStockByStockPlace / h_p_K3_GetStockPlaceByStock）
create table K3_StockPlaceCapacity (
  HSPID bigint,
  HWHID bigint,
  HMaxQty decimal(18,8)
)
go

-- ===================== 本程序的单据与库存上的视图 =====================

-- 即时库存（物料+仓库+仓位+批次）
create view h_v_KF_ICInventoryList as
select k.HMaterID, m.HNumber as 物料代码, m.HName as 物料名称, m.HModel as 规格型号,
  m.HUnitID, u.HNumber as 计量单位代码, u.HName as 计量单位名称,
  k.HWHID, w.HNumber as 仓库代码, w.HName as 仓库名称,
  k.HSPID, p.HNumber as 仓位代码, p.HName as 仓位名称,
  k.HBatchNo as 批次, k.HQty as 即时库存
from Kf_ICInventory k
left join IF_Material m on m.HItemID = k.HMaterID
left join IF_Unit u on u.HItemID = m.HUnitID
left join IF_Warehouse w on w.HItemID = k.HWHID
left join IF_StockPlace p on p.HItemID = k.HSPID
go

-- 采购入库记录（F1）
create view h_v_Kf_POStockInBillList as
select a.HInterID as hmainid, s.HEntryID as hsubid, '1201' as HBillType, a.HBillNo as 单据号, a.HDate as 日期,
  c.HName as 供应商, s.HMaterID, m.HNumber as 物料代码, m.HName as 物料名称, m.HModel as 规格型号, u.HName as 计量单位,
  s.HBatchNo as 批次, s.HQty as 数量, s.HPrice as 单价, s.HMoney as 金额, w.HName as 仓库, s.HRemark as 备注, a.HMaker as 制单人
from Kf_POStockInBillMain a
join Kf_POStockInBillSub s on s.HInterID = a.HInterID
left join IF_Supplier c on c.HItemID = a.HSupID
left join IF_Material m on m.HItemID = s.HMaterID
left join IF_Unit u on u.HItemID = s.HUnitID
left join IF_Warehouse w on w.HItemID = s.HWHID
go

-- 销售出库记录（F2）
create view h_v_Kf_SellOutBillList as
select a.HInterID as hmainid, s.HEntryID as hsubid, '1205' as HBillType, a.HBillNo as 单据号, a.HDate as 日期,
  c.HName as 客户, s.HMaterID, m.HNumber as 物料代码, m.HName as 物料名称, m.HModel as 规格型号, u.HName as 计量单位,
  s.HBatchNo as 批次, s.HQty as 数量, s.HPrice as 单价, s.HMoney as 金额, w.HName as 仓库, s.HRemark as 备注, a.HMaker as 制单人
from Kf_SellOutBillMain a
join Kf_SellOutBillSub s on s.HInterID = a.HInterID
left join IF_Customer c on c.HItemID = a.HSupID
left join IF_Material m on m.HItemID = s.HMaterID
left join IF_Unit u on u.HItemID = s.HUnitID
left join IF_Warehouse w on w.HItemID = s.HWHID
go

-- 销售出库单行（委外调整单选单）：实发数量、退库数量（已关联数量）、红蓝单标记
create view h_v_Kf_EntrustCheckStockBillList as
select a.HInterID as hmainid, s.HEntryID as hsubid, '1205' as HBillType, a.HBillNo as 源单单号, a.HDate as 日期,
  case when a.HRedBlueFlag = 1 then '红字' else '蓝字' end as 红蓝单标记,
  a.HDeptID, d.HName as 部门, a.HKeeperID, k.HName as 保管员, a.HSupID, c.HName as 客户,
  a.HEmpID, e.HName as 业务员, a.HManagerID, g.HName as 主管, a.HSecManagerID, v.HName as 验收员,
  s.HMaterID, m.HNumber as 物料代码, m.HName as 物料名称, m.HModel as 规格型号, m.HSubjoin as 附加属性, m.HColor as 颜色,
  s.HUnitID, u.HName as 计量单位, u.HNumber as 计量单位代码, s.HWHID, w.HNumber as 发货仓库代码, w.HName as 发货仓库,
  s.HPrice as 单价, s.HQty as 实发数量, isnull(s.HRelationQty, 0) as 退库数量,
  s.HSeOrderInterID as 销售订单主内码, s.HSeOrderEntryID as 销售订单子内码, s.HSeOrderBillNo as 销售订单号,
  s.HPOOrderInterID as 采购订单主内码, s.HPOOrderEntryID as 采购订单子内码, s.HPOOrderBillNo as 采购订单号
from Kf_SellOutBillMain a
join Kf_SellOutBillSub s on s.HInterID = a.HInterID
left join Gy_Department d on d.HItemID = a.HDeptID
left join Gy_Employee k on k.HItemID = a.HKeeperID
left join Gy_Customer c on c.HItemID = a.HSupID
left join Gy_Employee e on e.HItemID = a.HEmpID
left join Gy_Employee g on g.HItemID = a.HManagerID
left join Gy_Employee v on v.HItemID = a.HSecManagerID
left join Gy_Material m on m.HItemID = s.HMaterID
left join Gy_Unit u on u.HItemID = s.HUnitID
left join Gy_Warehouse w on w.HItemID = s.HWHID
go

-- 工序委外发出单行（工序委外接收选单）：应收数量 = 发出数量 - 已接收（关联）数量，已接收取选此行做的委外工序入库单行（源单内码）
create view h_v_Kf_EntrustProcOutBillList_Source as
select a.HInterID as hmainid, s.HEntryID as hsubid, '1233' as 类型, a.HBillNo as 单据号, a.HDate as 日期,
  a.HDeptID, d.HName as 部门名称, a.HSupID, c.HName as 加工单位,
  s.HMaterID, m.HNumber as 物料代码, m.HName as 物料名称, m.HModel as 规格型号,
  s.HUnitID, u.HNumber as 计量单位代码, u.HName as 计量单位名称,
  s.HProcID, p.HNumber as 工序代码, p.HName as 工序名称,
  s.HQty - isnull((select sum(r.HQty) from Kf_EntrustProcInBillSub r where r.HSourceBillType = '1233' and r.HSourceInterID = s.HInterID and r.HSourceEntryID = s.HEntryID), 0) as 应收数量
from Kf_EntrustProcOutBillMain a
join Kf_EntrustProcOutBillSub s on s.HInterID = a.HInterID
left join IF_Department d on d.HItemID = a.HDeptID
left join IF_Supplier c on c.HItemID = a.HSupID
left join IF_Material m on m.HItemID = s.HMaterID
left join IF_Unit u on u.HItemID = s.HUnitID
left join Gy_Process p on p.HItemID = s.HProcID
go

-- 委外发料单（ERP）明细：做红字单用
create view h_v_Kf_EntrustOutBillList_K3 as
select a.HInterID as hmainid, s.HEntryID as hsubid, a.HBillNo as 单据号, a.HDate as 日期,
  s.HSourceInterID as 源单主ID, s.HSourceEntryID as 源单子ID, s.HSourceTranType as 源单类型, s.HSourceBillNo as 源单单号,
  a.HDeptID, d.HName as 领料部门, a.HSecManagerID as HFManagerID, f.HName as 发料员名称, a.HKeeperID as HSManagerID, k.HName as 领料员名称,
  s.HMaterID as HItemID, m.HNumber as 物料代码, m.HName as 物料名称, m.HModel as 规格型号,
  s.HUnitID, u.HNumber as 计量单位代码, u.HName as 计量单位名称, s.HWhID as HSCStockID, w.HNumber as 发料仓库代码, w.HName as 发料仓库名称,
  s.HPrice as 单价, s.HAmount as 金额, s.HQty as 实发数量, s.HRemark as 备注
from Kf_EntrustOutBillMain_K3 a
join Kf_EntrustOutBillSub_K3 s on s.HInterID = a.HInterID
left join IF_Department d on d.HItemID = a.HDeptID
left join IF_Employee f on f.HItemID = a.HSecManagerID
left join IF_Employee k on k.HItemID = a.HKeeperID
left join IF_Material m on m.HItemID = s.HMaterID
left join IF_Unit u on u.HItemID = s.HUnitID
left join IF_Warehouse w on w.HItemID = s.HWhID
go

-- 领料申请单行：申请数量、已领（关联）数量，作废人为空的可用；已领取按此行领料的生产领料单行（申请单内码，红字单为负数）
create view h_v_Kf_MateOutRequestBillList as
select a.HInterID as hmainid, s.HEntryID as hsubid, '1214' as HBillType, a.HBillNo as 单据号, a.HDate as 日期,
  a.HDeptID, d.HName as 申请部门, a.HEmpID, e.HName as 申请人,
  s.HMaterID, m.HNumber as 物料代码, m.HName as 物料名称, m.HModel as 规格型号,
  s.HUnitID, u.HNumber as 计量单位代码, u.HName as 计量单位, s.HWHID, w.HNumber as 仓库代码, w.HName as 仓库,
  s.HQty as 申请数量,
  isnull((select sum(r.HQty) from Kf_MateOutBillSub_K3 r where r.HRequestInterID = s.HInterID and r.HRequestEntryID = s.HEntryID), 0) as 关联数量,
  s.HPrice as 单价, s.HMoney as 金额, s.HRemark as 表体备注,
  s.HICMOInterID as 生产订单ID, s.HICMOEntryID as 源单子内码, s.HICMOBillNo as 生产订单号,
  isnull(a.HDeleteMan, '') as 作废人
from Kf_MateOutRequestBillMain a
join Kf_MateOutRequestBillSub s on s.HInterID = a.HInterID
left join IF_Department d on d.HItemID = a.HDeptID
left join IF_Employee e on e.HItemID = a.HEmpID
left join IF_Material m on m.HItemID = s.HMaterID
left join IF_Unit u on u.HItemID = s.HUnitID
left join IF_Warehouse w on w.HItemID = s.HWHID
go

-- 仓库期初（h_p_Kf_InitStockBill 的结果即此视图一个仓库的行，另补上没有期初的物料）
create view h_v_Kf_InitStockBill as
select b.HWHID, b.HMaterID, b.HUnitID, m.HNumber as 物料代码, m.HName as 物料名称, m.HModel as 规格型号, u.HName as 单位,
  b.HBatchNo as 批次, b.HBeginQty as 数量, b.HBeginBal as 金额, b.HRemark as 备注
from Kf_InitStockBill b
left join Gy_Material m on m.HItemID = b.HMaterID
left join Gy_Unit u on u.HItemID = b.HUnitID
where b.HBillType = '1299'
go

-- 委外供应商期初
create view h_v_Kf_InitStockBill_WW as
select b.HSpID, b.HMaterID, b.HUnitID, m.HNumber as 物料代码, m.HName as 物料名称, m.HModel as 规格型号, u.HName as 单位,
  b.HBatchNo as 批次, b.HBeginQty as 数量, b.HBeginBal as 金额, b.HRemark as 备注
from Kf_InitStockBill b
left join Gy_Material m on m.HItemID = b.HMaterID
left join Gy_Unit u on u.HItemID = b.HUnitID
where b.HBillType = '120001'
go

-- ===================== 接口/ERP源单（表由接口写入，视图原样读出） =====================

-- 收料通知单行（委外加工入库选单）
create table Cg_POInStockBillList (
  hmainid bigint,
  hsubid bigint,
  HBillType varchar(20),
  单据号 varchar(50),
  HDeptID bigint,
  部门 nvarchar(100),
  HMaterID bigint,
  物料代码 varchar(50),
  物料名称 nvarchar(100),
  规格型号 nvarchar(100),
  HUnitID bigint,
  计量单位代码 varchar(50),
  计量单位 nvarchar(50),
  数量 decimal(18,8),
  单价 decimal(18,8),
  金额 decimal(18,8),
  HWHID bigint,
  收料仓库代码 varchar(50),
  收料仓库 nvarchar(100),
  HSPID bigint,
  仓位代码 varchar(50),
  仓位名称 nvarchar(100),
  采购订单主内码 bigint,
  采购订单子内码 bigint,
  采购订单号 varchar(50)
)
go
create view h_v_Cg_POInStockBillList as
select * from Cg_POInStockBillList
go

-- 生成条码的源单行（委外订单、生产汇报单、生产退料单、调拨单、其他入库单、组装拆卸单、采购订单、
-- 采购退料单、收料通知单、采购入库单、退货通知单）：同一组列，未生成条码数量为可生成数，HOrgID 组织
create table IF_EntrustOrderList (
  hmainid bigint,
  hsubid bigint,
  HBillType varchar(20),
  单据号 varchar(50),
  日期 datetime,
  HOrgID bigint,
  HDeptID bigint,
  部门代码 varchar(50),
  部门 nvarchar(100),
  HMaterID bigint,
  物料代码 varchar(50),
  物料名称 nvarchar(100),
  规格型号 nvarchar(100),
  批次 nvarchar(100),
  HUnitID bigint,
  计量单位代码 varchar(50),
  计量单位 nvarchar(50),
  备注 nvarchar(255),
  计划跟踪号 nvarchar(100),
  最小包装数 decimal(18,8),
  内部采购订单号 varchar(50),
  hsupid bigint,
  供应商代码 varchar(50),
  供应商 nvarchar(100),
  HCusID bigint,
  客户代码 varchar(50),
  客户 nvarchar(100),
  HWhID bigint,
  仓库代码 varchar(50),
  仓库 nvarchar(100),
  HSPID bigint,
  仓位代码 varchar(50),
  仓位 nvarchar(100),
  未生成条码数量 decimal(18,8)
)
go
create view h_v_IF_EntrustOrderList as
select * from IF_EntrustOrderList
go

create table IF_ICMOReportList (
  hmainid bigint, hsubid bigint, HBillType varchar(20), 单据号 varchar(50), 日期 datetime, HOrgID bigint,
  HDeptID bigint, 部门代码 varchar(50), 部门 nvarchar(100), HMaterID bigint, 物料代码 varchar(50), 物料名称 nvarchar(100),
  规格型号 nvarchar(100), 批次 nvarchar(100), HUnitID bigint, 计量单位代码 varchar(50), 计量单位 nvarchar(50), 备注 nvarchar(255),
  计划跟踪号 nvarchar(100), 最小包装数 decimal(18,8), 内部采购订单号 varchar(50), hsupid bigint, 供应商代码 varchar(50), 供应商 nvarchar(100),
  HCusID bigint, 客户代码 varchar(50), 客户 nvarchar(100), HWhID bigint, 仓库代码 varchar(50), 仓库 nvarchar(100),
  HSPID bigint, 仓位代码 varchar(50), 仓位 nvarchar(100), 未生成条码数量 decimal(18,8)
)
go
create view h_v_IF_ICMOReportList as
select * from IF_ICMOReportList
go

create table IF_MateOutBackList (
  hmainid bigint, hsubid bigint, HBillType varchar(20), 单据号 varchar(50), 日期 datetime, HOrgID bigint,
  HDeptID bigint, 部门代码 varchar(50), 部门 nvarchar(100), HMaterID bigint, 物料代码 varchar(50), 物料名称 nvarchar(100),
  规格型号 nvarchar(100), 批次 nvarchar(100), HUnitID bigint, 计量单位代码 varchar(50), 计量单位 nvarchar(50), 备注 nvarchar(255),
  计划跟踪号 nvarchar(100), 最小包装数 decimal(18,8), 内部采购订单号 varchar(50), hsupid bigint, 供应商代码 varchar(50), 供应商 nvarchar(100),
  HCusID bigint, 客户代码 varchar(50), 客户 nvarchar(100), HWhID bigint, 仓库代码 varchar(50), 仓库 nvarchar(100),
  HSPID bigint, 仓位代码 varchar(50), 仓位 nvarchar(100), 未生成条码数量 decimal(18,8)
)
go
create view h_v_IF_MateOutBackList as
select * from IF_MateOutBackList
go

create table IF_MoveStockList (
  hmainid bigint, hsubid bigint, HBillType varchar(20), 单据号 varchar(50), 日期 datetime, HOrgID bigint,
  HDeptID bigint, 部门代码 varchar(50), 部门 nvarchar(100), HMaterID bigint, 物料代码 varchar(50), 物料名称 nvarchar(100),
  规格型号 nvarchar(100), 批次 nvarchar(100), HUnitID bigint, 计量单位代码 varchar(50), 计量单位 nvarchar(50), 备注 nvarchar(255),
  计划跟踪号 nvarchar(100), 最小包装数 decimal(18,8), 内部采购订单号 varchar(50), hsupid bigint, 供应商代码 varchar(50), 供应商 nvarchar(100),
  HCusID bigint, 客户代码 varchar(50), 客户 nvarchar(100), HWhID bigint, 仓库代码 varchar(50), 仓库 nvarchar(100),
  HSPID bigint, 仓位代码 varchar(50), 仓位 nvarchar(100), 未生成条码数量 decimal(18,8)
)
go
create view h_v_IF_MoveStockList as
select * from IF_MoveStockList
go

create table IF_OtherInList (
  hmainid bigint, hsubid bigint, HBillType varchar(20), 单据号 varchar(50), 日期 datetime, HOrgID bigint,
  HDeptID bigint, 部门代码 varchar(50), 部门 nvarchar(100), HMaterID bigint, 物料代码 varchar(50), 物料名称 nvarchar(100),
  规格型号 nvarchar(100), 批次 nvarchar(100), HUnitID bigint, 计量单位代码 varchar(50), 计量单位 nvarchar(50), 备注 nvarchar(255),
  计划跟踪号 nvarchar(100), 最小包装数 decimal(18,8), 内部采购订单号 varchar(50), hsupid bigint, 供应商代码 varchar(50), 供应商 nvarchar(100),
  HCusID bigint, 客户代码 varchar(50), 客户 nvarchar(100), HWhID bigint, 仓库代码 varchar(50), 仓库 nvarchar(100),
  HSPID bigint, 仓位代码 varchar(50), 仓位 nvarchar(100), 未生成条码数量 decimal(18,8)
)
go
create view h_v_IF_OtherInList as
select * from IF_OtherInList
go

create table IF_PackageDismantleList (
  hmainid bigint, hsubid bigint, HBillType varchar(20), 单据号 varchar(50), 日期 datetime, HOrgID bigint,
  HDeptID bigint, 部门代码 varchar(50), 部门 nvarchar(100), HMaterID bigint, 物料代码 varchar(50), 物料名称 nvarchar(100),
  规格型号 nvarchar(100), 批次 nvarchar(100), HUnitID bigint, 计量单位代码 varchar(50), 计量单位 nvarchar(50), 备注 nvarchar(255),
  计划跟踪号 nvarchar(100), 最小包装数 decimal(18,8), 内部采购订单号 varchar(50), hsupid bigint, 供应商代码 varchar(50), 供应商 nvarchar(100),
  HCusID bigint, 客户代码 varchar(50), 客户 nvarchar(100), HWhID bigint, 仓库代码 varchar(50), 仓库 nvarchar(100),
  HSPID bigint, 仓位代码 varchar(50), 仓位 nvarchar(100), 未生成条码数量 decimal(18,8)
)
go
create view h_v_IF_PackageDismantleList as
select * from IF_PackageDismantleList
go

create table IF_POOrderList (
  hmainid bigint, hsubid bigint, HBillType varchar(20), 单据号 varchar(50), 日期 datetime, HOrgID bigint,
  HDeptID bigint, 部门代码 varchar(50), 部门 nvarchar(100), HMaterID bigint, 物料代码 varchar(50), 物料名称 nvarchar(100),
  规格型号 nvarchar(100), 批次 nvarchar(100), HUnitID bigint, 计量单位代码 varchar(50), 计量单位 nvarchar(50), 备注 nvarchar(255),
  计划跟踪号 nvarchar(100), 最小包装数 decimal(18,8), 内部采购订单号 varchar(50), hsupid bigint, 供应商代码 varchar(50), 供应商 nvarchar(100),
  HCusID bigint, 客户代码 varchar(50), 客户 nvarchar(100), HWhID bigint, 仓库代码 varchar(50), 仓库 nvarchar(100),
  HSPID bigint, 仓位代码 varchar(50), 仓位 nvarchar(100), 未生成条码数量 decimal(18,8)
)
go
create view h_v_IF_POOrderList as
select * from IF_POOrderList
go

create table IF_POStockInBackList (
  hmainid bigint, hsubid bigint, HBillType varchar(20), 单据号 varchar(50), 日期 datetime, HOrgID bigint,
  HDeptID bigint, 部门代码 varchar(50), 部门 nvarchar(100), HMaterID bigint, 物料代码 varchar(50), 物料名称 nvarchar(100),
  规格型号 nvarchar(100), 批次 nvarchar(100), HUnitID bigint, 计量单位代码 varchar(50), 计量单位 nvarchar(50), 备注 nvarchar(255),
  计划跟踪号 nvarchar(100), 最小包装数 decimal(18,8), 内部采购订单号 varchar(50), hsupid bigint, 供应商代码 varchar(50), 供应商 nvarchar(100),
  HCusID bigint, 客户代码 varchar(50), 客户 nvarchar(100), HWhID bigint, 仓库代码 varchar(50), 仓库 nvarchar(100),
  HSPID bigint, 仓位代码 varchar(50), 仓位 nvarchar(100), 未生成条码数量 decimal(18,8)
)
go
create view h_v_IF_POStockInBackList as
select * from IF_POStockInBackList
go

-- 收料通知单另有 是否赠品（'是' 为赠品）、销售订单号、销售订单行号
create table IF_POInStockList (
  hmainid bigint, hsubid bigint, HBillType varchar(20), 单据号 varchar(50), 日期 datetime, HOrgID bigint,
  HDeptID bigint, 部门代码 varchar(50), 部门 nvarchar(100), HMaterID bigint, 物料代码 varchar(50), 物料名称 nvarchar(100),
  规格型号 nvarchar(100), 批次 nvarchar(100), HUnitID bigint, 计量单位代码 varchar(50), 计量单位 nvarchar(50), 备注 nvarchar(255),
  计划跟踪号 nvarchar(100), 最小包装数 decimal(18,8), 内部采购订单号 varchar(50), hsupid bigint, 供应商代码 varchar(50), 供应商 nvarchar(100),
  HCusID bigint, 客户代码 varchar(50), 客户 nvarchar(100), HWhID bigint, 仓库代码 varchar(50), 仓库 nvarchar(100),
  HSPID bigint, 仓位代码 varchar(50), 仓位 nvarchar(100), 未生成条码数量 decimal(18,8),
  是否赠品 nvarchar(10), 销售订单号 varchar(50), 销售订单行号 int
)
go
create view h_v_IF_POInStockList as
select * from IF_POInStockList
go

create table IF_POStockInList (
  hmainid bigint, hsubid bigint, HBillType varchar(20), 单据号 varchar(50), 日期 datetime, HOrgID bigint,
  HDeptID bigint, 部门代码 varchar(50), 部门 nvarchar(100), HMaterID bigint, 物料代码 varchar(50), 物料名称 nvarchar(100),
  规格型号 nvarchar(100), 批次 nvarchar(100), HUnitID bigint, 计量单位代码 varchar(50), 计量单位 nvarchar(50), 备注 nvarchar(255),
  计划跟踪号 nvarchar(100), 最小包装数 decimal(18,8), 内部采购订单号 varchar(50), hsupid bigint, 供应商代码 varchar(50), 供应商 nvarchar(100),
  HCusID bigint, 客户代码 varchar(50), 客户 nvarchar(100), HWhID bigint, 仓库代码 varchar(50), 仓库 nvarchar(100),
  HSPID bigint, 仓位代码 varchar(50), 仓位 nvarchar(100), 未生成条码数量 decimal(18,8)
)
go
create view h_v_IF_POStockInList as
select * from IF_POStockInList
go

create table IF_SeOutStockBackList (
  hmainid bigint, hsubid bigint, HBillType varchar(20), 单据号 varchar(50), 日期 datetime, HOrgID bigint,
  HDeptID bigint, 部门代码 varchar(50), 部门 nvarchar(100), HMaterID bigint, 物料代码 varchar(50), 物料名称 nvarchar(100),
  规格型号 nvarchar(100), 批次 nvarchar(100), HUnitID bigint, 计量单位代码 varchar(50), 计量单位 nvarchar(50), 备注 nvarchar(255),
  计划跟踪号 nvarchar(100), 最小包装数 decimal(18,8), 内部采购订单号 varchar(50), hsupid bigint, 供应商代码 varchar(50), 供应商 nvarchar(100),
  HCusID bigint, 客户代码 varchar(50), 客户 nvarchar(100), HWhID bigint, 仓库代码 varchar(50), 仓库 nvarchar(100),
  HSPID bigint, 仓位代码 varchar(50), 仓位 nvarchar(100), 未生成条码数量 decimal(18,8)
)
go
create view h_v_IF_SeOutStockBackList as
select * from IF_SeOutStockBackList
go

-- 生产订单行（生成条码）
create table IFCLD_ICMOList (
  hmainid bigint,
  hsubid bigint,
  HBillType varchar(20),
  单据号 varchar(50),
  日期 datetime,
  HOrgID bigint,
  hsupid bigint,
  供应商代码 varchar(50),
  供应商 nvarchar(100),
  HDeptID bigint,
  部门代码 varchar(50),
  部门 nvarchar(100),
  HMaterID bigint,
  物料代码 varchar(50),
  物料名称 nvarchar(100),
  规格型号 nvarchar(100),
  批次 nvarchar(100),
  HUnitID bigint,
  计量单位代码 varchar(50),
  计量单位 nvarchar(50),
  备注 nvarchar(255),
  计划跟踪号 nvarchar(100),
  HCusID bigint,
  客户代码 varchar(50),
  客户 nvarchar(100),
  客户型号 nvarchar(100),
  HPinfanBarCode nvarchar(100),
  HPinfan nvarchar(100),
  生产线 nvarchar(100),
  计划完工日期 datetime,
  最小包装数 decimal(18,8),
  未生成条码数量 decimal(18,8)
)
go
create view h_v_IFCLD_ICMOList as
select * from IFCLD_ICMOList
go

-- BOM（HItemID 产品，HSubID 行号，用量 每单位产品的子件数量）
create table IF_ICBomBillList (
  HItemID bigint,
  HSubID int,
  HMaterID bigint,
  物料代码 varchar(50),
  物料名称 nvarchar(100),
  规格型号 nvarchar(100),
  HUnitID bigint,
  计量单位代码 varchar(50),
  计量单位 nvarchar(50),
  用量 decimal(18,8)
)
go
create view h_v_IF_ICBomBillList as
select * from IF_ICBomBillList
go

-- 接口即时库存（F12）
create table IF_ICInventoryList (
  HMaterID bigint,
  物料代码 varchar(50),
  物料名称 nvarchar(100),
  规格型号 nvarchar(100),
  计量单位 nvarchar(50),
  HWhID bigint,
  仓库代码 varchar(50),
  仓库 nvarchar(100),
  HSPID bigint,
  仓位 nvarchar(100),
  批次 nvarchar(100),
  即时库存 decimal(18,8)
)
go
create view h_v_IF_ICInventoryList as
select * from IF_ICInventoryList
go

-- 生产任务单行（产品入库选单）
create table IF_ICMOBillList (
  hmainid bigint,
  hsubid bigint,
  HBillType varchar(20),
  单据号 varchar(50),
  HDeptID bigint,
  生产车间 nvarchar(100),
  HMaterID bigint,
  产品代码 varchar(50),
  产品名称 nvarchar(100),
  规格型号 nvarchar(100),
  HUnitID bigint,
  计量单位代码 varchar(50),
  计量单位 nvarchar(50),
  计划生产数量 decimal(18,8)
)
go
create view h_v_IF_ICMOBillList as
select * from IF_ICMOBillList
go

-- 退料通知单行（采购入库红字选单），未关联数量>0 可选
create table IF_POInStockBackBillList (
  hmainid bigint,
  hsubid bigint,
  单据类型 varchar(20),
  单据号 varchar(50),
  HDeptID bigint,
  部门 nvarchar(100),
  HSupID bigint,
  供应商 nvarchar(100),
  HEmpID bigint,
  业务员 nvarchar(50),
  HWhID bigint,
  收料仓库代码 varchar(50),
  收料仓库 nvarchar(100),
  表头备注 nvarchar(255),
  HMaterID bigint,
  物料代码 varchar(50),
  物料名称 nvarchar(100),
  规格型号 nvarchar(100),
  HUnitID bigint,
  计量单位代码 varchar(50),
  计量单位 nvarchar(50),
  单价 decimal(18,8),
  含税单价 decimal(18,8),
  未关联数量 decimal(18,8),
  采购订单主内码 bigint,
  采购订单子内码 bigint,
  采购订单号 varchar(50)
)
go
create view h_v_IF_POInStockBackBillList as
select * from IF_POInStockBackBillList
go

-- 收料通知单行（采购入库选单），未关联数量>0 可选
create table IF_POInStockBillList (
  hmainid bigint,
  hsubid bigint,
  单据类型 varchar(20),
  单据号 varchar(50),
  HDeptID bigint,
  部门 nvarchar(100),
  HSupID bigint,
  供应商 nvarchar(100),
  HEmpID bigint,
  业务员 nvarchar(50),
  HWhID bigint,
  收料仓库代码 varchar(50),
  收料仓库 nvarchar(100),
  表头备注 nvarchar(255),
  HMaterID bigint,
  物料代码 varchar(50),
  物料名称 nvarchar(100),
  规格型号 nvarchar(100),
  HUnitID bigint,
  计量单位代码 varchar(50),
  计量单位 nvarchar(50),
  单价 decimal(18,8),
  含税单价 decimal(18,8),
  未关联数量 decimal(18,8),
  采购订单主内码 bigint,
  采购订单子内码 bigint,
  采购订单号 varchar(50)
)
go
create view h_v_IF_POInStockBillList as
select * from IF_POInStockBillList
go

-- 接口采购入库记录（F1）
create table IF_POStockInBillList (
  hmainid bigint,
  hsubid bigint,
  HBillType varchar(20),
  单据号 varchar(50),
  日期 datetime,
  供应商 nvarchar(100),
  HMaterID bigint,
  物料代码 varchar(50),
  物料名称 nvarchar(100),
  规格型号 nvarchar(100),
  计量单位 nvarchar(50),
  批次 nvarchar(100),
  数量 decimal(18,8),
  单价 decimal(18,8),
  金额 decimal(18,8),
  仓库 nvarchar(100)
)
go
create view h_v_IF_POStockInBillList as
select * from IF_POStockInBillList
go

-- 接口销售出库记录（F2）
create table IF_SellOutBillList (
  hmainid bigint,
  hsubid bigint,
  HBillType varchar(20),
  单据号 varchar(50),
  日期 datetime,
  客户 nvarchar(100),
  HMaterID bigint,
  物料代码 varchar(50),
  物料名称 nvarchar(100),
  规格型号 nvarchar(100),
  计量单位 nvarchar(50),
  批次 nvarchar(100),
  数量 decimal(18,8),
  单价 decimal(18,8),
  金额 decimal(18,8),
  仓库 nvarchar(100)
)
go
create view h_v_IF_SellOutBillList as
select * from IF_SellOutBillList
go

-- 生产投料单行（领用选单），蓝字 未关联数量>0 可选
create table IF_PPBomBillList (
  hmainid bigint,
  hsubid bigint,
  单据类型 varchar(20),
  单据号 varchar(50),
  HDeptID bigint,
  部门 nvarchar(100),
  HWHID bigint,
  仓库代码 varchar(50),
  仓库 nvarchar(100),
  仓位代码 varchar(50),
  仓位 nvarchar(100),
  HMaterID bigint,
  物料代码 varchar(50),
  物料名称 nvarchar(100),
  规格型号 nvarchar(100),
  HUnitID bigint,
  计量单位代码 varchar(50),
  计量单位 nvarchar(50),
  未关联数量 decimal(18,8)
)
go
create view h_v_IF_PPBomBillList as
select * from IF_PPBomBillList
go

-- 产品入库单行（调拨选单），实收数量>出库数量 可选
create table IF_ProductInBillList (
  hmainid bigint,
  hsubid bigint,
  HBillType varchar(20),
  单据号 varchar(50),
  表头备注 nvarchar(255),
  HMaterID bigint,
  物料代码 varchar(50),
  物料名称 nvarchar(100),
  规格型号 nvarchar(100),
  HUnitID bigint,
  计量单位代码 varchar(50),
  计量单位 nvarchar(50),
  HWhID bigint,
  收料仓库代码 varchar(50),
  收料仓库 nvarchar(100),
  单价 decimal(18,8),
  实收数量 decimal(18,8),
  出库数量 decimal(18,8),
  表体备注 nvarchar(255),
  批次 nvarchar(100)
)
go
create view h_v_IF_ProductInBillList as
select * from IF_ProductInBillList
go

-- 销售订单行（销售出库选单），蓝字 未关联数量>0、红字 关联数量>0 可选
create table IF_SeOrderBillList (
  hmainid bigint,
  hsubid bigint,
  单据类型 varchar(20),
  单据号 varchar(50),
  HDeptID bigint,
  部门 nvarchar(100),
  HCusID bigint,
  客户 nvarchar(100),
  HEmpID bigint,
  业务员 nvarchar(50),
  HManagerID bigint,
  主管 nvarchar(50),
  表头备注 nvarchar(255),
  HMaterID bigint,
  物料代码 varchar(50),
  物料名称 nvarchar(100),
  规格型号 nvarchar(100),
  HUnitID bigint,
  计量单位代码 varchar(50),
  计量单位 nvarchar(50),
  单价 decimal(18,8),
  表体备注 nvarchar(255),
  关联数量 decimal(18,8),
  未关联数量 decimal(18,8)
)
go
create view h_v_IF_SeOrderBillList as
select * from IF_SeOrderBillList
go

-- 退货通知单行（销售出库红字选单：未关联数量>0；KD退货通知单 产品入库选单：数量>入库数量）
create table IF_SeOutStockBackBillList (
  hmainid bigint,
  hsubid bigint,
  hbilltype varchar(20),
  单据号 varchar(50),
  HDeptID bigint,
  部门 nvarchar(100),
  HCusID bigint,
  客户 nvarchar(100),
  HEmpID bigint,
  业务员 nvarchar(50),
  HManagerID bigint,
  主管 nvarchar(50),
  表头备注 nvarchar(255),
  HMaterID bigint,
  物料代码 varchar(50),
  物料名称 nvarchar(100),
  规格型号 nvarchar(100),
  产品代码 varchar(50),
  产品名称 nvarchar(100),
  产品规格 nvarchar(100),
  HUnitID bigint,
  计量单位代码 varchar(50),
  计量单位 nvarchar(50),
  单位代码 varchar(50),
  单位名称 nvarchar(50),
  HWHID bigint,
  仓库代码 varchar(50),
  收货仓库 nvarchar(100),
  发货仓库 nvarchar(100),
  HQtyDecimal int,
  HPriceDecimal int,
  数量 decimal(18,8),
  入库数量 decimal(18,8),
  单价 decimal(18,8),
  金额 decimal(18,8),
  表体备注 nvarchar(255),
  批次 nvarchar(100),
  未关联数量 decimal(18,8),
  销售订单主内码 bigint,
  销售订单子内码 bigint,
  销售订单号 varchar(50)
)
go
create view h_v_IF_SeOutStockBackBillList as
select * from IF_SeOutStockBackBillList
go

-- 发货通知单行（销售出库选单），未关联数量>0 可选
create table IF_SeOutStockBillList (
  hmainid bigint,
  hsubid bigint,
  HBillType varchar(20),
  单据号 varchar(50),
  HDeptID bigint,
  部门 nvarchar(100),
  HCusID bigint,
  客户 nvarchar(100),
  HEmpID bigint,
  业务员 nvarchar(50),
  HManagerID bigint,
  主管 nvarchar(50),
  联系人 nvarchar(50),
  联系电话 varchar(50),
  表头备注 nvarchar(255),
  销售订单号 varchar(50),
  销售订单主内码 bigint,
  销售订单子内码 bigint,
  HMaterID bigint,
  物料代码 varchar(50),
  物料名称 nvarchar(100),
  规格型号 nvarchar(100),
  HUnitID bigint,
  计量单位代码 varchar(50),
  计量单位 nvarchar(50),
  HWhID bigint,
  仓库代码 varchar(50),
  发货仓库 nvarchar(100),
  表体备注 nvarchar(255),
  批次 nvarchar(100),
  单价 decimal(18,8),
  未关联数量 decimal(18,8)
)
go
create view h_v_IF_SeOutStockBillList as
select * from IF_SeOutStockBillList
go

-- ERP生产任务单行（委外入库选单）
create table K3_ICMOBillList_Source (
  hmainid bigint,
  hsubid bigint,
  hbilltype varchar(20),
  单据号 varchar(50),
  HDeptID bigint,
  部门 nvarchar(100),
  HMaterID bigint,
  物料代码 varchar(50),
  物料名称 nvarchar(100),
  规格型号 nvarchar(100),
  产品代码 varchar(50),
  产品名称 nvarchar(100),
  HUnitID bigint,
  单位代码 varchar(50),
  单位名称 nvarchar(50),
  计量单位名称 nvarchar(50),
  单价 decimal(18,8),
  计划生产数量 decimal(18,8)
)
go
create view h_v_K3_ICMOBillList_Source as
select * from K3_ICMOBillList_Source
go

-- ERP生产任务单行（生成条码）
create table K3_ICMOList (
  hmainid bigint,
  hsubid bigint,
  HBillType varchar(20),
  任务单号 varchar(50),
  HMaterID bigint,
  物料代码 varchar(50),
  物料 nvarchar(100),
  规格型号 nvarchar(100),
  批号 nvarchar(100),
  HUnitID bigint,
  计量单位代码 varchar(50),
  计量单位 nvarchar(50),
  数量 decimal(18,8)
)
go
create view h_v_K3_ICMOList as
select * from K3_ICMOList
go

-- ERP收料通知单行（生成条码）
create table K3_PoinStockList (
  hmainid bigint,
  hsubid bigint,
  HBillType varchar(20),
  单据号 varchar(50),
  hsupid bigint,
  供应商代码 varchar(50),
  供应商 nvarchar(100),
  HMaterID bigint,
  物料代码 varchar(50),
  物料 nvarchar(100),
  规格型号 nvarchar(100),
  批号 nvarchar(100),
  HUnitID bigint,
  计量单位代码 varchar(50),
  计量单位 nvarchar(50),
  数量 decimal(18,8)
)
go
create view h_v_K3_PoinStockList as
select * from K3_PoinStockList
go

-- ERP生产投料单行（领料申请、领料、委外发料选单）
create table K3_PPBomList (
  hmainid bigint,
  hsubid bigint,
  HBillType varchar(20),
  单据类型 varchar(20),
  单据号 varchar(50),
  生产任务单内码 bigint,
  生产任务单号 varchar(50),
  hmaterid2 bigint,
  物料代码 varchar(50),
  物料名称 nvarchar(100),
  规格型号 nvarchar(100),
  hunitid2 bigint,
  单位代码 varchar(50),
  单位 nvarchar(50),
  hstockid bigint,
  仓库代码 varchar(50),
  仓库 nvarchar(100),
  应发数量 decimal(18,8),
  已领数量 decimal(18,8),
  已申请数量 decimal(18,8)
)
go
create view h_v_K3_PPBomList as
select * from K3_PPBomList
go

-- 接口即时库存（生成条码选库存）：数量、辅助属性、计划跟踪号、供应商、组织
create table KF_ICInventoryList_IF (
  HOrgID bigint,
  HMaterID bigint,
  物料代码 varchar(50),
  物料名称 nvarchar(100),
  规格型号 nvarchar(100),
  HAuxPropID bigint,
  辅助属性代码 varchar(50),
  辅助属性名称 nvarchar(100),
  批次 nvarchar(100),
  计划跟踪号 nvarchar(100),
  HUnitID bigint,
  计量单位代码 varchar(50),
  计量单位 nvarchar(50),
  HSupplyID bigint,
  供应商代码 varchar(50),
  供应商 nvarchar(100),
  HWhID bigint,
  仓库代码 varchar(50),
  仓库 nvarchar(100),
  HSPID bigint,
  仓位代码 varchar(50),
  仓位 nvarchar(100),
  数量 decimal(18,8)
)
go
create view h_v_KF_ICInventoryList_IF as
select * from KF_ICInventoryList_IF
go

-- ERP即时库存（ERP调拨选单），即时库存>0 可选
create table KF_ICInventoryList_K3 (
  HMaterID bigint,
  物料代码 varchar(50),
  物料名称 nvarchar(100),
  规格型号 nvarchar(100),
  HUnitID bigint,
  计量单位代码 varchar(50),
  计量单位名称 nvarchar(50),
  HWHID bigint,
  仓库代码 varchar(50),
  仓库名称 nvarchar(100),
  HSPID bigint,
  仓位代码 varchar(50),
  仓位名称 nvarchar(100),
  批次 nvarchar(100),
  HQtyDecimal int,
  HPriceDecimal int,
  即时库存 decimal(18,8)
)
go
create view h_v_KF_ICInventoryList_K3 as
select * from KF_ICInventoryList_K3
go

-- 梳理工艺投料行（ERP其他入库/出库选单）
create table Sc_CombingTechnicsBillList (
  hmainid bigint,
  hsubid bigint,
  HBillType varchar(20),
  单据号 varchar(50),
  HMaterID bigint,
  纤维代码 varchar(50),
  纤维名称 nvarchar(100),
  规格 nvarchar(100),
  HUnitID bigint,
  计量单位代码 varchar(50),
  计量单位 nvarchar(50),
  批号 nvarchar(100),
  总投量 decimal(18,8),
  关联数量 decimal(18,8),
  HQtyDecimal int,
  HPriceDecimal int
)
go
create view h_v_Sc_CombingTechnicsBillList as
select * from Sc_CombingTechnicsBillList
go

-- 生产任务单分拣行（ERP调拨等选单）
create table Sc_ICMOSortBillList_Source (
  hmainid bigint,
  hsubid bigint,
  HBillType varchar(20),
  单据号 varchar(50),
  HDeptID bigint,
  部门名称 nvarchar(100),
  HMaterID bigint,
  产品代码 varchar(50),
  产品名称 nvarchar(100),
  产品规格 nvarchar(100),
  附加属性 nvarchar(50),
  颜色 nvarchar(50),
  HPropertyID bigint,
  辅助属性代码 varchar(50),
  辅助属性名称 nvarchar(100),
  HSecUnitID bigint,
  辅助计量单位代码 varchar(50),
  辅助计量单位名称 nvarchar(50),
  换算率 decimal(18,8),
  HUnitID bigint,
  计量单位代码 varchar(50),
  计量单位名称 nvarchar(50),
  应收数量 decimal(18,8),
  实收数量 decimal(18,8),
  单价 decimal(18,8),
  金额 decimal(18,8),
  HWHID bigint,
  收料仓库代码 varchar(50),
  收料仓库名称 nvarchar(100),
  HSPID bigint,
  仓位代码 varchar(50),
  仓位名称 nvarchar(100),
  HSPGroupID bigint,
  仓位组代码 varchar(50),
  仓位组名称 nvarchar(100),
  批次 nvarchar(100),
  采购订单主内码 bigint,
  采购订单子内码 bigint,
  采购订单号 varchar(50),
  销售订单主内码 bigint,
  销售订单子内码 bigint,
  销售订单号 varchar(50),
  HQtyDecimal int,
  HPriceDecimal int,
  调入仓库代码 varchar(50),
  调入仓库名称 nvarchar(100),
  HSCWHID bigint,
  调出仓库代码 varchar(50),
  调出仓库名称 nvarchar(100),
  调入仓位代码 varchar(50),
  调入仓位名称 nvarchar(100),
  调入仓位组代码 varchar(50),
  调入仓位组名称 nvarchar(100),
  HSCSPID bigint,
  调出仓位代码 varchar(50),
  调出仓位名称 nvarchar(100),
  HSCSPGroupID bigint,
  调出仓位组代码 varchar(50),
  调出仓位组名称 nvarchar(100)
)
go
create view h_v_Sc_ICMOSortBillList_Source as
select * from Sc_ICMOSortBillList_Source
go

-- 工序汇报行（工序委外发出选单）
create table Sc_ProcessReportList_Source (
  hmainid bigint,
  hsubid bigint,
  类型 varchar(20),
  单据号 varchar(50),
  HDeptID bigint,
  部门名称 nvarchar(100),
  HMaterID bigint,
  物料代码 varchar(50),
  物料名称 nvarchar(100),
  规格型号 nvarchar(100),
  HProcID bigint,
  工序代码 varchar(50),
  工序名称 nvarchar(100),
  HUnitID bigint,
  计量单位代码 varchar(50),
  计量单位名称 nvarchar(50),
  应收数量 decimal(18,8)
)
go
create view h_v_Sc_ProcessReportList_Source as
select * from Sc_ProcessReportList_Source
go

-- 服务派工行（ERP销售出库选单），领用行关闭为空的可选
create table Sec_ServiceSendWorkBillList (
  hmainid bigint,
  hsubid bigint,
  hbilltype varchar(20),
  单据号 varchar(50),
  HCusID bigint,
  客户名称 nvarchar(100),
  HDeptID bigint,
  部门 nvarchar(100),
  HEmpID bigint,
  服务人员 nvarchar(50),
  HWHID bigint,
  仓库代码 varchar(50),
  仓库名称 nvarchar(100),
  表头备注 nvarchar(255),
  HMaterID1 bigint,
  物料代码 varchar(50),
  物料名称 nvarchar(100),
  规格型号 nvarchar(100),
  HUnitID1 bigint,
  计量单位代码 varchar(50),
  计量单位 nvarchar(50),
  批号 nvarchar(100),
  数量 decimal(18,8),
  领用关联数量 decimal(18,8),
  单价 decimal(18,8),
  金额 decimal(18,8),
  备注 nvarchar(255),
  领用行关闭 nvarchar(10)
)
go
create view h_v_Sec_ServiceSendWorkBillList as
select * from Sec_ServiceSendWorkBillList
go

-- 委外订单行（委外发出选单）
create table WW_EntrustOrderBill_Source (
  hmainid bigint,
  hsubid bigint,
  HBillType varchar(20),
  单据号 varchar(50),
  hinterid bigint,
  hentryid bigint,
  HSupID bigint,
  供应商 nvarchar(100),
  HDeptID bigint,
  部门 nvarchar(100),
  HMaterID bigint,
  物料代码 varchar(50),
  物料名称 nvarchar(100),
  规格型号 nvarchar(100),
  HUnitID bigint,
  计量单位代码 varchar(50),
  计量单位 nvarchar(50),
  BOM编号 varchar(50),
  数量 decimal(18,8),
  单价 decimal(18,8),
  金额 decimal(18,8)
)
go
create view h_v_WW_EntrustOrderBill_Source as
select * from WW_EntrustOrderBill_Source
go

-- 销售订单行（委外调整单选单），未发数量>0 可选
create table Xs_SeOrderBillList (
  hmainid bigint,
  hsubid bigint,
  单据类型 varchar(20),
  单据号 varchar(50),
  HDeptID bigint,
  部门 nvarchar(100),
  HCusID bigint,
  客户 nvarchar(100),
  HEmpID bigint,
  业务员 nvarchar(50),
  HMangerID bigint,
  主管 nvarchar(50),
  表头备注 nvarchar(255),
  HMaterID bigint,
  物料代码 varchar(50),
  物料名称 nvarchar(100),
  规格型号 nvarchar(100),
  附加属性 nvarchar(50),
  颜色 nvarchar(50),
  HUnitID bigint,
  计量单位代码 varchar(50),
  计量单位 nvarchar(50),
  单价 decimal(18,8),
  未发数量 decimal(18,8),
  表体备注 nvarchar(255)
)
go
create view h_v_Xs_SeOrderBillList as
select * from Xs_SeOrderBillList
go

-- 退货通知单行（委外调整单选单），数量>退库数量 可选
create table Xs_SeOutStockBackBillList (
  hmainid bigint,
  hsubid bigint,
  HBillType varchar(20),
  单据号 varchar(50),
  HDeptID bigint,
  部门 nvarchar(100),
  HCusID bigint,
  客户 nvarchar(100),
  HEmpID bigint,
  业务员 nvarchar(50),
  HMangerID bigint,
  主管 nvarchar(50),
  表头备注 nvarchar(255),
  HMaterID bigint,
  物料代码 varchar(50),
  物料名称 nvarchar(100),
  规格型号 nvarchar(100),
  附加属性 nvarchar(50),
  颜色 nvarchar(50),
  HUnitID bigint,
  计量单位代码 varchar(50),
  计量单位 nvarchar(50),
  HWhID bigint,
  仓库代码 varchar(50),
  发货仓库 nvarchar(100),
  单价 decimal(18,8),
  数量 decimal(18,8),
  退库数量 decimal(18,8),
  表体备注 nvarchar(255),
  批次 nvarchar(100),
  销售订单主内码 bigint,
  销售订单子内码 bigint,
  销售订单号 varchar(50)
)
go
create view h_v_Xs_SeOutStockBackBillList as
select * from Xs_SeOutStockBackBillList
go

-- 发货通知单行（委外调整单选单），数量>出库数量 可选
create table Xs_SeOutStockBillList (
  hmainid bigint,
  hsubid bigint,
  HBillType varchar(20),
  单据号 varchar(50),
  HDeptID bigint,
  部门 nvarchar(100),
  HCusID bigint,
  客户 nvarchar(100),
  HEmpID bigint,
  业务员 nvarchar(50),
  HMangerID bigint,
  主管 nvarchar(50),
  表头备注 nvarchar(255),
  HMaterID bigint,
  物料代码 varchar(50),
  物料名称 nvarchar(100),
  规格型号 nvarchar(100),
  附加属性 nvarchar(50),
  颜色 nvarchar(50),
  HUnitID bigint,
  计量单位代码 varchar(50),
  计量单位 nvarchar(50),
  HWhID bigint,
  仓库代码 varchar(50),
  发货仓库 nvarchar(100),
  单价 decimal(18,8),
  数量 decimal(18,8),
  出库数量 decimal(18,8),
  表体备注 nvarchar(255),
  批次 nvarchar(100),
  销售订单主内码 bigint,
  销售订单子内码 bigint,
  销售订单号 varchar(50)
)
go
create view h_v_Xs_SeOutStockBillList as
select * from Xs_SeOutStockBillList
go

-- ===================== 过程 =====================

-- 物料出入库记录（F3，本程序的库存单据）
create procedure h_p_Kf_ICStockBillList_F3 @HMaterID bigint
as
begin
  select 单据类型, 单据号, 日期, 物料代码, 物料名称, 规格型号, 批号, 入库数量, 出库数量, 仓库, 部门, 源单单号, 制单人, HInterID, HMaterID
  from h_v_Kf_ICStockBillList
  where HMaterID = @HMaterID
  order by 日期, 单据号
end
go

-- 仓库期初：全部物料，已有期初的带出批次、数量、金额（单价由界面按 金额/数量 算）
create procedure h_p_Kf_InitStockBill @HWHID bigint
as
begin
  select m.HItemID as hmaterid, m.HUnitID as hunitid, m.HNumber as 物料代码, m.HName as 物料名称, m.HModel as 规格型号, u.HName as 单位,
    isnull(b.HBatchNo, '') as 批次, isnull(b.HBeginQty, cast(0 as decimal(18,8))) as 数量, cast(0 as decimal(18,8)) as 单价, isnull(b.HBeginBal, cast(0 as decimal(18,8))) as 金额, isnull(b.HRemark, '') as 备注
  from Gy_Material m
  left join Gy_Unit u on u.HItemID = m.HUnitID
  left join Kf_InitStockBill b on b.HMaterID = m.HItemID and b.HWHID = @HWHID and b.HBillType = '1299'
  order by m.HNumber, 批次
end
go

-- 委外供应商期初：全部物料，已有期初的带出批次、数量、金额
create procedure h_p_Kf_InitStockBill_WW @HSupID bigint
as
begin
  select m.HItemID as hmaterid, m.HUnitID as hunitid, m.HNumber as 物料代码, m.HName as 物料名称, m.HModel as 规格型号, u.HName as 单位,
    isnull(b.HBatchNo, '') as 批次, isnull(b.HBeginQty, cast(0 as decimal(18,8))) as 数量, cast(0 as decimal(18,8)) as 单价, isnull(b.HBeginBal, cast(0 as decimal(18,8))) as 金额, isnull(b.HRemark, '') as 备注
  from Gy_Material m
  left join Gy_Unit u on u.HItemID = m.HUnitID
  left join Kf_InitStockBill b on b.HMaterID = m.HItemID and b.HSpID = @HSupID and b.HBillType = '120001'
  order by m.HNumber, 批次
end
go

-- ERP仓位所属的仓库
create procedure h_p_K3_GetStockByStockPlace @HSPID bigint
as
begin
  select w.HItemID as FItemID, w.HNumber as FNumber, w.HName as FName
  from K3_StockPlaceCapacity c
  join K3_Warehouse w on w.HItemID = c.HWHID
  where c.HSPID = @HSPID
end
go

-- ERP仓库里还有空位的仓位：HQty = 容量 - 仓位上的即时库存；已放这个物料的仓位排在前面（@HList 不用）
create procedure h_p_K3_GetStockPlaceByStock @HList nvarchar(4000), @HMaterID bigint, @HWHID bigint
as
begin
  select c.HMaxQty - isnull((select sum(k.即时库存) from KF_ICInventoryList_K3 k where k.HSPID = c.HSPID), 0) as HQty,
    c.HSPID as FSPID, p.HNumber as fnumber, p.HName as fname
  from K3_StockPlaceCapacity c
  left join K3_StockPlace p on p.HItemID = c.HSPID
  where c.HWHID = @HWHID
    and c.HMaxQty - isnull((select sum(k.即时库存) from KF_ICInventoryList_K3 k where k.HSPID = c.HSPID), 0) > 0
  order by case when exists (select 1 from KF_ICInventoryList_K3 k where k.HSPID = c.HSPID and k.HMaterID = @HMaterID) then 0 else 1 end, p.HNumber
end
go

-- 投料：BOM（IF_ICBomBillList）的子件和数量（用量 × 投料数量）
create procedure h_p_Sc_TouLiao @HPPBomID bigint, @HQty int
as
begin
  select HMaterID, 用量 * @HQty as HQty
  from IF_ICBomBillList
  where HItemID = @HPPBomID
  order by HSubID
end
go
