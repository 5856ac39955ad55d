-- 条码：条码档案、条码流水号、拆码、条码管理（单据扫码）、倒箱单、合箱单、条码库存、先进先出分配
-- 基础资料的名称取接口表（IF_*，db/BaseData.sql）；条码出入库取各库存单据的条码明细（Kf_*BillScheme，db/Bills.sql）

-- 条码档案：一张标签一行（HInterID 为一次生成的内码，HStopFlag 作废标记，HPrintQty 打印次数）
create table Gy_BarCodeBill (
    HItemID int identity(1,1) primary key,
    HInterID bigint,
    HEntryID int,
    HBarCode nvarchar(100),
    HBarCodeType nvarchar(50),
    HMaterID bigint,
    HUnitID bigint,
    HQty decimal(18,8),
    HInitQty decimal(18,8),
    HBatchNo nvarchar(100),
    HSupID bigint,
    HCusID bigint,
    HCusType nvarchar(50),
    HDeptID bigint,
    HEmpID bigint,
    HGroupID bigint,
    HWhID bigint,
    HSPID bigint,
    HItemSubID bigint,
    HMaker nvarchar(50),
    HMakeDate datetime,
    HPrintQty int default 0,
    HSourceInterID bigint,
    HSourceEntryID bigint,
    HSourceBillNo nvarchar(100),
    HSourceBillType nvarchar(50),
    HSourceID bigint,
    HInitSourceEntryID bigint,
    HEndQty nvarchar(20),
    HBarcodeQtys int,
    HBarcodeNo int,
    HRemark nvarchar(255),
    HEndDate nvarchar(50),
    HWorkLineName nvarchar(100),
    HBarCodeDate nvarchar(50),
    HSTOCKORGID bigint,
    HOWNERID bigint,
    HSeOrderBillNo nvarchar(100),
    HSeOrderSEQ bigint,
    HGiveAwayFlag bit,
    HMaterName nvarchar(100),
    HMaterModel nvarchar(100),
    HPinfan nvarchar(100),
    HAuxPropID bigint,
    HMTONo nvarchar(100),
    HInnerBillNo nvarchar(100),
    HUseFlag nvarchar(20),
    HMZ decimal(18,8),
    HStopFlag bit default 0,
    HDeleteMan nvarchar(50),
    HDeleteDate datetime
)
go

-- 条码流水号：每个前缀（组织+物料+日期等）的最大号
create table Gy_BarCodeMaxNo (
    HPrefix nvarchar(100) primary key,
    HMaxNo bigint
)
go

-- ERP条码日流水号：每天的最大号（HDate 为调用方传来的日期文本）
create table Gy_BarCodeLSH (
    HDate nvarchar(50) primary key,
    HLSH int
)
go

-- 条码管理：ERP单据扫入的条码（HBillType 为单据号）
create table Gy_BarCodeEdit (
    HItemID int identity(1,1) primary key,
    HInterID bigint,
    HEntryID int,
    HBillType nvarchar(100),
    HBarCode nvarchar(100),
    HBarCodeType nvarchar(100),
    HMaterID bigint,
    HBatchNo nvarchar(100),
    HProcID bigint,
    HWhID bigint,
    HSCWhID bigint,
    HStockPlaceID bigint,
    HOutStockPlaceID bigint,
    HGroupID bigint,
    HQty decimal(18,8),
    HAddr nvarchar(255),
    HSourceInterID bigint,
    HSourceEntryID bigint,
    HSourceBillType nvarchar(50),
    HSourceItemID bigint,
    HMaker nvarchar(50),
    HMakeDate datetime
)
go

