-- DBUtility：会计期间结账
-- 已结账的会计期间（期间即月份）：有该年度、期间的一行即已结账；该期间及以前的日期不能再做单据。新库没有已结账的期间。
create table Xt_PeriodClose (
    HYear int,
    HPeriod int
)
go
