-- 基础资料：WMS（Gy_*）、接口（IF_*）、ERP（K3_*，也在 WMS 库中）的表，
-- 以及读它们的视图 h_v_Gy_* / h_v_IF_* / h_v_K3_*（DAL 的 Cls*_View 与 BLL 的基础资料选择读这些视图）。
-- 每张视图都有 HItemID（内码）、HNumber（代码）、HName（名称），另加调用方读的列。

-- WMS计量单位
create table Gy_Unit (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

create view h_v_Gy_Unit as
select * from Gy_Unit
go

-- WMS物料（HSubjoin 附加属性，HColor 颜色）
create table Gy_Material (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100),
    HModel nvarchar(100),
    HUnitID int,
    HSubjoin nvarchar(50),
    HColor nvarchar(50)
)
go

create view h_v_Gy_Material as
select m.HItemID, m.HNumber, m.HName, m.HModel, m.HUnitID, u.HNumber HUnitNumber, u.HName HUnitName, m.HSubjoin, m.HColor
from Gy_Material m left join Gy_Unit u on m.HUnitID = u.HItemID
go

-- WMS仓库（HParentID 上级，仓库树用）
create table Gy_Warehouse (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100),
    HParentID int
)
go

create view h_v_Gy_Warehouse as
select * from Gy_Warehouse
go