-- 倒箱单（只有表头）
create table KF_ChangeBoxBillMain (
    HInterID bigint not null primary key,
    HBillNo nvarchar(100),
    HDate datetime,
    HYear bigint,
    HPeriod bigint,
    HBillStatus int,
    HRemark nvarchar(255),
    HMaker nvarchar(50),
    HMakeDate nvarchar(50),
    HChecker nvarchar(50),
    HCheckDate nvarchar(50),
    HCloseMan nvarchar(50),
    HCloseDate nvarchar(50),
    HDeleteMan nvarchar(50),
    HDeleteDate nvarchar(50),
    HUpDater nvarchar(50),
    HUpDateDate nvarchar(50),
    HDeptID bigint,
    HEmpID bigint,
    HMaterID bigint,
    HAuxPropID bigint,
    HUnitID bigint,
    HBatchNo nvarchar(100),
    HPlanQty decimal(18,8)
)
go

-- 合箱单：一个外箱号一张，表体为箱内的条码
create table Sc_PackUnionBillMain (
    HInterID bigint not null primary key,
    HBillNo nvarchar(100),
    HBarCodeInterID bigint,
    HMaker nvarchar(50),
    HMakeDate datetime
)
go

create table Sc_PackUnionBillSub (
    HInterID bigint,
    HEntryID bigint,
    HBarCode nvarchar(100),
    HMaterID bigint,
    HQty decimal(18,8),
    HModName nvarchar(50)
)
go

-- 先进先出分配：通知单的分解结果（HLineStatus 0 未完成）
create table Kf_ICInventory_FIFO_Tmp (
    HItemID int identity(1,1) primary key,
    HInterID bigint,
    HSourceInterID bigint,
    HSourceEntryID bigint,
    HSourceBillNo nvarchar(100),
    HBarCode nvarchar(100),
    HMaterID bigint,
    HWHID bigint,
    HQty decimal(18,8),
    HLineStatus int default 0
)
go

-- 条码档案列表（hmainid 为条码内码 HItemID）
create view h_v_IF_BarCodeBillList as
select b.HItemID as hmainid, b.HEntryID as hsubid, b.HItemID, b.HInterID, b.HMaterID, b.HUnitID, b.HWhID, b.HSPID, b.HStopFlag,
    0 as 选择,
    b.HBarCode as 条码编号, b.HBarCodeType as 条码类型, b.HSourceBillType, b.HSourceBillNo as 源单单号,
    m.HNumber as 物料代码, m.HName as 物料名称, m.HModel as 规格型号, b.HBatchNo as 批号,
    b.HQty as 数量, u.HName as 计量单位, b.HMakeDate as 日期,
    isnull(s.HName, c.HName) as 往来单位, d.HName as 生产车间, b.HBarCodeDate as 生产周期,
    '' as 包装方式, '' as 炉号, b.HEndQty as 尾数, b.HPinfan as 品番,
    w.HName as 仓库名称, p.HName as 仓位名称, b.HRemark as 备注,
    b.HPrintQty as 打印次数, case when b.HStopFlag = 1 then 'Y' else '' end as 作废标记, b.HDeleteMan as 作废人,
    b.HMaker as 制单人
from Gy_BarCodeBill b
left join IF_Material m on m.HItemID = b.HMaterID
left join IF_Unit u on u.HItemID = b.HUnitID
left join IF_Supplier s on s.HItemID = b.HSupID
left join IF_Customer c on c.HItemID = b.HCusID
left join IF_Department d on d.HItemID = b.HDeptID
left join IF_Warehouse w on w.HItemID = b.HWhID
left join IF_StockPlace p on p.HItemID = b.HSPID
go

-- 拆码：原条码
create view h_v_Gy_BarCodeBill_ChaiMa as
select b.HItemID, b.HInterID, b.HBarCode as 条码编号, b.HQty as 条码数量,
    m.HNumber as 物料代码, m.HName as 物料名称, m.HModel as 规格型号, b.HBatchNo as 批号
from Gy_BarCodeBill b
left join IF_Material m on m.HItemID = b.HMaterID
go

