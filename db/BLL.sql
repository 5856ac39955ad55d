-- BLL：打印模板登记、ERP批号流水

-- 打印模板：按模块号登记模板文件（HFileName 为程序目录下的相对路径，或完整路径）
create table Xt_PrintTmp (
    HItemID int identity(1,1) primary key,
    HBillName varchar(50),
    HTmpName nvarchar(100),
    HFileName nvarchar(255)
)
go

-- ERP批号流水：物料每天的批号序号（批号 = yyyyMMdd + 3位流水）
create table Xt_BatchNo_K3 (
    HMaterID bigint,
    HDate varchar(10),
    HSNo int
)
go