-- WMS虚仓
create table Gy_VirtualWarehouse (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

create view h_v_Gy_VirtualWarehouse as
select * from Gy_VirtualWarehouse
go

-- WMS虚仓类别
create table Gy_VirtualStockClass (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

create view h_v_Gy_VirtualStockClass as
select * from Gy_VirtualStockClass
go

-- WMS仓位组
create table Gy_StockPlaceGroup (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

create view h_v_Gy_StockPlaceGroup as
select * from Gy_StockPlaceGroup
go

-- WMS仓位（所属仓库、仓位组）
create table Gy_StockPlace (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100),
    HWhID int,
    HSPGroupID int
)
go

create view h_v_Gy_StockPlace as
select p.HItemID, p.HNumber, p.HName, p.HWhID, p.HSPGroupID, g.HName HSPGroupName
from Gy_StockPlace p left join Gy_StockPlaceGroup g on p.HSPGroupID = g.HItemID
go

-- WMS部门
create table Gy_Department (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

create view h_v_Gy_Department as
select * from Gy_Department
go

-- WMS职员
create table Gy_Employee (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

create view h_v_Gy_Employee as
select * from Gy_Employee
go

-- WMS供应商
create table Gy_Supplier (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

create view h_v_Gy_Supplier as
select * from Gy_Supplier
go

-- WMS客户
create table Gy_Customer (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

create view h_v_Gy_Customer as
select * from Gy_Customer
go

-- WMS工序
create table Gy_Process (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

create view h_v_Gy_Process as
select * from Gy_Process
go

-- WMS辅助属性
create table Gy_Property (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

create view h_v_Gy_Property as
select * from Gy_Property
go

-- WMS班组
create table Gy_Group (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

create view h_v_Gy_Group as
select * from Gy_Group
go

-- WMS运输公司
create table Gy_ConveyComp (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

create view h_v_Gy_ConveyComp as
select * from Gy_ConveyComp
go

-- WMS运输方式
create table Gy_ConveyType (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

create view h_v_Gy_ConveyType as
select * from Gy_ConveyType
go

-- WMS销售方式
create table Gy_SellStyle (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

create view h_v_Gy_SellStyle as
select * from Gy_SellStyle
go

-- 组织
create table Xt_ORGANIZATIONS (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

-- 程序设置里的当前组织（HOrgID=1），新库也能选组织
insert into Xt_ORGANIZATIONS (HItemID, HNumber, HName) values (1, '01', '本组织')
go

create view h_v_Gy_ORGANIZATIONS as
select HItemID, HNumber, HName from Xt_ORGANIZATIONS
go

-- 客户物料编号对照：客户的零件号 HNumber 对应物料 HMaterID
create table Gy_MateNumRelation (
    HCusID int,
    HNumber varchar(50),
    HMaterID int
)
go

-- 物料供应商价格：同一供应商同一物料取最后登记（HItemID 最大）的一条
create table Gy_MatePriceSup (
    HItemID int identity(1,1) primary key,
    HMaterID int,
    HSupID int,
    HPrice decimal(18,8)
)
go

-- 物料客户价格：同一客户同一物料取最后登记（HItemID 最大）的一条
create table Gy_MatePriceCus (
    HItemID int identity(1,1) primary key,
    HMaterID int,
    HCusID int,
    HPrice decimal(18,8)
)
go

-- 接口计量单位
create table IF_Unit (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

create view h_v_IF_Unit as
select * from IF_Unit
go

-- 接口物料（HQtyMin 最小包装数，HOrderPrice 采购价，HSalePrice 销售价，HUSEORGID 使用组织）
create table IF_Material (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100),
    HModel nvarchar(100),
    HUnitID int,
    HQtyMin decimal(18,8),
    HOrderPrice decimal(18,8),
    HSalePrice decimal(18,8),
    HUSEORGID int
)
go

create view h_v_IF_Material as
select m.HItemID, m.HNumber, m.HName, m.HModel, m.HUnitID, u.HNumber HUnitNumber, u.HName HUnitName, m.HQtyMin, m.HOrderPrice, m.HSalePrice, m.HUSEORGID
from IF_Material m left join IF_Unit u on m.HUnitID = u.HItemID
go

-- 接口仓库
create table IF_Warehouse (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

create view h_v_IF_Warehouse as
select * from IF_Warehouse
go

-- 接口仓位组
create table IF_StockPlaceGroup (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

create view h_v_IF_StockPlaceGroup as
select * from IF_StockPlaceGroup
go

-- 接口仓位（所属仓库、仓位组）
create table IF_StockPlace (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100),
    HWhID int,
    HSPGroupID int
)
go

create view h_v_IF_StockPlace as
select p.HItemID, p.HNumber, p.HName, p.HWhID, p.HSPGroupID, g.HName HSPGroupName
from IF_StockPlace p left join IF_StockPlaceGroup g on p.HSPGroupID = g.HItemID
go

-- 接口辅助属性（所属物料）
create table IF_Property (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100),
    HMaterID int
)
go

create view h_v_IF_Property as
select p.HItemID, p.HNumber, p.HName, p.HMaterID, m.HNumber HMaterNumber
from IF_Property p left join IF_Material m on p.HMaterID = m.HItemID
go

-- 接口客户
create table IF_Customer (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100),
    HAddress nvarchar(255),
    HLinkMan nvarchar(50),
    HLinkPhone varchar(50)
)
go

create view h_v_IF_Customer as
select * from IF_Customer
go

-- 接口部门
create table IF_Department (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

create view h_v_IF_Department as
select * from IF_Department
go

-- 接口职员
create table IF_Employee (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

create view h_v_IF_Employee as
select * from IF_Employee
go

-- 接口供应商
create table IF_Supplier (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

create view h_v_IF_Supplier as
select * from IF_Supplier
go

-- 接口运输公司
create table IF_ConveyComp (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

create view h_v_IF_ConveyComp as
select * from IF_ConveyComp
go

-- 接口运输方式
create table IF_ConveyType (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

create view h_v_IF_ConveyType as
select * from IF_ConveyType
go

-- 接口币别
create table IF_Currency (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

create view h_v_IF_Currency as
select * from IF_Currency
go

-- 接口销售方式
create table IF_SellStyle (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

create view h_v_IF_SellStyle as
select * from IF_SellStyle
go

-- ERP计量单位
create table K3_Unit (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

create view h_v_K3_Unit as
select * from K3_Unit
go

-- ERP物料（HQtyDecimal、HPriceDecimal 数量、单价小数位）
create table K3_Material (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100),
    HModel nvarchar(100),
    HUnitID int,
    HQtyDecimal int,
    HPriceDecimal int
)
go

create view h_v_K3_Material as
select m.HItemID, m.HNumber, m.HName, m.HModel, m.HUnitID, u.HNumber HUnitNumber, u.HName HUnitName, m.HQtyDecimal, m.HPriceDecimal
from K3_Material m left join K3_Unit u on m.HUnitID = u.HItemID
go

-- ERP供应商（HParentID 上级，供应商树用）
create table K3_Supplier (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100),
    HParentID int
)
go

create view h_v_K3_Supplier as
select * from K3_Supplier
go

-- ERP仓库
create table K3_Warehouse (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

create view h_v_K3_Warehouse as
select * from K3_Warehouse
go

-- ERP仓位
create table K3_StockPlace (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100),
    HWhID int
)
go

create view h_v_K3_StockPlace as
select * from K3_StockPlace
go

-- ERP部门
create table K3_Department (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

create view h_v_K3_Department as
select * from K3_Department
go

-- ERP职员
create table K3_Employee (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

create view h_v_K3_Employee as
select * from K3_Employee
go

-- ERP客户
create table K3_Customer (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

create view h_v_K3_Customer as
select * from K3_Customer
go

-- ERP辅助属性
create table K3_Property (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

create view h_v_K3_Property as
select * from K3_Property
go

-- ERP班组
create table K3_Group (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

create view h_v_K3_Group as
select * from K3_Group
go

-- ERP生产任务单（HNumber 任务单号）
create table K3_ICMOBill (
    HItemID int,
    HNumber varchar(50),
    HName nvarchar(100)
)
go

create view h_v_K3_ICMOBill as
select * from K3_ICMOBill
go

-- 采购订单行（接口）：采购入库选单读视图 h_v_IF_POOrderBillList（hmainid 订单内码，hsubid 行号），
-- 未关联数量>0 的行可选（蓝字），关联数量>0 的行可选（红字）
create table IF_POOrderBillList (
    hmainid int,
    hsubid int,
    单据类型 varchar(20),
    单据号 varchar(50),
    HDeptID int,
    部门 nvarchar(100),
    HEmpID int,
    业务员 nvarchar(50),
    hmangerid int,
    主管 nvarchar(50),
    HSupID int,
    供应商 nvarchar(100),
    HMaterID int,
    物料代码 varchar(50),
    物料名称 nvarchar(100),
    规格型号 nvarchar(100),
    HUnitID int,
    计量单位代码 varchar(50),
    计量单位 nvarchar(50),
    单价 decimal(18,8),
    关联数量 decimal(18,8),
    未关联数量 decimal(18,8)
)
go
create view h_v_IF_POOrderBillList as
select * from IF_POOrderBillList
go