-- 倒箱单列表
create view h_v_KF_ChangeBoxBillList as
select a.HInterID as hmainid, 0 as hsubid, a.HBillNo as 单据号, a.HDate as 日期,
    d.HName as 部门, e.HName as 申请人, a.HMaterID, m.HNumber as 物料代码, m.HName as 物料名称, m.HModel as 规格型号,
    p.HName as 辅助属性, u.HNumber as 计量单位代码, u.HName as 计量单位, a.HBatchNo as 批号, a.HPlanQty as 计划倒箱数量,
    a.HRemark as 备注, a.HMaker as 制单人, a.HChecker as 审核人, a.HCheckDate as 审核日期
from KF_ChangeBoxBillMain a
left join IF_Department d on d.HItemID = a.HDeptID
left join IF_Employee e on e.HItemID = a.HEmpID
left join IF_Material m on m.HItemID = a.HMaterID
left join IF_Property p on p.HItemID = a.HAuxPropID
left join IF_Unit u on u.HItemID = a.HUnitID
go

-- 倒箱单作为条码生成的源单（可生成条码数量 = 计划倒箱数量 - 已生成条码数量）
create view h_v_IF_ChangeBoxList as
select a.HInterID as hmainid, 0 as hsubid, a.HBillNo as 单据号, '1240' as HBillType, a.HDate as 日期,
    a.HDeptID, d.HNumber as 部门代码, d.HName as 部门,
    a.HMaterID, m.HNumber as 物料代码, m.HName as 物料名称, m.HModel as 规格型号,
    '' as 品番, '' as HPinfanBarCode,
    a.HAuxPropID, p.HNumber as 辅助属性代码, p.HName as 辅助属性名称, a.HBatchNo as 批号,
    a.HUnitID, u.HNumber as 计量单位代码, u.HName as 计量单位, a.HRemark as 备注,
    a.HPlanQty - isnull((select sum(b.HQty) from Gy_BarCodeBill b where b.HSourceInterID = a.HInterID and b.HSourceBillType = '1240'), 0) as 可生成条码数量
from KF_ChangeBoxBillMain a
left join IF_Department d on d.HItemID = a.HDeptID
left join IF_Material m on m.HItemID = a.HMaterID
left join IF_Property p on p.HItemID = a.HAuxPropID
left join IF_Unit u on u.HItemID = a.HUnitID
go

-- 合箱单列表：箱内的条码
create view h_v_Sc_PackUnionBillList as
select a.HInterID as hmainid, b.HEntryID as hsubid, a.HBillNo as 箱号条形码, b.HBarCode as 物料条形码,
    b.HMaterID, m.HNumber as 物料代码, m.HName as 物料名称, b.HQty as 数量
from Sc_PackUnionBillMain a
join Sc_PackUnionBillSub b on b.HInterID = a.HInterID
left join IF_Material m on m.HItemID = b.HMaterID
go

-- 条码出入库：各库存单据的条码明细（入库为正，出库为负；调拨从调出仓到调入仓），带单据状态
create view h_v_Kf_BarCodeInOut as
select s.HBarCode, s.HWhID, s.HQty, '1201' as HBillType, m.HBillStatus from Kf_POStockInBillScheme s join Kf_POStockInBillMain m on m.HInterID = s.HInterID
union all
select s.HBarCode, s.HWhID, s.HQty, '1203', m.HBillStatus from Kf_OtherInBillScheme s join Kf_OtherInBillMain m on m.HInterID = s.HInterID
union all
select s.HBarCode, s.HWhID, -s.HQty, '1204', m.HBillStatus from Kf_MateOutBillScheme s join Kf_MateOutBillMain m on m.HInterID = s.HInterID
union all
select s.HBarCode, s.HWhID, -s.HQty, '1205', m.HBillStatus from Kf_SellOutBillScheme s join Kf_SellOutBillMain m on m.HInterID = s.HInterID
union all
select s.HBarCode, s.HWhID, -s.HQty, '1206', m.HBillStatus from Kf_OtherOutBillScheme s join Kf_OtherOutBillMain m on m.HInterID = s.HInterID
union all
select s.HBarCode, s.HSCWhID, -s.HQty, '1207', m.HBillStatus from Kf_MoveStockBillScheme s join Kf_MoveStockBillMain m on m.HInterID = s.HInterID
union all
select s.HBarCode, s.HWhID, s.HQty, '1207', m.HBillStatus from Kf_MoveStockBillScheme s join Kf_MoveStockBillMain m on m.HInterID = s.HInterID
go

