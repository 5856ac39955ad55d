/*
 * Sets up the material request bill on the shared bill base and adds card binding. CXCardNo is the
 * check to call before AddCardNo: it requires the header row to exist in the database and no
 * active card record (HStopFlag 0) to exist for the bill. AddCardNo does no check of its own,
 * which is why this order matters. It inserts an active record and reports the card number.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// 领用申请单（表头 Kf_MateOutRequestBillMain，表体 Kf_MateOutRequestBillSub）
    /// </summary>
    public class ClsKf_MateOutRequestBill : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsKf_MateOutRequestBillMain omodel = new Model.ClsKf_MateOutRequestBillMain();
        public List<Model.ClsKf_MateOutRequestBillSub> DetailColl = new List<Model.ClsKf_MateOutRequestBillSub>();

        public ClsKf_MateOutRequestBill()
        {
            MvarItemKey = "Kf_MateOutRequestBillMain";
            MvarItemKeySub = "Kf_MateOutRequestBillSub";
            MvarReportTitle = "领用申请单";
            BillType = "1214";
        }

        /// <summary>
        /// 写卡前检查：单据须已保存、且未写过卡（Kf_MateOutRequestCardNo 中无有效记录）
        /// </summary>
        public bool CXCardNo(int HInterID, ref string sMsg)
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            // A null DataSet means the query failed, and sMsg then holds whatever the helper
            // wrote; an empty result means the bill was never saved.
            System.Data.DataSet DS = oCn.RunProcReturn("select HInterID from " + MvarItemKey + " where HInterID=@p0", MvarItemKey, ref sMsg, HInterID);
            if (DS == null)
                return false;
            if (DS.Tables[0].Rows.Count == 0)
            {
                sMsg = "单据未保存，不能写卡！";
                return false;
            }
            // Only records with HStopFlag 0 count, so a stopped record does not block writing a
            // new card. When an active record exists, the first card number found is quoted in the
            // message.
            DS = oCn.RunProcReturn("select HCardNo from Kf_MateOutRequestCardNo where HInterID=@p0 and HStopFlag=0", "Kf_MateOutRequestCardNo", ref sMsg, HInterID);
            if (DS == null)
                return false;
            if (DS.Tables[0].Rows.Count > 0)
            {
                sMsg = "单据已写卡！卡号:" + Pub_Class.ClsPub.isStrNull(DS.Tables[0].Rows[0]["HCardNo"]);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 把卡号与领用申请单绑定（写入 Kf_MateOutRequestCardNo）
        /// </summary>
        public bool AddCardNo(int HInterID, string sCardNo, ref string sMsg)
        {
            // New records are written as active (HStopFlag 0), so from then on CXCardNo rejects
            // the bill. On failure, sMsg keeps the helper's message and the success text is not
            // set.
            if (!new SQLHelper.ClsCN().RunProc("insert into Kf_MateOutRequestCardNo (HInterID,HCardNo,HStopFlag) values (@p0,@p1,0)", ref sMsg, HInterID, sCardNo))
                return false;
            sMsg = "写卡成功！卡号:" + sCardNo;
            return true;
        }
    }
}
