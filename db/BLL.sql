-- BLL：打印模板登记、ERP批号流水

-- 打印模板：按模块号（HBillName）登记模板文件；HFileName 为程序目录下的相对路径（或完整路径）
create table Xt_PrintTmp (
    HItemID int identity(1,1) primary key,
    HBillName varchar(50),
    HTmpName nvarchar(100),
    HFileName nvarchar(255)
)
go

-- 随程序发布的模板（Tmp 目录），每个模块一份
insert into Xt_PrintTmp (HBillName, HTmpName, HFileName) values
    ('5', 'CSV文件列表', 'Tmp/5.grf'),
    ('10', '其他入库单', 'Tmp/10.grf'),
    ('21', '销售出库单', 'Tmp/21.grf'),
    ('24', 'IC领料转单列表', 'Tmp/24.grf'),
    ('28', '委外出库单', 'Tmp/28.grf'),
    ('41', 'KD调拨单', 'Tmp/41.grf'),
    ('72', '收料通知单', 'Tmp/72.grf'),
    ('85', '条码生成', 'Tmp/85.grf'),
    ('1201', '采购入库单', 'Tmp/1201.grf'),
    ('1202', '产品入库单', 'Tmp/1202.grf'),
    ('1203', '其他入库单', 'Tmp/1203.grf'),
    ('1204', '领用单', 'Tmp/1204.grf'),
    ('1205', '销售出库单', 'Tmp/1205.grf'),
    ('1206', '其他出库单', 'Tmp/1206.grf'),
    ('1207', '调拨单', 'Tmp/1207.grf'),
    ('1210', '委外加工入库单', 'Tmp/1210.grf'),
    ('1211', '委外加工出库单', 'Tmp/1211.grf'),
    ('1212', '受托加工入库单', 'Tmp/1212.grf'),
    ('1213', '受托加工出库单', 'Tmp/1213.grf'),
    ('1214', '领用申请单', 'Tmp/1214.grf'),
    ('1222', '委外调整单', 'Tmp/1222.grf'),
    ('1232', '委外工序入库单', 'Tmp/1232.grf'),
    ('1233', '委外工序出库单', 'Tmp/1233.grf'),
    ('1234', '下架通知单', 'Tmp/1234.grf'),
    ('1235', '虚仓入库单', 'Tmp/1235.grf'),
    ('1236', '虚仓出库单', 'Tmp/1236.grf'),
    ('1237', '虚仓调拨单', 'Tmp/1237.grf'),
    ('1240', '倒箱单', 'Tmp/1240.grf'),
    ('1241', '入库申请单', 'Tmp/1241.grf'),
    ('1242', '出库申请单', 'Tmp/1242.grf'),
    ('1243', '调拨申请单', 'Tmp/1243.grf'),
    ('3302', '条码档案列表', 'Tmp/3302.grf')
go

-- ERP批号流水：物料每天的批号序号（批号 = yyyyMMdd + 3位流水）
create table Xt_BatchNo_K3 (
    HMaterID bigint,
    HDate varchar(10),
    HSNo int
)
go