-- 条码库存：已审核（含关闭）单据的条码出入库合计大于0的条码，不含作废条码
create view h_v_KF_ICInventoryList_WMS as
select l.hmainid, l.HItemID, l.HMaterID, k.HWhID as HWHID, l.条码编号, l.条码类型, l.物料代码, l.物料名称, l.规格型号, l.批号,
    k.HQty as 数量, l.计量单位, l.日期, l.往来单位, l.包装方式, l.源单单号, l.生产车间, l.生产周期, l.炉号, l.尾数, l.打印次数,
    w.HName as 仓库名称, l.仓位名称
from (select HBarCode, HWhID, sum(HQty) as HQty from h_v_Kf_BarCodeInOut where HBillStatus in (2, 3) group by HBarCode, HWhID) k
join h_v_IF_BarCodeBillList l on l.条码编号 = k.HBarCode
left join IF_Warehouse w on w.HItemID = k.HWhID
where k.HQty > 0 and isnull(l.HStopFlag, 0) = 0
go

-- 先进先出分解列表（hmainid/hsubid 为通知单内码/行号）
create view h_v_Kf_ICInventory_FIFO_TmpList as
select t.HInterID, t.HSourceInterID as hmainid, t.HSourceEntryID as hsubid, t.HSourceBillNo as 通知单号, t.HMaterID, t.HWHID,
    t.HBarCode as 条码编号, t.HQty as 数量, l.计量单位, l.日期, l.往来单位, l.物料代码, l.物料名称, l.规格型号, l.包装方式,
    l.源单单号, l.批号, l.生产车间, l.生产周期, l.炉号, l.尾数, l.打印次数, l.作废标记, t.HLineStatus
from Kf_ICInventory_FIFO_Tmp t
left join h_v_IF_BarCodeBillList l on l.条码编号 = t.HBarCode
go

-- 条码流水号：取前缀的当前最大号（没有时为0）
create procedure h_p_WMS_GetMaxNo @HPrefix nvarchar(100)
as
begin
    select isnull((select HMaxNo from Gy_BarCodeMaxNo where HPrefix = @HPrefix), 0) as HMaxNo;
end
go

-- 条码流水号：前缀的最大号加1
create procedure h_p_WMS_SetMaxNo @HPrefix nvarchar(100)
as
begin
    insert into Gy_BarCodeMaxNo (HPrefix, HMaxNo) select @HPrefix, 0 where not exists (select 1 from Gy_BarCodeMaxNo where HPrefix = @HPrefix);
    update Gy_BarCodeMaxNo set HMaxNo = HMaxNo + 1 where HPrefix = @HPrefix;
end
go

-- ERP条码日流水号：取当天已用的最大号
create procedure GetLSH @HDate nvarchar(50)
as
begin
    select isnull((select HLSH from Gy_BarCodeLSH where HDate = @HDate), 0) as HLSH;
end
go

-- ERP条码日流水号：当天的最大号加1
create procedure setLSH @HDate nvarchar(50)
as
begin
    insert into Gy_BarCodeLSH (HDate, HLSH) select @HDate, 0 where not exists (select 1 from Gy_BarCodeLSH where HDate = @HDate);
    update Gy_BarCodeLSH set HLSH = HLSH + 1 where HDate = @HDate;
end
go

