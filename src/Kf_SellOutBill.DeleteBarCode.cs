/*
 * Deletes the barcode line selected in grdSub from the current sales-out bill, and disposes the
 * form's components. The delete runs only after four checks pass: the user has the edit right, a
 * row is selected, the bill loads again by its id, and it has no checker. Every failed check
 * returns without a message, except a checked bill, which shows one.
 */
using System;
using System.Windows.Forms;

namespace WarM
{
    public partial class Kf_SellOutBill
    {
        private void deltm_Click(object sender, EventArgs e)
        {
            
            if (Pub_Class.ClsPub.Security_Log(ModRightNameEdit, 1, true, Pub_Class.ClsPub.CurUserName) == false)
            {
                return;
            }

            if (grdSub.CurrentRow == null)
                return;

            // The bill is read again by its id before the checked test, so the test uses what
            // ShowBill loads rather than the form's fields.
            if (BillOld.ShowBill(BillOld.omodel.HInterID,
              ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                if (BillOld.omodel.HChecker != "")
                {
                    MessageBox.Show("不能删除已审核的单据！");
                }
                else
                {
                    long sub_ID = Pub_Class.ClsPub.isLong(grdSub.Rows
                        [grdSub.CurrentRow.Index].Cells[SecHItemIDCol].Value);
                    // A sub id of 0 or less deletes nothing and shows no message.
                    if (sub_ID > 0)
                    {
                        if (BillOld.Sub_DelBarCode(sub_ID,
                            ref Pub_Class.ClsPub.sExeReturnInfo))
                        {
                            MessageBox.Show("删除成功！");
                        }
                        else
                        {
                            // sExeReturnInfo is passed by ref into the delete call, so its text
                            // comes from that call.
                            MessageBox.Show("删除失败！" + Pub_Class.ClsPub.sExeReturnInfo);
                        }
                    }
                }
            }
        }
                
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
