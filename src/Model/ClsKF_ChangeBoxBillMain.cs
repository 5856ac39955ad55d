/*
 * Header of a box change bill. It names one material with its auxiliary property, unit and batch,
 * plus a planned quantity, on top of the inherited header fields.
 */
using System;

namespace Model
{
    /// <summary>
    /// 倒箱单表头（字段与表 KF_ChangeBoxBillMain 的列同名）
    /// </summary>
    public class ClsKF_ChangeBoxBillMain : ClsXt_BaseBillMain
    {
        public long HDeptID;      //部门
        public long HEmpID;       //申请人
        public long HMaterID;     //物料
        public long HAuxPropID;   //辅助属性
        public long HUnitID;      //计量单位
        public string HBatchNo;   //批号
        public double HPlanQty;   //计划倒箱数量
    }
}