-- 生成条码前的检查：控制源单数量（Y）时，本次数量不能大于可生成条码数量；第一列 1 为不通过，HRemark 为原因
create procedure h_p_Gy_BarCodeBill_AddCheck @HMaterID bigint, @HBarCodeType nvarchar(50), @HPinfan nvarchar(100), @HAuxPropID bigint,
    @HBatchNo nvarchar(100), @HCusID bigint, @HBarCodeQty decimal(18,8), @HQty decimal(18,8), @HMinQty decimal(18,8), @HOrgID bigint, @HSourceQtyCtl varchar(10)
as
begin
    select case when @HSourceQtyCtl = 'Y' and @HQty > @HBarCodeQty then '1' else '0' end as HBack,
        case when @HSourceQtyCtl = 'Y' and @HQty > @HBarCodeQty then '数量超过可生成条码数量！' else '' end as HRemark;
end
go

-- 生成批次：批次为单据日期的数字（如 2024/3/7 → 202437）
create procedure h_p_Gy_BarCodeBill_GetBatchNo @HMaterID bigint, @HBatchNo nvarchar(100), @HDate nvarchar(50), @HCampanyName nvarchar(100)
as
begin
    select '1' as HBack, replace(replace(replace(@HDate, '/', ''), '-', ''), '.', '') as HBatchNo;
end
go

-- 条码管理：单据（内码，单据号）扫入的条码
create procedure h_p_Gy_BarCodeEditDisplay @HInterID bigint, @HBillType nvarchar(100)
as
begin
    select e.HItemID as HItemId, e.HBarCode as 条码编号, m.HNumber as 物料代码, m.HName as 物料名称, m.HModel as 规格型号,
        e.HQty as 数量, w.HName as 仓库, e.HBarCodeType as 箱号, e.HSourceBillType as 源单类型, e.HMaker as 扫码人, e.HMakeDate as 扫码时间
    from Gy_BarCodeEdit e
    left join IF_Material m on m.HItemID = e.HMaterID
    left join IF_Warehouse w on w.HItemID = e.HWhID
    where e.HInterID = @HInterID and e.HBillType = @HBillType
    order by e.HItemID;
end
go

-- 标准包装：物料的最小包装数
create procedure h_p_Gy_StdPack @HMaterID bigint, @HAuxPropID bigint
as
begin
    select HQtyMin as HMinPack from IF_Material where HItemID = @HMaterID;
end
go

-- 物料是否有辅助属性：有行即有（倒箱单保存时要求录入辅助属性）
create procedure h_p_HMaterAuxProp @HMaterID bigint
as
begin
    select HItemID, HNumber, HName from IF_Property where HMaterID = @HMaterID;
end
go

