/*
 * Plain data holder for one barcode row with no behaviour, used for both scanned rows and split
 * child codes.
 */
using System;

namespace Model
{
    /// <summary>
    /// 条码行：条码管理扫入单据的条码（表 Gy_BarCodeEdit），拆码生成的子条码（表 Gy_BarCodeBill）
    /// </summary>
    public class ClsGy_BarCodeEdit_Model
    {
        /// <summary>
        /// Most ids are long, but HEntryID, HProcID, HSCWhID, HStockPlaceID, HOutStockPlaceID and
        /// HSourceItemID are int, so an id copied into those fields must fit in 32 bits.
        /// </summary>
        public long HInterID;
        public int HEntryID;
        public string HBillType;          //条码管理：单据号
        public string HBarCode;
        public string HBarCodeType;
        /// <summary>
        /// An unset DateTime field holds DateTime.MinValue, the default value for a DateTime field.
        /// </summary>
        public DateTime HBarCodeDate;
        public long HMaterID;
        public long HUnitID;
        public double HQty;
        public double HInitQty;
        public string HBatchNo;
        public long HSupID;
        public long HCusID;
        public long HDeptID;
        public long HEmpID;
        public long HGroupID;
        public long HItemSubID;
        public int HProcID;
        public long HWhID;
        public int HSCWhID;
        public int HStockPlaceID;
        public int HOutStockPlaceID;
        public string HAddr;
        public long HSourceID;
        public long HSourceInterID;
        public long HSourceEntryID;
        public int HSourceItemID;
        public string HSourceBillNo;
        public string HSourceBillType;
        public string HUseFlag;
        public long HSTOCKORGID;
        public long HOWNERID;
        public string HInnerBillNo;
        public double HMZ;
        public string HMaker;
        public DateTime HMakeDate;
    }
}