-- 同步基础资料：接口表（IF_*）复制到本地表（Gy_*），同内码的先删后插
create procedure h_p_IF_ERPDataToLocal
as
begin
    delete from Gy_Unit where HItemID in (select HItemID from IF_Unit);
    insert into Gy_Unit (HItemID, HNumber, HName) select HItemID, HNumber, HName from IF_Unit;
    delete from Gy_Material where HItemID in (select HItemID from IF_Material);
    insert into Gy_Material (HItemID, HNumber, HName, HModel, HUnitID) select HItemID, HNumber, HName, HModel, HUnitID from IF_Material;
    delete from Gy_Warehouse where HItemID in (select HItemID from IF_Warehouse);
    insert into Gy_Warehouse (HItemID, HNumber, HName) select HItemID, HNumber, HName from IF_Warehouse;
    delete from Gy_StockPlaceGroup where HItemID in (select HItemID from IF_StockPlaceGroup);
    insert into Gy_StockPlaceGroup (HItemID, HNumber, HName) select HItemID, HNumber, HName from IF_StockPlaceGroup;
    delete from Gy_StockPlace where HItemID in (select HItemID from IF_StockPlace);
    insert into Gy_StockPlace (HItemID, HNumber, HName, HWhID, HSPGroupID) select HItemID, HNumber, HName, HWhID, HSPGroupID from IF_StockPlace;
    delete from Gy_Property where HItemID in (select HItemID from IF_Property);
    insert into Gy_Property (HItemID, HNumber, HName) select HItemID, HNumber, HName from IF_Property;
    delete from Gy_Customer where HItemID in (select HItemID from IF_Customer);
    insert into Gy_Customer (HItemID, HNumber, HName) select HItemID, HNumber, HName from IF_Customer;
    delete from Gy_Department where HItemID in (select HItemID from IF_Department);
    insert into Gy_Department (HItemID, HNumber, HName) select HItemID, HNumber, HName from IF_Department;
    delete from Gy_Employee where HItemID in (select HItemID from IF_Employee);
    insert into Gy_Employee (HItemID, HNumber, HName) select HItemID, HNumber, HName from IF_Employee;
    delete from Gy_Supplier where HItemID in (select HItemID from IF_Supplier);
    insert into Gy_Supplier (HItemID, HNumber, HName) select HItemID, HNumber, HName from IF_Supplier;
    delete from Gy_ConveyComp where HItemID in (select HItemID from IF_ConveyComp);
    insert into Gy_ConveyComp (HItemID, HNumber, HName) select HItemID, HNumber, HName from IF_ConveyComp;
    delete from Gy_ConveyType where HItemID in (select HItemID from IF_ConveyType);
    insert into Gy_ConveyType (HItemID, HNumber, HName) select HItemID, HNumber, HName from IF_ConveyType;
    delete from Gy_SellStyle where HItemID in (select HItemID from IF_SellStyle);
    insert into Gy_SellStyle (HItemID, HNumber, HName) select HItemID, HNumber, HName from IF_SellStyle;
end
go

-- 关联出入库：一次生成的条码（HInterID）记入源单（本库的库存单据）的条码明细，已记入的不重复；返回 HRemark 结果
create procedure h_p_WMS_BarCodeToICStockBillSub_Insert @HInterID bigint, @HBarCode nvarchar(100), @HBarCodeType nvarchar(50), @HSourceBillType nvarchar(50)
as
begin
    insert into Kf_POStockInBillScheme (HInterID, HEntryID, HBarCode, HMaterID, HQty, HSourceBillNo, HSourceBillType, HSourceEntryID, HSourceInterID, HWhID)
        select b.HSourceInterID, b.HSourceEntryID, b.HBarCode, b.HMaterID, b.HQty, b.HSourceBillNo, b.HSourceBillType, b.HSourceEntryID, b.HSourceInterID, b.HWhID
        from Gy_BarCodeBill b
        where b.HInterID = @HInterID and @HSourceBillType = '1201' and isnull(b.HStopFlag, 0) = 0
            and exists (select 1 from Kf_POStockInBillMain m where m.HInterID = b.HSourceInterID)
            and not exists (select 1 from Kf_POStockInBillScheme s where s.HInterID = b.HSourceInterID and s.HBarCode = b.HBarCode);
    insert into Kf_OtherInBillScheme (HInterID, HEntryID, HBarCode, HMaterID, HQty, HSourceBillNo, HSourceBillType, HSourceEntryID, HSourceInterID, HWhID)
        select b.HSourceInterID, b.HSourceEntryID, b.HBarCode, b.HMaterID, b.HQty, b.HSourceBillNo, b.HSourceBillType, b.HSourceEntryID, b.HSourceInterID, b.HWhID
        from Gy_BarCodeBill b
        where b.HInterID = @HInterID and @HSourceBillType = '1203' and isnull(b.HStopFlag, 0) = 0
            and exists (select 1 from Kf_OtherInBillMain m where m.HInterID = b.HSourceInterID)
            and not exists (select 1 from Kf_OtherInBillScheme s where s.HInterID = b.HSourceInterID and s.HBarCode = b.HBarCode);
    insert into Kf_MateOutBillScheme (HInterID, HEntryID, HBarCode, HMaterID, HQty, HSourceBillNo, HSourceBillType, HSourceEntryID, HSourceInterID, HWhID)
        select b.HSourceInterID, b.HSourceEntryID, b.HBarCode, b.HMaterID, b.HQty, b.HSourceBillNo, b.HSourceBillType, b.HSourceEntryID, b.HSourceInterID, b.HWhID
        from Gy_BarCodeBill b
        where b.HInterID = @HInterID and @HSourceBillType = '1204' and isnull(b.HStopFlag, 0) = 0
            and exists (select 1 from Kf_MateOutBillMain m where m.HInterID = b.HSourceInterID)
            and not exists (select 1 from Kf_MateOutBillScheme s where s.HInterID = b.HSourceInterID and s.HBarCode = b.HBarCode);
    insert into Kf_SellOutBillScheme (HInterID, HEntryID, HBarCode, HMaterID, HQty, HSourceBillNo, HSourceBillType, HSourceEntryID, HSourceInterID, HWhID)
        select b.HSourceInterID, b.HSourceEntryID, b.HBarCode, b.HMaterID, b.HQty, b.HSourceBillNo, b.HSourceBillType, b.HSourceEntryID, b.HSourceInterID, b.HWhID
        from Gy_BarCodeBill b
        where b.HInterID = @HInterID and @HSourceBillType = '1205' and isnull(b.HStopFlag, 0) = 0
            and exists (select 1 from Kf_SellOutBillMain m where m.HInterID = b.HSourceInterID)
            and not exists (select 1 from Kf_SellOutBillScheme s where s.HInterID = b.HSourceInterID and s.HBarCode = b.HBarCode);
    insert into Kf_OtherOutBillScheme (HInterID, HEntryID, HBarCode, HMaterID, HQty, HSourceBillNo, HSourceBillType, HSourceEntryID, HSourceInterID, HWhID)
        select b.HSourceInterID, b.HSourceEntryID, b.HBarCode, b.HMaterID, b.HQty, b.HSourceBillNo, b.HSourceBillType, b.HSourceEntryID, b.HSourceInterID, b.HWhID
        from Gy_BarCodeBill b
        where b.HInterID = @HInterID and @HSourceBillType = '1206' and isnull(b.HStopFlag, 0) = 0
            and exists (select 1 from Kf_OtherOutBillMain m where m.HInterID = b.HSourceInterID)
            and not exists (select 1 from Kf_OtherOutBillScheme s where s.HInterID = b.HSourceInterID and s.HBarCode = b.HBarCode);
    insert into Kf_MoveStockBillScheme (HInterID, HEntryID, HBarCode, HMaterID, HQty, HSourceBillNo, HSourceBillType, HSourceEntryID, HSourceInterID, HWhID, HSCWhID)
        select b.HSourceInterID, b.HSourceEntryID, b.HBarCode, b.HMaterID, b.HQty, b.HSourceBillNo, b.HSourceBillType, b.HSourceEntryID, b.HSourceInterID, m.HWHID, m.HSCWHID
        from Gy_BarCodeBill b
        join Kf_MoveStockBillMain m on m.HInterID = b.HSourceInterID
        where b.HInterID = @HInterID and @HSourceBillType = '1207' and isnull(b.HStopFlag, 0) = 0
            and not exists (select 1 from Kf_MoveStockBillScheme s where s.HInterID = b.HSourceInterID and s.HBarCode = b.HBarCode);
    select case when exists (select 1 from h_v_Kf_BarCodeInOut io join Gy_BarCodeBill b on b.HBarCode = io.HBarCode where b.HInterID = @HInterID)
        then '关联出入库记录成功！' else '没有可关联的出入库单据！' end as HRemark;
end
go

-- 合箱单：外箱号建一张合箱单，外箱号记为一个箱号条码（数量为箱内条码数量之和）
create procedure h_p_WMS_PackUnionBill_AddNew @HInnerBillNo nvarchar(100), @HPackInterID bigint, @HMaker nvarchar(50), @HInterID bigint
as
begin
    insert into Sc_PackUnionBillMain (HInterID, HBillNo, HBarCodeInterID, HMaker, HMakeDate) values (@HPackInterID, @HInnerBillNo, @HInterID, @HMaker, getdate());
    insert into Gy_BarCodeBill (HInterID, HEntryID, HBarCode, HBarCodeType, HMaterID, HUnitID, HQty, HInitQty, HMaker, HMakeDate, HPrintQty, HStopFlag)
        select @HInterID, 0, @HInnerBillNo, '箱号条码', max(HMaterID), max(HUnitID), sum(HQty), sum(HQty), @HMaker, getdate(), 0, 0
        from Gy_BarCodeBill where HInterID = @HInterID and HInnerBillNo = @HInnerBillNo;
end
go

-- 合箱单表体：箱内的条码
create procedure h_p_WMS_PackUnionBill_SumSubBill @HPackInterID bigint, @HInnerBillNo nvarchar(100), @HModName nvarchar(50), @HMaker nvarchar(50), @HInterID bigint
as
begin
    insert into Sc_PackUnionBillSub (HInterID, HEntryID, HBarCode, HMaterID, HQty, HModName)
        select @HPackInterID, HItemID, HBarCode, HMaterID, HQty, @HModName
        from Gy_BarCodeBill where HInterID = @HInterID and HInnerBillNo = @HInnerBillNo and HBarCode <> @HInnerBillNo;
end
go

-- 先进先出分解：通知单（单据号）各行的物料，按条码库存的日期、条码号从早到晚取条码，直到够数；
-- 已在未完成分解里的条码不再取；HWHID 为0时不限仓库
create procedure h_p_K3_SourceBill_Check_FIFO_Add @HInterID bigint, @HBillType nvarchar(50), @HBillNo nvarchar(100), @HRemark nvarchar(100), @HWHID bigint
as
begin
    insert into Kf_ICInventory_FIFO_Tmp (HInterID, HSourceInterID, HSourceEntryID, HSourceBillNo, HBarCode, HMaterID, HWHID, HQty, HLineStatus)
        select @HInterID, n.hmainid, n.hsubid, n.单据号, k.条码编号, k.HMaterID, k.HWHID, k.数量, 0
        from h_v_IF_SeOutStockBillList n
        join h_v_KF_ICInventoryList_WMS k on k.HMaterID = n.hmaterid and (@HWHID = 0 or k.HWHID = @HWHID)
        where n.单据号 = @HBillNo and n.未关联数量 > 0
            and not exists (select 1 from Kf_ICInventory_FIFO_Tmp t where t.HBarCode = k.条码编号 and t.HLineStatus = 0)
            and isnull((select sum(k2.数量) from h_v_KF_ICInventoryList_WMS k2
                where k2.HMaterID = k.HMaterID and (@HWHID = 0 or k2.HWHID = @HWHID)
                    and not exists (select 1 from Kf_ICInventory_FIFO_Tmp t2 where t2.HBarCode = k2.条码编号 and t2.HLineStatus = 0)
                    and (k2.日期 < k.日期 or (k2.日期 = k.日期 and k2.条码编号 < k.条码编号))), 0) < n.未关联数量;
end
go

-- 先进先出分解列表
create procedure h_p_Kf_ICInventory_FIFO_TmpList @HInterID bigint
as
begin
    select * from h_v_Kf_ICInventory_FIFO_TmpList where HInterID = @HInterID order by 物料代码, 日期, 条码编号;
end
go

-- 条码报表的单据类型
create procedure h_p_WMS_BarCodeReport_BillType
as
begin
    select '采购入库单' as HBillTypeName
    union all select '其他入库单'
    union all select '领用单'
    union all select '销售出库单'
    union all select '其他出库单'
    union all select '调拨单';
end
go
