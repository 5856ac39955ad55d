/*
 * Drives an editing form for one kind of stock bill whose header fields sit in the gbUp group box,
 * whose detail lines sit in grdMain and whose barcode lines sit in grdSub. BillOld holds the bill
 * loaded from storage and BillNew is rebuilt from the controls on each save. The BillStatus field,
 * switched among Pub_BillList, Pub_BillNew and Pub_BillEdit, decides through Sub_OperStatus which
 * toolbar buttons are enabled and whether the header and grid can be edited. The approval labels
 * in panel2 (checker, closer, voider) are both shown and read back as state: Sub_OperStatus picks
 * buttons and the stamp picture from their text, so they must be filled before it runs. Detail
 * rows come from a stored bill, from production-task selections split across stock places, or from
 * a barcode dataset; the column constants in the designer part index every cell that is read or
 * written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using gregn6Lib;
using SQLHelper;
using DAL;
using Model;
namespace WarM
{
    public partial class Kf_EntrustInBill_K3 : Form
    {
        public Kf_EntrustInBill_K3()
        {
            // InitializeComponent also enables timer1, whose first tick decides whether the form
            // opens on a stored bill or on a new one.
            InitializeComponent();
        }
        /// <summary>
        /// Resets the header, the audit labels and both grids to an empty bill; the maker label is
        /// refilled with the current user so a new bill already shows who is making it.
        /// </summary>
        public void Sub_ClearBill()
        {
            // The shared helper clears the controls inside gbUp; text boxes whose TextChanged
            // handler resets Tag to "0" on empty text lose their chosen ID this way too.
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(gbUp);
            txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
            txtHMakeDate.Text = "";
            txtHChecker.Text = "";
            txtHCheckDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";
            // Both grids are rebuilt from scratch, so any rows shown before this call are dropped
            // and their column layout is reloaded.
            initGrid();
            initGrid_Sub();
        }
        //单据编辑
        private void Sub_EditBill()
        {
            // Uses a local message buffer, so a failed reload here does not touch the shared
            // sExeReturnInfo text.
            string sReturnInfo="";
            // Reloads the current bill by its HInterID before allowing edits, so a bill that can
            // no longer be read is refused with a generic message.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID,ref sReturnInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            // The reloaded checker field decides editability: any non-empty checker name blocks
            // the switch to edit mode.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            // Switching to Pub_BillEdit first and then calling Sub_OperStatus enables the save and
            // row buttons and makes gbUp and grdMain editable; the updater label is set afterwards
            // so it shows who will save the change.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Pub_BillEdit;
            Sub_OperStatus();
            this.txtHUpDater.Text = Pub_Class.ClsPub.CurUserName;
            //不允许修改单据号
            this.txtHBillNo.Enabled = false;
        }
        //单据删除
        private void Sub_DeleteBill()
        {
            MessageBox.Show("删除失败,原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
        }
        /// <summary>
        /// Stores the current grdMain column layout under this form's Name; mrlk_Click reads it
        /// back with DefaultGridView and FormClosing saves it again on exit.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        /// <summary>
        /// Row insertion is delegated to the shared helper working through oSumGrid, which
        /// Kf_EntrustInBill_K3_Load binds to grdMain and grdSum.
        /// </summary>
        private void AddRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.AddRow(oSumGrid);
        }
        private void DelRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DelRow(oSumGrid);
        }
        /// <summary>
        /// Applies the column layout kept under this form's Name to grdMain through the shared
        /// helper.
        /// </summary>
        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
       

        /// <summary>
        /// Forwards a cell leave to oSumGrid so the helper can track the cell being left.
        /// </summary>
        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();
        }
        /// <summary>
        /// 切换单元格后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            // Does nothing outside edit states; grdStatus is true only after Sub_OperStatus has
            // handled Pub_BillNew or Pub_BillEdit.
            if (!grdStatus)
            {
                return;
            } 
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // CheckGridRow, as written below, returns true for every row, so this branch does not
            // end the handler early.
            if (!this.CheckGridRow(oSumGrid.OldCell.Row))
            {
                 
                return;
            }
        }
        /// <summary>
        /// 放弃单据
        /// </summary>
        private void Sub_AbandonBill()
        {
            // Only a bill being created or edited asks for confirmation; in list state the call
            // does nothing.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Pub_BillEdit || BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Pub_BillNew)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // Confirming discards the unsaved edits by reloading the first stored bill, or
                    // a fresh new bill when none exists.
                    Sub_First();
                }
            }
        }
      
        /// <summary>
        /// Draws a gray underline beneath each of the ten audit labels in panel2, from the label's
        /// left edge to its right edge at its bottom line.
        /// </summary>
        private void Kf_EntrustInBill_K3_Paint(object sender, PaintEventArgs e)
        {
            // Draws on panel2 directly rather than on the form's own PaintEventArgs graphics,
            // because the labels' coordinates are relative to panel2.
            Graphics g = this.panel2.CreateGraphics();
            Pen p = new Pen(Color.Gray);
            p.Width = 1;
            // Each line runs from (Left, Top+Height) to (Left+Width, Top+Height); for txtHMaker at
            // (71,13) with size 98x15 that is (71,28) to (169,28).
            g.DrawLine(p, new Point(this.txtHMaker.Left, this.txtHMaker.Top + this.txtHMaker.Height), new Point(this.txtHMaker.Left + this.txtHMaker.Width, this.txtHMaker.Top + this.txtHMaker.Height));
            g.DrawLine(p, new Point(this.txtHMakeDate.Left, this.txtHMakeDate.Top + this.txtHMakeDate.Height), new Point(this.txtHMakeDate.Left + this.txtHMakeDate.Width, this.txtHMakeDate.Top + this.txtHMakeDate.Height));
            g.DrawLine(p, new Point(this.txtHChecker.Left, this.txtHChecker.Top + this.txtHChecker.Height), new Point(this.txtHChecker.Left + this.txtHChecker.Width, this.txtHChecker.Top + this.txtHChecker.Height));
            g.DrawLine(p, new Point(this.txtHCheckDate.Left, this.txtHCheckDate.Top + this.txtHCheckDate.Height), new Point(this.txtHCheckDate.Left + this.txtHCheckDate.Width, this.txtHCheckDate.Top + this.txtHCheckDate.Height));
            g.DrawLine(p, new Point(this.txtHCloseMan.Left, this.txtHCloseMan.Top + this.txtHCloseMan.Height), new Point(this.txtHCloseMan.Left + this.txtHCloseMan.Width, this.txtHCloseMan.Top + this.txtHCloseMan.Height));
            g.DrawLine(p, new Point(this.txtHCloseDate.Left, this.txtHCloseDate.Top + this.txtHCloseDate.Height), new Point(this.txtHCloseDate.Left + this.txtHCloseDate.Width, this.txtHCloseDate.Top + this.txtHCloseDate.Height));
            g.DrawLine(p, new Point(this.txtHDeleteMan.Left, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height), new Point(this.txtHDeleteMan.Left + this.txtHDeleteMan.Width, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height));
            g.DrawLine(p, new Point(this.txtHDeleteDate.Left, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height), new Point(this.txtHDeleteDate.Left + this.txtHDeleteDate.Width, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height));
            g.DrawLine(p, new Point(this.txtHUpDater.Left, this.txtHUpDater.Top + this.txtHUpDater.Height), new Point(this.txtHUpDater.Left + this.txtHUpDater.Width, this.txtHUpDater.Top + this.txtHUpDater.Height));
            g.DrawLine(p, new Point(this.txtHUpDateDate.Left, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height), new Point(this.txtHUpDateDate.Left + this.txtHUpDateDate.Width, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height));
        }

        /// <summary>
        ///  显示位置设置
        /// </summary>
        private void Sub_ControlLocation()
        {

             

        }

        /// <summary>
        /// Binds the summary helpers to their grids and sets the caption before the first timer
        /// tick builds the grid columns.
        /// </summary>
        private void Kf_EntrustInBill_K3_Load(object sender, EventArgs e)
        {
            dtpHDate.Value = DateTime.Today; 
            // NoCol 1 matches HSnoCol and SecHSnoCol, the sequence-number column in each grid.
            oSumGrid.NoCol = 1;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            oSumGrid_Sub.NoCol = 1;
            oSumGrid_Sub.ogrdMain = grdSub;
            oSumGrid_Sub.oGridsum = grdSumSub;
            // Both the window title and the caption label come from ModCaption, replacing the
            // placeholder text set by the designer.
            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;
        }
        #region 单据操作
        /// <summary>
        /// 首张记录
        /// </summary>
        private void Sub_First()
        {
            // List state is set before loading, so a successful load is shown read-only; the
            // fallback to Sub_AddBill switches it to Pub_BillNew instead.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Pub_BillList;
            BillOld = new DAL.ClsKf_EntrustInBill_K3();
            // A fresh BillOld is created so nothing from the previously shown bill stays in it
            // when the first bill is read.
            if (BillOld.GetFirstBillK3(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {
                // When no first bill can be read, the form starts a new bill rather than staying
                // empty.
                Sub_AddBill();
            }
         
        }
        private void Sub_Prev()
        {
            // Navigation keeps the same BillOld and passes the bill number currently typed in
            // txtHBillNo as the reference point for the step.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Pub_BillList;
            // On false the form keeps its current contents; only a true result redraws the header
            // and grid.
            if (BillOld.GetPrevousBill(ref Pub_Class.ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// 后一张单据
        /// </summary>
        private void Sub_Next()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Pub_BillList;
            if (BillOld.GetNextBill(ref Pub_Class.ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// 最后一张记录
        /// </summary>
        private void Sub_Last()
        {
            // Unlike Sub_First, a failed read here does not start a new bill.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Pub_BillList;
            BillOld = new DAL.ClsKf_EntrustInBill_K3();
            if (BillOld.GetLastBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// 审核
        /// </summary>
        private void Sub_CheckBill()
        {
            // Each status action below follows one pattern: call the DAL method for
            // BillOld.omodel.HInterID, and on success mark BillChange, update the matching labels
            // and rerun Sub_OperStatus so the buttons follow the new label text.
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                this.txtHChecker.Text = Pub_Class.ClsPub.CurUserName;
                // The check date is read from BillOld.omodel after the CheckBill call rather than
                // from the local clock.
                this.txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                // Because txtHChecker is now filled, Sub_OperStatus in list state enables qsh and
                // gb and disables xg and sc.
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }   
        }
        /// <summary>
        /// 反审核
        /// </summary>
        private void Sub_AbandonCheck()
        {
            // Clearing both checker labels makes Sub_OperStatus treat the bill as unchecked again,
            // so sh, xg and sc become enabled.
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                this.txtHChecker.Text ="";
                this.txtHCheckDate.Text = ""; 
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }   
        }
        /// <summary>
        /// 关闭单据
        /// </summary>
        private void Sub_CloseBill()
        {
            // Filling txtHCloseMan moves Sub_OperStatus to its last branch, which enables only hf
            // among the status buttons.
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                this.txtHCloseMan.Text = Pub_Class.ClsPub.CurUserName;
                this.txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }   
        }
        /// <summary>
        /// 单据恢复
        /// </summary>
        private void Sub_Cancel()
        {
            // Clearing the closer labels returns the bill to the checked-but-open branch of
            // Sub_OperStatus.
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                this.txtHCloseMan.Text = "";
                this.txtHCloseDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// 单据无效
        /// </summary>
        private void Sub_Cancelltion()
        {
            // A non-empty txtHDeleteMan makes Sub_OperStatus disable edit, save, row and approval
            // buttons and enable only zc of the void pair.
            if (BillOld.Cancelltion(BillOld.omodel.HInterID,ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                this.txtHDeleteMan.Text = Pub_Class.ClsPub.CurUserName;
                this.txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }   
        }
        /// <summary>
        /// 作废取消
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            // Clearing both void labels lets Sub_OperStatus choose buttons again from the checker
            // and closer labels.
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                this.txtHDeleteMan.Text = "";
                this.txtHDeleteDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }   
        }
        #endregion


        /// <summary>
        /// The toolbar handlers below do nothing but call the matching Sub_ method; enabling and
        /// disabling of their buttons is done by Sub_OperStatus.
        /// </summary>
        private void xz_Click(object sender, EventArgs e)
        {
            Sub_AddBill();
        }

        private void xg_Click(object sender, EventArgs e)
        {
            Sub_EditBill();
        }

        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }

        private void bc_Click(object sender, EventArgs e)
        {
            Sub_SaveBill();
        }

        private void fq_Click(object sender, EventArgs e)
        {
            Sub_AbandonBill();
        }

        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill(); 
        }

        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck(); 
        }

        private void gb_Click(object sender, EventArgs e)
        {
            Sub_CloseBill(); 
        }

        private void hf_Click(object sender, EventArgs e)
        {
            Sub_Cancel(); 
        }

        private void zf_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion(); 
        }

        private void zc_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion(); 
        }

        private void sz_Click(object sender, EventArgs e)
        {
            Sub_First();
        }

        private void syz_Click(object sender, EventArgs e)
        {
            Sub_Prev(); 
        }

        private void xyz_Click(object sender, EventArgs e)
        {
            Sub_Next();
        }

        private void mz_Click(object sender, EventArgs e)
        {
            Sub_Last();
        }

        /// <summary>
        /// Closing the form raises Kf_EntrustInBill_K3_FormClosing, which saves the grdMain layout.
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Kf_EntrustInBill_K3_Resize(object sender, EventArgs e)
        {
              
        }
        /// <summary>
        /// true makes the header group editable and paints grdMain with EditColor; false locks the
        /// header and uses ViewColor.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            if (TextEnabled == true)
            {
                this.gbUp.Enabled = true; 
                this.grdMain.BackColor = Pub_Class.ClsPub.EditColor;
            }
            else
            {
                this.gbUp.Enabled = false; 
                this.grdMain.BackColor = Pub_Class.ClsPub.ViewColor;
            }

        }
        /// <summary>
        /// Keeps the header and grid contents of the shown bill but puts the form into new-bill
        /// state with a fresh bill number and empty approval labels, so saving creates a separate
        /// bill.
        /// </summary>
        private void Sub_CopyBill()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Pub_BillNew;
            Sub_OperStatus();
            // The next bill number comes from the shared helper, keyed by BillNew.BillType and
            // read through a new ClsCNK3 connection object.
            txtHBillNo.Text = DBUtility.Xt_BaseBillFun.get_MaxBillNo_K3(BillNew.BillType,new ClsCNK3());
            txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
            this.txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
            // The make date is taken from the server through GetServerDate, with the argument
            // shown here.
            this.txtHMakeDate.Text = Pub_Class.ClsPub.GetServerDate(-1);
            this.txtHChecker.Text = "";
            this.txtHCheckDate.Text = "";
            this.txtHCloseMan.Text = "";
            this.txtHCloseDate.Text = "";
            this.txtHDeleteMan.Text = "";
            this.txtHDeleteDate.Text = "";
            this.txtHUpDater.Text = "";
            this.txtHUpDateDate.Text = "";
        }

        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill(); 
        }

        /// <summary>
        /// Runs once after the form loads: the first tick turns the timer off, then shows the bill
        /// in BillOld when the caller set BillStatus to Pub_BillList, and starts a new bill for any
        /// other status.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling first keeps the load below from running again on later ticks.
            timer1.Enabled = false; 
            this.Sub_ControlLocation();
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Pub_BillList)
            {
                Sub_ShowBill(); //存盘后的显示在控件中
            }
            else
            {
                Sub_AddBill(); //新增加一张单据
            }
            // Refreshes grdSum from grdMain after either path has filled the grid.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Saves the grdMain column layout on every close.
        /// </summary>
        private void Kf_EntrustInBill_K3_FormClosing(object sender, FormClosingEventArgs e)
        {
            // BillStatus is set to Pub_BillNew just before the form closes.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Pub_BillNew;
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name); 
        }
        /// <summary>
        /// Starts a blank bill: both bill objects are replaced, the buttons switch to editing, the
        /// form is cleared and a new bill number is fetched.
        /// </summary>
        private void Sub_AddBill()
        {
            // Replacing BillOld drops the HInterID of any shown bill, so a later save goes through
            // AddBill rather than ModifyBill.
            BillNew = new ClsKf_EntrustInBill_K3();
            BillOld = new ClsKf_EntrustInBill_K3();
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Pub_BillNew;
            Sub_OperStatus();
            Sub_ClearBill();
            //单据号
            this.txtHBillNo.Text = DBUtility.Xt_BaseBillFun.get_MaxBillNo_K3(BillNew.BillType, new ClsCNK3());
            // The bill number stays editable for a new bill; Sub_EditBill disables the same box
            // for existing bills.
            this.txtHBillNo.Enabled = true; 
            this.txtHBillNo.Focus();
        }
        /// <summary>
        /// Maps BillStatus onto the toolbar, the header group, grid editing (grdStatus) and the
        /// stamp picture pic1; in list state the choice is also driven by the text of the checker,
        /// closer and void labels.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (BillStatus)
            {
                // Read-only state: navigation, creation and copy stay enabled, row editing and
                // save are off, and the label checks below refine the rest.
                case Pub_Class.ClsPub.Enum_BillStatus.Pub_BillList: 
                    this.yl.Enabled = true; 
                    this.xz.Enabled = true;
                    this.xg.Enabled = true;
                    this.sc.Enabled = true;
                    this.AddRow.Enabled = false;
                    this.DelRow.Enabled = false; 
                    this.bc.Enabled = false;
                    this.fq.Enabled = false; 
                    this.tc.Enabled = true;
                    this.fz.Enabled = true;
                
                    // Unchecked bill: sh enabled and the stamp hidden; this test comes first, so
                    // the later branches only see bills that have a checker.
                    if (this.txtHChecker.Text.Trim() == "")
                    {
                        this.sh.Enabled = true;
                        this.qsh.Enabled = false;
                        this.gb.Enabled = false;
                        this.hf.Enabled = false; 
                        //未审核        修改        删除
                        this.xg.Enabled = true;
                        this.sc.Enabled = true;
                        this.pic1.Visible = false;
                        this.pic1.Image = null; 
                    }
                    else if(this.txtHCloseMan.Text.Trim() == ""  && this.txtHChecker.Text.Trim()!="")
                    {
                        // Checked and still open: qsh and gb enabled, xg and sc disabled, and the
                        // checked stamp shown.
                        this.sh.Enabled = false;
                        this.qsh.Enabled = true;
                        this.gb.Enabled = true;
                        this.hf.Enabled = false; 
                        //未审核        修改        删除
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.pic1.Visible = true;
                        // Image.FromFile opens the picture under AppPath/Pic; a missing file
                        // raises an exception from this call.
                        this.pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Checked.jpg"); 
                    }
                    else
                    {
                        // Checked and closed: hf is the only approval button left enabled and the
                        // closed stamp is shown.
                        this.sh.Enabled = false;
                        this.qsh.Enabled = false;
                        this.gb.Enabled = false ;
                        this.hf.Enabled = true; 
                        //未审核        修改        删除
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.pic1.Visible = true;
                        this.pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Closed.jpg"); 

                    }
                    // The void test runs after the checker and closer branches so that, for a
                    // voided bill, it can override whatever they enabled.
                    if (this.txtHDeleteMan.Text.Trim() == "")
                    {
                        this.zf.Enabled = true;
                        this.zc.Enabled = false;
                    }
                    else
                    {
                        // Voided: zc enabled and every edit, save and approval button disabled,
                        // whatever the checker and closer state.
                        this.zf.Enabled = false;
                        this.zc.Enabled = true;
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.AddRow.Enabled = false;
                        this.DelRow.Enabled = false; 
                        this.bc.Enabled = false;
                        this.fq.Enabled = false; 
                        this.sh.Enabled = false;
                        this.qsh.Enabled = false;
                        this.gb.Enabled = false;
                        this.hf.Enabled = false;
                        this.pic1.Visible = true;
                        this.pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Deleted.jpg"); 
                    }
                
                    // Any list-state bill locks the header and turns off grid editing, which
                    // Sub_GridKey, grdMain_CellLeave and grdMain_CellBeginEdit read through
                    // grdStatus.
                    this.Sub_LrtextStatus(false);
                    this.grdStatus = false; 
                    break;
                // New and edit states set the same flags: editing buttons on, all approval and
                // void buttons off, header unlocked, grid editable and the stamp cleared.
                case Pub_Class.ClsPub.Enum_BillStatus.Pub_BillNew: 
                    this.yl.Enabled = false; 
                    this.xz.Enabled = false;
                    this.xg.Enabled = false;
                    this.sc.Enabled = false;
                    this.AddRow.Enabled = true;
                    this.DelRow.Enabled = true; 
                    this.bc.Enabled = true;
                    this.fq.Enabled = true; 
                    this.sh.Enabled = false;
                    this.qsh.Enabled = false;
                    this.gb.Enabled = false;
                    this.hf.Enabled = false;
                    this.zf.Enabled = false;
                    this.zc.Enabled = false;
                    this.tc.Enabled = true;
                    this.Sub_LrtextStatus(true);
                    this.grdStatus = true;
                    this.fz.Enabled = false;
                    this.pic1.Visible = false;
                    this.pic1.Image = null; 
                    break;
                // Same settings as Pub_BillNew; only Sub_SaveBill distinguishes the two states,
                // choosing ModifyBill for edit.
                case Pub_Class.ClsPub.Enum_BillStatus.Pub_BillEdit: 
                    this.yl.Enabled = false; 
                    this.xz.Enabled = false;
                    this.xg.Enabled = false;
                    this.sc.Enabled = false;
                    this.AddRow.Enabled = true;
                    this.DelRow.Enabled = true; 
                    this.bc.Enabled = true;
                    this.fq.Enabled = true; 
                    this.sh.Enabled = false;
                    this.qsh.Enabled = false;
                    this.gb.Enabled = false;
                    this.hf.Enabled = false;
                    this.zf.Enabled = false;
                    this.zc.Enabled = false;
                    this.tc.Enabled = true;
                    this.Sub_LrtextStatus(true); 
                    this.grdStatus = true;
                    this.fz.Enabled = false;
                    this.pic1.Visible = false;
                    this.pic1.Image = null; 
                    break;
               
            }
        }
        /// <summary>
        /// Rebuilds grdMain from the first table of ds, one grid row per data row, resolving each
        /// ID column to its number and name through the IF-side lookup classes and writing typed
        /// numeric values rather than strings.
        /// </summary>
        public void Sub_ShowBarCode(DataSet ds)
        {
            ClsIF_Material_View oMater = new ClsIF_Material_View();
            ClsGy_Property_View oProp = new ClsGy_Property_View();
            ClsIF_Unit_View oUnit = new ClsIF_Unit_View();
            ClsIF_Warehouse_View oWh = new ClsIF_Warehouse_View();
            ClsIF_StockPlace_View oSp = new ClsIF_StockPlace_View(); 
            int i = 0;

            // Both grids are reset first, so the barcode dataset replaces any existing rows rather
            // than appending to them.
            this.initGrid();
            this.initGrid_Sub();

            for (i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // Adds a grid row whenever index i is at or past RowCount - 1, so the grid keeps
                // growing ahead of the row being filled.
                if (i >= grdMain.RowCount - 1)
                {
                   
                      grdMain.Rows.Add();
                }
               
                this.grdMain.Rows[i].Cells[HTagCol].Value = "*";
                // isLong is applied to each ID read from the data row before it is stored and
                // before it is used for the lookup.
                this.grdMain.Rows[i].Cells[HMaterIDCol].Value = Pub_Class.ClsPub.isLong(ds.Tables[0].Rows[i]["HMaterID"]);
                if (oMater.GetInfoByID(Pub_Class.ClsPub.isLong(ds.Tables[0].Rows[i]["HMaterID"])))
                {

                    this.grdMain.Rows[i].Cells[HMaterNumberCol].Value = oMater.omodel.HNumber;
                    this.grdMain.Rows[i].Cells[HMaterNameCol].Value = oMater.omodel.HName;
                    this.grdMain.Rows[i].Cells[HMaterModelCol].Value = oMater.omodel.HModel;
                    // The material's own unit ID written here is replaced a few lines later by the
                    // HUnitID column of the data row.
                    this.grdMain.Rows[i].Cells[HUnitIDCol].Value = oMater.omodel.HUnitID;
                }
                else
                {
                    this.grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                    this.grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                    this.grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                }
               
                this.grdMain.Rows[i].Cells[HProductIDCol].Value = Pub_Class.ClsPub.isLong(ds.Tables[0].Rows[i]["HProductID"]);
                if (oMater.GetInfoByID(Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[HProductIDCol].Value)))
                {

                    this.grdMain.Rows[i].Cells[HProductNumberCol].Value = oMater.omodel.HNumber;
                    this.grdMain.Rows[i].Cells[HProductNameCol].Value = oMater.omodel.HName;
                }
                else
                {
                    this.grdMain.Rows[i].Cells[HProductNumberCol].Value = "";
                    this.grdMain.Rows[i].Cells[HProductNameCol].Value = "";
                }


                this.grdMain.Rows[i].Cells[HAuxPropIDCol].Value = Pub_Class.ClsPub.isLong(ds.Tables[0].Rows[i]["HAuxPropID"]);
                if (oProp.GetInfoByID(Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[HAuxPropIDCol].Value)))
                {

                    this.grdMain.Rows[i].Cells[HAuxPropNumberCol].Value = oProp.omodel.HNumber;
                    this.grdMain.Rows[i].Cells[HAuxPropNameCol].Value = oProp.omodel.HName;
                }
                else
                {
                    this.grdMain.Rows[i].Cells[HAuxPropNumberCol].Value = "";
                    this.grdMain.Rows[i].Cells[HAuxPropNameCol].Value = "";
                }

                // The same oUnit object serves both the base unit and the secondary unit lookups,
                // one after the other.
                this.grdMain.Rows[i].Cells[HUnitIDCol].Value = Pub_Class.ClsPub.isLong(ds.Tables[0].Rows[i]["HUnitID"]); 
                if (oUnit.GetInfoByID(Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[HUnitIDCol].Value)))
                {

                    this.grdMain.Rows[i].Cells[HUnitNumberCol].Value = oUnit.omodel.HNumber;
                    this.grdMain.Rows[i].Cells[HUnitNameCol].Value = oUnit.omodel.HName;
                }
                else
                {
                    this.grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                    this.grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                }

                this.grdMain.Rows[i].Cells[HSecUnitIDCol].Value = Pub_Class.ClsPub.isLong(ds.Tables[0].Rows[i]["HSecUnitID"]);

                if (oUnit.GetInfoByID(Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[HSecUnitIDCol].Value)))
                {

                    this.grdMain.Rows[i].Cells[HSecUnitNumberCol].Value = oUnit.omodel.HNumber;
                    this.grdMain.Rows[i].Cells[HSecUnitNameCol].Value = oUnit.omodel.HName;
                }
                else
                {
                    this.grdMain.Rows[i].Cells[HSecUnitNumberCol].Value = "";
                    this.grdMain.Rows[i].Cells[HSecUnitNameCol].Value = "";
                }

                this.grdMain.Rows[i].Cells[HWhIDCol].Value = Pub_Class.ClsPub.isLong(ds.Tables[0].Rows[i]["HWhID"]); 
                if (oWh.GetInfoByID(Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[HWhIDCol].Value)))
                {

                    this.grdMain.Rows[i].Cells[HWhNumberCol].Value = oWh.omodel.HNumber;
                    this.grdMain.Rows[i].Cells[HWhNameCol].Value = oWh.omodel.HName;
                }
                else
                {
                    this.grdMain.Rows[i].Cells[HWhNumberCol].Value = "";
                    this.grdMain.Rows[i].Cells[HWhNameCol].Value = "";
                }

                this.grdMain.Rows[i].Cells[HSPIDCol].Value = Pub_Class.ClsPub.isLong(ds.Tables[0].Rows[i]["HSPID"]);
                if (oSp.GetInfoByID(Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[HSPIDCol].Value)))
                {

                    this.grdMain.Rows[i].Cells[HSPNumberCol].Value = oSp.omodel.HNumber;
                    this.grdMain.Rows[i].Cells[HSPNameCol].Value = oSp.omodel.HName;
                }
                else
                {
                    this.grdMain.Rows[i].Cells[HSPNumberCol].Value = "";
                    this.grdMain.Rows[i].Cells[HSPNameCol].Value = "";
                }

                // The remaining fields are copied without lookup: quantities, prices and amounts
                // through isDoule, text fields through isStrNull, and IDs through isLong.
                this.grdMain.Rows[i].Cells[HSecCoefficientCol].Value = Pub_Class.ClsPub.isDoule(ds.Tables[0].Rows[i]["HSecCoefficient"]);
                this.grdMain.Rows[i].Cells[HBatchNoCol].Value = Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[i]["HBatchNo"]);
                this.grdMain.Rows[i].Cells[HQtyCol].Value = Pub_Class.ClsPub.isDoule(ds.Tables[0].Rows[i]["HQty"]);
                this.grdMain.Rows[i].Cells[HQtyMustCol].Value = Pub_Class.ClsPub.isDoule(ds.Tables[0].Rows[i]["HQtyMust"]);
                this.grdMain.Rows[i].Cells[HSecQtyCol].Value = Pub_Class.ClsPub.isDoule(ds.Tables[0].Rows[i]["HSecQty"]);
                this.grdMain.Rows[i].Cells[HPriceCol].Value = Pub_Class.ClsPub.isDoule(ds.Tables[0].Rows[i]["HPrice"]);
                this.grdMain.Rows[i].Cells[HPlanPriceCol].Value = Pub_Class.ClsPub.isDoule(ds.Tables[0].Rows[i]["HPlanPrice"]);
                this.grdMain.Rows[i].Cells[HAmountCol].Value = Pub_Class.ClsPub.isDoule(ds.Tables[0].Rows[i]["HAmount"]);
                this.grdMain.Rows[i].Cells[HPlanAmountCol].Value = Pub_Class.ClsPub.isDoule(ds.Tables[0].Rows[i]["HPlanAmount"]);
                this.grdMain.Rows[i].Cells[HEntrySupplyCol].Value = Pub_Class.ClsPub.isLong(ds.Tables[0].Rows[i]["HEntrySupply"]);   
                this.grdMain.Rows[i].Cells[HBarCodeCol].Value = Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[i]["HBarCode"]);
                this.grdMain.Rows[i].Cells[HRemarkCol].Value = Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[i]["HRemark"]);
                this.grdMain.Rows[i].Cells[HSourceInterIDCol].Value = Pub_Class.ClsPub.isLong(ds.Tables[0].Rows[i]["HSourceInterID"]);
                this.grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = Pub_Class.ClsPub.isLong(ds.Tables[0].Rows[i]["HSourceEntryID"]);
                this.grdMain.Rows[i].Cells[HSourceBillNoCol].Value = Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[i]["HSourceBillNo"]);
                this.grdMain.Rows[i].Cells[HSourceTranTypeCol].Value = Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[i]["HSourceTranType"]);
                this.grdMain.Rows[i].Cells[HOrderInterIDCol].Value = Pub_Class.ClsPub.isLong(ds.Tables[0].Rows[i]["HOrderInterID"]);
                this.grdMain.Rows[i].Cells[HOrderEntryIDCol].Value = Pub_Class.ClsPub.isLong(ds.Tables[0].Rows[i]["HOrderEntryID"]);
                this.grdMain.Rows[i].Cells[HOrderBillNoCol].Value = Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[i]["HOrderBillNo"]);
                this.grdMain.Rows[i].Cells[HPPBomInterIDCol].Value = Pub_Class.ClsPub.isLong(ds.Tables[0].Rows[i]["HPPBomInterID"]);
                this.grdMain.Rows[i].Cells[HPPBomEntryIDCol].Value = Pub_Class.ClsPub.isLong(ds.Tables[0].Rows[i]["HPPBomEntryID"]);
                this.grdMain.Rows[i].Cells[HPPBomBillNoCol].Value = Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[i]["HPPBomBillNo"]);
                 
                  
            }
            // Re-evaluates the toolbar for the current BillStatus after the grid is filled.
            this.Sub_OperStatus();
        }
        /// <summary>
        /// Reloads BillOld by its HInterID and copies it into the form: header IDs are resolved to
        /// display names with the K3 lookup classes, the audit labels are filled, and each detail
        /// item becomes one grdMain row.
        /// </summary>
        public  void  Sub_ShowBill()
        {
            ClsK3_Employee_View oEmp = new ClsK3_Employee_View();
            ClsK3_Supplier_View oSup = new ClsK3_Supplier_View();
            ClsK3_Material_View oMater = new ClsK3_Material_View();
            ClsK3_Department_View oDept = new ClsK3_Department_View();
            ClsGy_Group_View oGroup = new ClsGy_Group_View();
            ClsK3_Unit_View oUnit = new ClsK3_Unit_View();
            ClsGy_Source_View oSource = new ClsGy_Source_View(); 
            ClsK3_Warehouse_View oWh = new ClsK3_Warehouse_View();
            ClsK3_Property_View oProp = new ClsK3_Property_View();
            ClsK3_StockPlace_View oSp = new ClsK3_StockPlace_View(); 
            // On failure only the message is shown and the form keeps its previous contents.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clearing before filling removes rows and Tags left over from the previous bill.
            Sub_ClearBill();
            // Each lookup stores the found ID in Tag and the name in Text; on a miss only Text is
            // emptied, and for boxes with a TextChanged handler the empty text also resets Tag to
            // "0".
            if (oDept.GetInfoByID(BillOld.omodel.HDeptID))
            {
                this.txtHDeptID.Tag = oDept.omodel.HItemID.ToString().Trim();
                this.txtHDeptID.Text = oDept.omodel.HName;
            }
            else
            {
                // Emptying the text here triggers txtHDeptID_TextChanged, so the department Tag
                // becomes "0" and Sub_AllowSave will then refuse to save.
                this.txtHDeptID.Text = "";
            } 
            if (oEmp.GetInfoByID(BillOld.omodel.HSecManagerID))
            {
                this.txtHSecManagerID.Text = oEmp.omodel.HName;
                this.txtHSecManagerID.Tag = oEmp.omodel.HItemID.ToString().Trim();
            }
            else
            {
                this.txtHSecManagerID.Text = "";
            }
 
            // HEmpID is resolved as a supplier and shown in txtHSupID; Sub_SaveBill writes
            // txtHSupID's Tag back into HEmpID, so the two stay paired.
            if (oSup.GetInfoByID(BillOld.omodel.HEmpID))
            {
                this.txtHSupID.Text = oSup.omodel.HName;
                this.txtHSupID.Tag = oSup.omodel.HItemID.ToString().Trim();
            }
            else
            {
                this.txtHSupID.Text = "";
            }
           
            // HManagerID is resolved through the employee lookup into txtHAddress; Sub_SaveBill
            // reads txtHAddress.Tag back into HManagerID.
            if (oEmp.GetInfoByID(BillOld.omodel.HManagerID))
            {
                this.txtHAddress.Text = oEmp.omodel.HName;
                this.txtHAddress.Tag = oEmp.omodel.HItemID.ToString().Trim();
            }
            else
            {
                this.txtHAddress.Text = "";
            }
           
            if (oEmp.GetInfoByID(BillOld.omodel.HKeeperID))
            {
                this.txtHKeeperID.Text = oEmp.omodel.HName;
                this.txtHKeeperID.Tag = oEmp.omodel.HItemID.ToString().Trim();
            }
            else
            {
                this.txtHKeeperID.Text = "";
            }
             
            //日期
            dtpHDate.Value = BillOld.omodel.HDate;
            //单据号
            this.txtHBillNo.Text = BillOld.omodel.HBillNo;
            //备注
            this.txtHRemark.Text = BillOld.omodel.HRemark;
            //摘要
            this.txtHExplanation.Text = BillOld.omodel.HExplanation;
            //内部单据号
            this.txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
            //制单员
            this.txtHMaker.Text = BillOld.omodel.HMaker;
            this.txtHMakeDate.Text = BillOld.omodel.HMakeDate;
            this.txtHChecker.Text = BillOld.omodel.HChecker;
            this.txtHCheckDate.Text = BillOld.omodel.HCheckDate;
            this.txtHCloseMan.Text = BillOld.omodel.HCloseMan;
            this.txtHCloseDate.Text = BillOld.omodel.HCloseDate;
            this.txtHDeleteMan.Text = BillOld.omodel.HDeleteMan;
            this.txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
            this.txtHUpDater.Text = BillOld.omodel.HUpDater;
            this.txtHUpDateDate.Text = BillOld.omodel.HUpDateDate;
            // Row index into grdMain, advanced once per detail item at the end of the loop.
            int i = 0;

           

            foreach (ClsKf_EntrustInBillSub_K3 oItem in BillOld.DetailColl)
            {
                // Adds a grid row whenever the index reaches RowCount - 1, the same growth rule
                // used in Sub_ShowBarCode.
                if (i >= grdMain.RowCount - 1)
                {
                      grdMain.Rows.Add();
                }
                    this.grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    // IDs and numbers are stored as strings here; readers such as Sub_SaveBill
                    // parse them back through isLong and isDoule.
                    this.grdMain.Rows[i].Cells[HMaterIDCol].Value = oItem.HMaterID.ToString();
                    if (oMater.GetInfoByID(oItem.HMaterID))
                    {

                        grdMain.Rows[i].Cells[HMaterNumberCol].Value = oMater.omodel.HNumber;
                        grdMain.Rows[i].Cells[HMaterNameCol].Value = oMater.omodel.HName;
                        grdMain.Rows[i].Cells[HMaterModelCol].Value = oMater.omodel.HModel; 
                    }
                    else
                    {
                        grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                        grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                        grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                    }

                    this.grdMain.Rows[i].Cells[HProductIDCol].Value = oItem.HProductID.ToString();
                    if (oMater.GetInfoByID(oItem.HProductID))
                    {
                        grdMain.Rows[i].Cells[HProductNumberCol].Value = oMater.omodel.HNumber;
                        grdMain.Rows[i].Cells[HProductNameCol].Value = oMater.omodel.HName;
                    }
                    else
                    {
                        grdMain.Rows[i].Cells[HProductNumberCol].Value = "";
                        grdMain.Rows[i].Cells[HProductNameCol].Value = "";
                    }

                    this.grdMain.Rows[i].Cells[HAuxPropIDCol].Value = oItem.HAuxPropID.ToString();
                    if (oProp.GetInfoByID(oItem.HAuxPropID))
                    {
                        grdMain.Rows[i].Cells[HAuxPropNumberCol].Value = oProp.oModel.HNumber;
                        grdMain.Rows[i].Cells[HAuxPropNameCol].Value = oProp.oModel.HName;
                    }
                    else
                    {
                        grdMain.Rows[i].Cells[HAuxPropNumberCol].Value = "";
                        grdMain.Rows[i].Cells[HAuxPropNameCol].Value = "";
                    }


                    this.grdMain.Rows[i].Cells[HUnitIDCol].Value = oItem.HUnitID.ToString();
                    if (oUnit.GetInfoByID(oItem.HUnitID))
                    {
                        grdMain.Rows[i].Cells[HUnitNumberCol].Value = oUnit.omodel.HNumber;
                        grdMain.Rows[i].Cells[HUnitNameCol].Value = oUnit.omodel.HName;
                    }
                    else
                    {
                        grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                        grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                    }


                    this.grdMain.Rows[i].Cells[HSecUnitIDCol].Value =  oItem.HSecUnitID.ToString();
                    if (oUnit.GetInfoByID(oItem.HSecUnitID))
                    {
                        grdMain.Rows[i].Cells[HSecUnitNumberCol].Value = oUnit.omodel.HNumber;
                        grdMain.Rows[i].Cells[HSecUnitNameCol].Value = oUnit.omodel.HName;
                    }
                    else
                    {
                        grdMain.Rows[i].Cells[HSecUnitNameCol].Value = ""; 
                        grdMain.Rows[i].Cells[HSecUnitNumberCol].Value = "";
                    }

                    this.grdMain.Rows[i].Cells[HWhIDCol].Value =  oItem.HWhID.ToString();
                    if (oWh.GetInfoByID(oItem.HWhID))
                    {
                        
                        grdMain.Rows[i].Cells[HWhNumberCol].Value = oWh.omodel.HNumber;
                        grdMain.Rows[i].Cells[HWhNameCol].Value = oWh.omodel.HName;
                    }
                    else
                    {
                        grdMain.Rows[i].Cells[HWhNumberCol].Value = "";
                        grdMain.Rows[i].Cells[HWhNameCol].Value = "";
                    }
                    this.grdMain.Rows[i].Cells[HSPIDCol].Value = oItem.HSPID.ToString();
                    if (oSp.GetInfoByID(oItem.HSPID))
                    {

                        grdMain.Rows[i].Cells[HSPNumberCol].Value = oSp.omodel.HNumber;
                        grdMain.Rows[i].Cells[HSPNameCol].Value = oSp.omodel.HName;
                    }
                    else
                    {
                        grdMain.Rows[i].Cells[HSPNumberCol].Value = "";
                        grdMain.Rows[i].Cells[HSPNameCol].Value = "";
                    }

                    this.grdMain.Rows[i].Cells[HSecCoefficientCol].Value = oItem.HSecCoefficient.ToString();
                    this.grdMain.Rows[i].Cells[HBatchNoCol].Value = oItem.HBatchNo  ;
                    this.grdMain.Rows[i].Cells[HQtyCol].Value = oItem.HQty.ToString();
                    this.grdMain.Rows[i].Cells[HQtyMustCol].Value = oItem.HQtyMust.ToString();
                    this.grdMain.Rows[i].Cells[HSecQtyCol].Value = oItem.HSecQty.ToString();
                    this.grdMain.Rows[i].Cells[HPriceCol].Value = oItem.HPrice.ToString();
                    this.grdMain.Rows[i].Cells[HPlanPriceCol].Value = oItem.HPlanPrice.ToString();
                    this.grdMain.Rows[i].Cells[HAmountCol].Value = oItem.HAmount.ToString();
                    this.grdMain.Rows[i].Cells[HPlanAmountCol].Value = oItem.HPlanAmount.ToString();
                    this.grdMain.Rows[i].Cells[HEntrySupplyCol].Value = oItem.HEntrySupply.ToString();
                    this.grdMain.Rows[i].Cells[HBarCodeCol].Value = oItem.HBarCode  ;
                    this.grdMain.Rows[i].Cells[HRemarkCol].Value = oItem.HRemark   ;
                    this.grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oItem.HSourceInterID.ToString();
                    this.grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oItem.HSourceEntryID.ToString();
                    this.grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oItem.HSourceBillNo;
                    this.grdMain.Rows[i].Cells[HSourceTranTypeCol].Value = oItem.HSourceTranType;
                    this.grdMain.Rows[i].Cells[HOrderInterIDCol].Value = oItem.HOrderInterID.ToString();
                    this.grdMain.Rows[i].Cells[HOrderEntryIDCol].Value = oItem.HOrderEntryID.ToString();
                    this.grdMain.Rows[i].Cells[HOrderBillNoCol].Value = oItem.HOrderBillNo;
                    this.grdMain.Rows[i].Cells[HPPBomInterIDCol].Value = oItem.HPPBomInterID.ToString();
                    this.grdMain.Rows[i].Cells[HPPBomEntryIDCol].Value = oItem.HPPBomEntryID.ToString();
                    this.grdMain.Rows[i].Cells[HPPBomBillNoCol].Value = oItem.HPPBomBillNo;
                    
                    i++;
            }
            // Recomputes the summary row in grdSum after every detail row is written.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // Runs after the audit labels are filled, so the list-state branches see the loaded
            // checker, closer and void names.
            this.Sub_OperStatus();
        }
        /// <summary>
        /// Validates the form before a save, stopping at the first failure with a message:
        /// department, keeper and receiver must have non-zero Tags, the bill number must be
        /// non-blank and not already used, and at least one grid row must be non-empty.
        /// </summary>
        private bool Sub_AllowSave()
        {
            // Tags hold the chosen IDs; a text box whose text was cleared has Tag "0" from its
            // TextChanged handler, so it fails here.
            if (Pub_Class.ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("部门没有选择！", "提示");
                return false;
            }
            if (Pub_Class.ClsPub.isLong(txtHKeeperID.Tag) == 0)
            {
                MessageBox.Show("保管员没有选择！", "提示");
                return false;
            }
            if (Pub_Class.ClsPub.isLong(txtHSecManagerID.Tag) == 0)
            {
                MessageBox.Show("验收没有选择！", "提示");
                return false;
            }
            if (txtHBillNo.Text.Trim() == "")
            {
                MessageBox.Show("单据号没有设置！", "提示");
                return false;
            }
            //判断是否存在相同的单据号
            if (BillNew.IsExistBillNo(ref Pub_Class.ClsPub.sExeReturnInfo, this.txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            } 
            // Any single non-empty row is enough; rows are judged by IsNullRow on the material ID
            // column.
            bool isAllow = false;
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (IsNullRow(i) == false)
                {
                    isAllow = true;
                    break;
                }
            }
            if (isAllow == false)
            {
                MessageBox.Show("明细行不存在！", "提示");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds a fresh BillNew from the header controls and every grdMain row with a non-zero
        /// material ID, checks each such row, then adds or modifies the bill depending on
        /// BillStatus; returns true only when storage succeeds.
        /// </summary>
        private bool Sub_SaveBill()
        {
            ClsKf_EntrustInBillSub_K3 oItem = new ClsKf_EntrustInBillSub_K3(); 
            // A new object is created on every attempt, so details gathered by a previous failed
            // attempt are never carried over.
            BillNew = new DAL.ClsKf_EntrustInBill_K3();
            if (!Sub_AllowSave())
            {
                return false;
            } 
            // Only an edit keeps the stored bill's ID; a new bill is added without one.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Pub_BillEdit)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            // Year and period are taken from the bill date; the bill type is a fixed value here.
            BillNew.omodel.HYear = dtpHDate.Value.Year;
            // Example: a bill dated on day 5 of month 3 of a year stores that year in HYear and 3
            // in HPeriod.
            BillNew.omodel.HPeriod = dtpHDate.Value.Month;
            // This value equals ModName and the sBillName passed in yl_Click.
            BillNew.omodel.HBillType = "5"; 
            BillNew.omodel.HBillNo = this.txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            //部门
            BillNew.omodel.HDeptID = Pub_Class.ClsPub.isLong(this.txtHDeptID.Tag.ToString());
            //验收
            BillNew.omodel.HSecManagerID = Pub_Class.ClsPub.isLong(this.txtHSecManagerID.Tag.ToString());
            //保管员
            BillNew.omodel.HKeeperID = Pub_Class.ClsPub.isLong(this.txtHKeeperID.Tag.ToString()); 
            //供应商
            BillNew.omodel.HEmpID = Pub_Class.ClsPub.isLong(txtHSupID.Tag); 
            //交货地点
            BillNew.omodel.HManagerID = Pub_Class.ClsPub.isLong(txtHAddress.Tag); 
            //备注
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            //摘要
            BillNew.omodel.HExplanation = txtHExplanation.Text.Trim();
            //内部单据号
            BillNew.omodel.HInnerBillNo = txtHInnerBillNo.Text.Trim();
            //插入物料明细到分录里面
            BillNew.DetailColl = new List<ClsKf_EntrustInBillSub_K3>(); 
            // Rows whose material ID parses to 0 are skipped, so blank or partly filled rows
            // without a material are not saved.
            for (int i = 0; i <= this.grdMain.RowCount - 1; i++)
            {
                if (Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                {
                    oItem = new ClsKf_EntrustInBillSub_K3();
                    // The entry number follows the grid row index, not a running count: materials
                    // in rows 0 and 2 get HEntryID 1 and 3.
                    oItem.HEntryID = i+1;
                    // The literal column indices 20, 12 and 29 equal HQtyCol, HUnitIDCol and
                    // HWhIDCol; renumbering those constants means changing these literals too. The
                    // first failing row aborts the whole save with its 1-based row number in the
                    // message.
                    if (!BLL.ClsCheckGridView.Fun_CheckQty(grdMain, 20, i))
                    {
                        MessageBox.Show("第" + Convert.ToString(i+1) + "行,数量小于等于0！不允许保存"); 
                        return false;
                    }
                    if (!BLL.ClsCheckGridView.Fun_CheckUnit(grdMain, 12, i))
                    {
                        MessageBox.Show("第" + Convert.ToString(i+1) + "行,计量单位为空！不允许保存");
                        return false;
                    }
                    if (!BLL.ClsCheckGridView.Fun_CheckWareHouse(grdMain, 29, i))
                    {
                        MessageBox.Show("第" + Convert.ToString(i+1) + "行,仓库为空！不允许保存");
                        return false;
                    } 
                    //物料ID
                    oItem.HMaterID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[HMaterIDCol].Value);
                    //物料名称
                    oItem.HMaterName = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HMaterNameCol].Value);
                    //物料型号
                    oItem.HMaterModel = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HMaterModelCol].Value);
                    //产品ID
                    oItem.HProductID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[HProductIDCol].Value);
                    //辅助属性
                    oItem.HAuxPropID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[HAuxPropIDCol].Value);
                    //计量单位ID
                    oItem.HUnitID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[HUnitIDCol].Value);
                    //辅助计量单位ID
                    oItem.HSecUnitID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[HSecUnitIDCol].Value);
                    //换算率
                    oItem.HSecCoefficient = Pub_Class.ClsPub.isDoule(this.grdMain.Rows[i].Cells[HSecCoefficientCol].Value);
                    //批次
                    oItem.HBatchNo    = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HBatchNoCol].Value);
                    //数量
                    oItem.HQty = Pub_Class.ClsPub.isDoule(this.grdMain.Rows[i].Cells[HQtyCol].Value);
                    //应发数量
                    oItem.HQtyMust = Pub_Class.ClsPub.isDoule(this.grdMain.Rows[i].Cells[HQtyMustCol].Value);
                    //辅助数量
                    oItem.HSecQty = Pub_Class.ClsPub.isDoule(this.grdMain.Rows[i].Cells[HSecQtyCol].Value);
                    //单价
                    oItem.HPrice = Pub_Class.ClsPub.isDoule(this.grdMain.Rows[i].Cells[HPriceCol].Value);
                    //计划价
                    oItem.HPlanPrice = Pub_Class.ClsPub.isDoule(this.grdMain.Rows[i].Cells[HPlanPriceCol].Value);
                    //金额
                    oItem.HAmount = Pub_Class.ClsPub.isDoule(this.grdMain.Rows[i].Cells[HAmountCol].Value);
                    //计划金额 
                    oItem.HPlanAmount = Pub_Class.ClsPub.isDoule(this.grdMain.Rows[i].Cells[HPlanAmountCol].Value);
                    //供应商  
                    oItem.HEntrySupply  = Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[HEntrySupplyCol].Value);
                    //条码    
                    oItem.HBarCode  = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HBarCodeCol].Value);
                    //仓库ID
                    oItem.HWhID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[HWhIDCol].Value);
                    // 仓位ID
                    oItem.HSPID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[HSPIDCol].Value);
                    // 备注
                    oItem.HRemark = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HRemarkCol].Value);
                    // 源单主内码
                    oItem.HSourceInterID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    // 源单子内码
                    oItem.HSourceEntryID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    // 源单单号
                    oItem.HSourceBillNo = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    //源单类型
                    oItem.HSourceTranType = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HSourceTranTypeCol].Value);
                    //订单主内码
                    oItem.HOrderInterID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[HOrderInterIDCol].Value);
                    //订单子内码
                    oItem.HOrderEntryID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[HOrderEntryIDCol].Value);
                    //订单单号
                    oItem.HOrderBillNo =Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HOrderBillNoCol].Value);
                    //投料主内码
                    oItem.HPPBomInterID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[HPPBomInterIDCol].Value);
                    //投料子内码
                    oItem.HPPBomEntryID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[HPPBomEntryIDCol].Value);
                    //投料单号
                    oItem.HPPBomBillNo = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HPPBomBillNoCol].Value);
                    // Only rows that passed all three checks reach the collection.
                    BillNew.DetailColl.Add(oItem);
                }
            }
            //单据保存  
            
            bool isSave;
            // Pub_BillNew adds the bill; any other status, including Pub_BillEdit, modifies the
            // bill with the ID copied earlier.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Pub_BillNew)
            {
                isSave = BillNew.AddBill(ref Pub_Class.ClsPub.sExeReturnInfo);
            }
            else 
            {
                isSave = BillNew.ModifyBill(BillNew.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo);
            }
            if (isSave)//保存成功
            {
                BillChange =true ;
                MessageBox.Show("单据存盘完毕!单据号:" + this.txtHBillNo.Text.Trim(), "提示");
                //如果保存成功
                if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Pub_BillNew)
                { 
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Pub_BillList;
                    // BillOld takes over the ID held by BillNew after AddBill so that Sub_ShowBill
                    // reloads the bill just stored.
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Pub_BillEdit)
                {
                    // After an edit the form goes back to list state without reloading; the grid
                    // keeps the values as entered.
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Pub_BillList;
                }
                Sub_OperStatus();
                return true;
            }
            else
            {
                // The reason text comes from sExeReturnInfo as filled by AddBill or ModifyBill;
                // the form stays in its edit state so the user can correct and retry.
                MessageBox.Show("保存失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }
        /// <summary>
        /// Rebuilds grdMain as an empty 46-column grid, names every column, hides the ID columns
        /// and hands the column lists to the summary helper.
        /// </summary>
        private void initGrid()
        {
            grdMain.RowCount = 0;
            // 46 columns cover indices 0 to 45, from HTagCol to HPPBomBillNoCol; adding a column
            // constant means raising this count.
            grdMain.ColumnCount = 46;
            // Applies the saved layout for this form's Name before the header texts below are set.
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name); 
            
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HMaterIDCol].HeaderText = "物料ID";
            grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
            grdMain.Columns[HMaterNameCol].HeaderText = "物料名称";
            grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";

            grdMain.Columns[HProductIDCol].HeaderText = "产品ID";
            grdMain.Columns[HProductNumberCol].HeaderText = "产品代码";
            grdMain.Columns[HProductNameCol].HeaderText = "产品名称";

            grdMain.Columns[HAuxPropIDCol].HeaderText = "辅助属性ID";
            grdMain.Columns[HAuxPropNumberCol].HeaderText = "辅助属性代码";
            grdMain.Columns[HAuxPropNameCol].HeaderText = "辅助属性名称";

            grdMain.Columns[HUnitIDCol].HeaderText = "计量单位ID";
            grdMain.Columns[HUnitNumberCol].HeaderText = "计量单位代码";
            grdMain.Columns[HUnitNameCol].HeaderText = "计量单位";

            grdMain.Columns[HSecUnitIDCol].HeaderText = "辅助计量单位ID";
            grdMain.Columns[HSecUnitNumberCol].HeaderText = "辅助计量单位代码";
            grdMain.Columns[HSecUnitNameCol].HeaderText = "辅助计量单位";

            grdMain.Columns[HSecCoefficientCol].HeaderText = "换算率";
            grdMain.Columns[HBatchNoCol].HeaderText = "批次";
            grdMain.Columns[HQtyCol].HeaderText = "基本单位实收数量";
            grdMain.Columns[HQtyMustCol].HeaderText = "基本应发单位数量";
            grdMain.Columns[HSecQtyCol].HeaderText = "辅助数量";
            grdMain.Columns[HPriceCol].HeaderText = "单价";
            grdMain.Columns[HPlanPriceCol].HeaderText = "计划单价";
            grdMain.Columns[HAmountCol].HeaderText = "金额";
            grdMain.Columns[HPlanAmountCol].HeaderText = "计划价金额";
            grdMain.Columns[HEntrySupplyCol].HeaderText = "供应商";
            grdMain.Columns[HBarCodeCol].HeaderText = "条码";
            grdMain.Columns[HWhIDCol].HeaderText = "发货仓库ID";
            grdMain.Columns[HWhNumberCol].HeaderText = "发货仓库代码";
            grdMain.Columns[HWhNameCol].HeaderText = "发货仓库";
            grdMain.Columns[HSPIDCol].HeaderText = "仓位ID";
            grdMain.Columns[HSPNumberCol].HeaderText = "仓位代码";
            grdMain.Columns[HSPNameCol].HeaderText = "仓位";

            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceTranTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HOrderInterIDCol].HeaderText = "订单主内码";
            grdMain.Columns[HOrderEntryIDCol].HeaderText = "订单子内码";
            grdMain.Columns[HOrderBillNoCol].HeaderText = "订单单号";
            grdMain.Columns[HPPBomInterIDCol].HeaderText = "投料主内码";
            grdMain.Columns[HPPBomEntryIDCol].HeaderText = "投料子内码";
            grdMain.Columns[HPPBomBillNoCol].HeaderText = "投料单号";

            // The tag column and the ID columns stay hidden but still hold the values that saving
            // and lookups read.
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HProductIDCol].Visible = false;
            grdMain.Columns[HProductNumberCol].Visible = false;
            grdMain.Columns[HProductNameCol].Visible = false;
            grdMain.Columns[HAuxPropIDCol].Visible = false;
            grdMain.Columns[HUnitIDCol].Visible = false;
            grdMain.Columns[HSecUnitIDCol].Visible = false;
            grdMain.Columns[HWhIDCol].Visible = false;
            grdMain.Columns[HSPIDCol].Visible = false;
            
            string strFunCal;
            // With the current constants this yields
            // "3,7,10,13,16,18,19,20,21,22,23,24,25,26,27,30,33,35".
            strFunCal = HMaterNumberCol.ToString() + ","
                        + HProductNumberCol.ToString() + ","
                        + HAuxPropNumberCol.ToString() + ","
                        + HUnitNumberCol.ToString() + ","
                        + HSecUnitNumberCol.ToString() + ","
                        + HSecCoefficientCol.ToString() + ","
                        + HBatchNoCol.ToString() + ","
                        + HQtyCol.ToString() + ","
                        + HQtyMustCol.ToString() + ","
                        + HSecQtyCol.ToString() + ","
                        + HPriceCol.ToString() + ","
                        + HPlanPriceCol.ToString() + ","
                        + HAmountCol.ToString() + ","
                        + HPlanAmountCol.ToString() + ","
                        + HEntrySupplyCol.ToString() + ","
                        + HWhNumberCol.ToString() + ","
                        + HSPNumberCol.ToString() + ","
                        + HRemarkCol.ToString();
               

            string strSum;
            // Columns totalled in the summary grid; with the current constants the string is
            // "20,21,22,25,26".
            strSum = HQtyCol.ToString() + "," +
                HQtyMustCol.ToString() + "," +
                HSecQtyCol.ToString() + "," +
                HAmountCol.ToString() + "," +
                HPlanAmountCol.ToString();
            // initGridLast receives both index lists together with oSumGrid, which ties them to
            // grdMain and grdSum.
            DBUtility.Xt_BaseBillFun.initGridLast(strFunCal, strSum, oSumGrid);
        }
        /// <summary>
        /// Rebuilds grdSub as an empty 15-column read-only grid for barcode lines and gives it its
        /// own summary setup.
        /// </summary>
        private void initGrid_Sub()
        {
            grdSub.RowCount = 0;
            // 15 columns cover indices 0 to 14, SecHTagCol through SecHSourceBillNoCol.
            grdSub.ColumnCount  =  15; 
            // The layout key is the form Name with "1" appended, so grdSub's layout is kept apart
            // from grdMain's.
            DBUtility.Xt_BaseBillFun.initGridFst(grdSub, this.Name + "1"); 
            grdSub.ReadOnly = true;

            grdSub.Columns[SecHMaterNumberCol].HeaderText = "物料代码";
            grdSub.Columns[SecHMaterNameCol].HeaderText = "物料名称";
            grdSub.Columns[SecHMaterModelCol].HeaderText = "规格型号";
            grdSub.Columns[SecHBarCodeCol].HeaderText = "条码";
            grdSub.Columns[SecHQtyCol].HeaderText = "数量";
            grdSub.Columns[SecHWhNumberCol].HeaderText = "仓库代码";
            grdSub.Columns[SecHWhNameCol].HeaderText = "仓库名称";

            

            grdSub.Columns[SecHSnoCol].HeaderText = "序号";
            grdSub.Columns[SecHSourceInterIDCol].HeaderText = "源单主内码";
            grdSub.Columns[SecHSourceBillNoCol].HeaderText = "源单单号";
            grdSub.Columns[SecHSourceEntryIDCol].HeaderText = "源单子内码";
            grdSub.Columns[SecHSourceBillTypeCol].HeaderText = "源单类型";
            


            // The tag, ID and source columns stay hidden; Sub_ShowBill_Sub still writes values
            // into them.
            grdSub.Columns[SecHTagCol].Visible = false;
            grdSub.Columns[SecHMaterIDCol].Visible = false;
            grdSub.Columns[SecHWhIDCol].Visible = false;
            grdSub.Columns[SecHSourceInterIDCol].Visible = false;
            grdSub.Columns[SecHSourceEntryIDCol].Visible = false;
            grdSub.Columns[SecHSourceBillNoCol].Visible = false;
            grdSub.Columns[SecHSourceBillTypeCol].Visible = false;
           

            string strFunCal,strSum;
            strFunCal = "";
            // Only the quantity column, index 7, is totalled; the empty first list is passed
            // as-is.
            strSum = SecHQtyCol.ToString();
            DBUtility.Xt_BaseBillFun.initGridLast(strFunCal, strSum, oSumGrid_Sub);
        }
       
        /// <summary>
        /// Recomputes the two amount cells of one grdMain row; only sTag 0 writes to the grid,
        /// other values leave the row unchanged.
        /// </summary>
        private void RowCount(int sRow, int sTag)
        {
            //0:单价 
            //1:数量
            double dAmount, dPlanAmount;
            if (sTag == 0)
            {
                dAmount = 0;
                // Amount is price times received quantity, rounded to 2 places: price 3 and
                // quantity 5 give 15.00.
                dAmount = Pub_Class.ClsPub.isDoule(this.grdMain.Rows[sRow].Cells[HPriceCol].Value) * Pub_Class.ClsPub.isDoule(this.grdMain.Rows[sRow].Cells[HQtyCol].Value);
                this.grdMain.Rows[sRow].Cells[HAmountCol].Value = Pub_Class.ClsPub.isDoule(dAmount, 2);


                dPlanAmount = 0; 
                // Plan amount uses the plan price with HQtyMustCol, not the received quantity:
                // plan price 2 and must quantity 4 give 8.00.
                dPlanAmount = Pub_Class.ClsPub.isDoule(this.grdMain.Rows[sRow].Cells[HPlanPriceCol].Value) * Pub_Class.ClsPub.isDoule(this.grdMain.Rows[sRow].Cells[HQtyMustCol].Value);
                this.grdMain.Rows[sRow].Cells[HPlanAmountCol].Value = Pub_Class.ClsPub.isDoule(dPlanAmount, 2);

            }
            else // 数量
            {
                // For other sTag values only the locals are reset; the grid is not touched.
                dAmount = 0;

                dPlanAmount = 0;

            }
        } 
      
     
        /// <summary>
        /// 返回单元是否做禁止处理
        /// </summary>
        /// <param name="oCell">网格单元</param>
        /// <returns>false</returns>
        public Boolean CheckGridCell(Pub_Class.Cell oCell)
        {
            // Returns false for the material number column and the unit ID column; for any other
            // column it marks the row with "*" and clears oSumGrid.EditStatus before returning
            // true.
            int Row = oCell.Row;
            int Col = oCell.Col;
            if (Col == HMaterNumberCol)
            {
                return false;
            } 
            if (Col == HUnitIDCol)
            {
                return false;
            }
            // The "*" tag in HTagCol is the same marker the load and fill methods put on every
            // filled row.
            grdMain.Rows[Row].Cells[HTagCol].Value = "*";
            oSumGrid.EditStatus = false;
            return true;
        }
        /// <summary>
        /// 判断是否空行
        /// </summary>
        /// <param name="Row"></param>
        /// <returns></returns>
        private bool IsNullRow(int Row)
        {
            // Delegates to the shared helper, judging the row by HMaterIDCol.
            return DBUtility.Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, grdMain); 
        }
        /// <summary>
        /// 检测本行是否满足条件
        /// </summary>
        /// <param name="Row">行index</param>
        /// <returns></returns>
        private bool CheckGridRow(int Row)
        {
            // Walks every column index of the row into oCell, then returns true for every row
            // number.
            Pub_Class.Cell oCell = new Pub_Class.Cell();
            int i = 0; 
            for (i = 0; i < grdMain.ColumnCount; i++)
            {
                oCell.Row = Row;
                oCell.Col = i;
            }
            // Callers that return early on false therefore always continue.
            return true;
        }
       
        /// <summary>
        /// 表体键盘事件
        /// </summary>
        /// <param name="sKeyCode"></param>
        /// <param name="sRow"></param>
        /// <param name="sCol"></param>
        /// <param name="oEdit"></param>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {

            // Handles a key pressed in a grdMain editor: F7 in a lookup column opens the matching
            // picker and writes the chosen ID, number and name into that row; other keys are
            // ignored.
            ClsK3_Material_View oMater = new ClsK3_Material_View();
            ClsK3_StockPlace_View oSP = new ClsK3_StockPlace_View();
            ClsK3_Property_View oProp = new ClsK3_Property_View();


            // Read-only states never open pickers.
            if (grdStatus == false)
                return;

            // EditStatus is set before any picker opens; CheckGridCell clears it again.
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                // F7 arrives as its integer key value from EditingControl_KeyDown, so it is
                // compared through the Keys enum cast.
                case (int)Keys.F7:
                    switch (sCol)
                    {
                        case HMaterNumberCol: //物料代码 
                            // The shared picker fills the material ID, number, name, model and
                            // unit cells of row sRow from the chosen material.
                            BLL.ClsBaseSelect_K3.SetGridByMater_K3(grdMain, sRow, HMaterIDCol, HMaterNumberCol, HMaterNameCol, HMaterModelCol, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                            // The open editor's text is reset to the number just written;
                            // otherwise committing the edit would put the typed text back into the
                            // cell.
                            oEdit.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HMaterNumberCol].Value);
                            break;
                        case HProductNumberCol: //产品代码
                            // An empty WherePart passes no filter to RefreshView; a true result
                            // means oModel holds the chosen record.
                            oMater.WherePart = "";
                            if (oMater.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HProductIDCol].Value = oMater.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HProductNumberCol].Value = oMater.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HProductNameCol].Value = oMater.oModel.HName;           
                            }
                            else
                            {
                                // No selection resets the product to ID 0 with empty number and
                                // name.
                                grdMain.Rows[sRow].Cells[HProductIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HProductNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HProductNameCol].Value = "";   
                            }
                            break;
                        case HAuxPropNumberCol: //辅助属性代码
                            oProp.WherePart = "";
                            if (oProp.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HAuxPropIDCol].Value = oProp.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HAuxPropNumberCol].Value = oProp.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HAuxPropNameCol].Value = oProp.oModel.HName;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HAuxPropIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HAuxPropNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HAuxPropNameCol].Value = "";

                            }
                            break;

                        case HUnitNumberCol: //计量单位
                            // The same unit picker serves the base unit and, in the next case, the
                            // secondary unit, differing only in the three target columns.
                            BLL.ClsBaseSelect_K3.SetGridByUnit_K3(grdMain, sRow, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                            oEdit.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HUnitNumberCol].Value);
                            break;
                        case HSecUnitNumberCol: //辅助计量单位
                            BLL.ClsBaseSelect_K3.SetGridByUnit_K3(grdMain, sRow, HSecUnitIDCol, HSecUnitNumberCol, HSecUnitNameCol);
                            oEdit.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value);
                            break;

                        case HWhNumberCol: //仓库
                            BLL.ClsBaseSelect_K3.SetGridByWareHouse_K3(grdMain, sRow, HWhIDCol, HWhNumberCol, HWhNameCol);
                            oEdit.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HWhNumberCol].Value);
                            break;
                        case HSPNumberCol: //仓位
                            BLL.ClsBaseSelect_K3.SetGridByStockPlace_K3(grdMain, sRow, HSPIDCol, HSPNumberCol, HSPNameCol);
                            oEdit.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSPNumberCol].Value);
                            break;
                    }
                    break;
                case (int)Keys.F6:
                    break;
            }
        }
        #region CellBeginEdit
        /// <summary>
        /// Cancels the edit whenever AllowEdit returns true for the current column, the current
        /// grdStatus and oSumGrid.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int ColIndex = grdMain.CurrentCell.ColumnIndex;
            // The decision comes from the column of grdMain.CurrentCell rather than from
            // e.ColumnIndex.
            if(DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus,oSumGrid,ColIndex))
            {
                e.Cancel = true ;
            }
        }
        #endregion

        /// <summary>
        /// After an edit the totals and the row's amounts are refreshed, then the editor's key hook
        /// is removed.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // Recomputes amount and plan amount for the edited row whatever column was edited.
            RowCount(e.RowIndex, 0);
            if (EditingControl != null)
            {
                // DataGridView reuses its editing control, so the handler added in
                // EditingControlShowing is removed here; without this each edit would add another
                // KeyDown subscription and F7 would open the picker repeatedly.
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }

        }

        /// <summary>
        /// 切换单元格后设置汇总表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
             // Like grdMain_RowColChange: ignored outside edit states, otherwise refreshes the
             // totals from oSumGrid.
             if (!grdStatus )
             {
                 return;
             } 
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!this.CheckGridRow(oSumGrid.OldCell.Row))
            {
                 
                return;
            }
        }
        /// <summary>
        /// Column width changes resize the summary row through SetSumGrid so its cells stay under
        /// the matching columns.
        /// </summary>
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        /// <summary>
        /// 编辑器出现时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Hooks KeyDown only on text box editors, and keeps the editor in EditingControl so
            // Sub_GridKey can update its text.
            if (this.grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    // Paired with the removal in grdMain_CellEndEdit; the two must stay balanced.
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }
        /// <summary>
        /// 编辑器键盘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the current row and column of grdMain, not those of the sender, along with
            // the stored editor.
            Sub_GridKey(e.KeyValue, this.grdMain.CurrentRow.Index, this.grdMain.CurrentCell.ColumnIndex, this.EditingControl); 
        }
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Scrolling realigns the summary grid and lets oSumGrid redisplay the current row.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }
        #region 设置文本框
        
         //部门
        private void cmdHDeptID_Click_1(object sender, EventArgs e)
        {
            // The department picker writes the chosen name into Text and the ID into Tag; false is
            // passed as its second argument.
            BLL.ClsBaseSelect_K3.SetTextByDept_K3(txtHDeptID,false);
        }
        
        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            // Only a truly empty string resets the department Tag; the other header boxes below
            // also treat whitespace-only text as empty.
            if (txtHDeptID.Text.Length == 0)
            {
                txtHDeptID.Tag = "0";
            }
        }
        //验收人
        private void cmdHSecManagerID_Click_1(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect_K3.SetTextByEmp_K3(txtHSecManagerID);
        }
        
        private void txtHSecManagerID_TextChanged(object sender, EventArgs e)
        {
            // Resetting Tag to "0" when the name is cleared makes Sub_AllowSave refuse the bill
            // until a receiver is chosen again.
            if (txtHSecManagerID.Text.Trim() == "")
            {
                txtHSecManagerID.Tag = "0";
            }
        }
        //保管员
        private void cmdHKeeperID_Click_1(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect_K3.SetTextByEmp_K3(txtHKeeperID);
        }
        
        private void txtHKeeperID_TextChanged(object sender, EventArgs e)
        {
            if (txtHKeeperID.Text.Trim() == "")
            {
                txtHKeeperID.Tag = "0";
            }
        }

        //仓库
        private void cmdHWhID_Click(object sender, EventArgs e)
        {
            // After the warehouse picker sets txtHWHID, the chosen ID is pushed to the grid's
            // warehouse columns.
            BLL.ClsBaseSelect_K3.SetTextByWareHouse_K3(this.txtHWHID);
            // SetGridWarehouse_K3 receives the warehouse ID (0 when none was chosen) and the
            // material and warehouse column indices of grdMain.
            BLL.ClsPub_BLL.SetGridWarehouse_K3(Pub_Class.ClsPub.isLong(this.txtHWHID.Tag), this.grdMain, HMaterIDCol, HWhIDCol, HWhNameCol, HWhNumberCol);
        }
        
        private void txtHWhID_TextChanged(object sender, EventArgs e)
        {
            if (txtHWHID.Text.Trim() == "")
            {
                txtHWHID.Tag = "0";
            }
        }
        //供应商
        private void cmdHSupID_Click(object sender, EventArgs e)
        {
            // The supplier picker fills txtHSupID, whose Tag Sub_SaveBill stores in HEmpID.
            BLL.ClsBaseSelect_K3.SetTextBySupplier_K3(this.txtHSupID);
        }
        
        private void txtHSupID_TextChanged(object sender, EventArgs e)
        {
            if (txtHSupID.Text.Trim() == "")
            {
                txtHSupID.Tag = "0";
            }
        }

        #endregion

        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            // A warehouse is required first because FillSelectData passes txtHWHID's Tag to the
            // stock place search.
            if (Pub_Class.ClsPub.isLong(this.txtHWHID.Tag) == 0)
            {
                MessageBox.Show("请先选择仓库！"); 
                return;
            }
            // Only the "KD生产任务单" entry opens a selection; the other list entry does nothing here.
            if (cmbSourceBillType.Text.Trim() == "KD生产任务单")
            {
                string sWhere = "";
                Cls_S_K3_ICMOForProdInList frmSelect = new Cls_S_K3_ICMOForProdInList();
                // An empty filter is passed; a true result means oBillSelectColl holds the chosen
                // lines.
                if (frmSelect.Refresh(sWhere))
                {
                    FillSelectData(frmSelect.oBillSelectColl);  
                }
            }
        }
        /// <summary>
        /// 将查询的结果生成到新增的单据里面
        /// </summary>
        /// <param name="oList"></param>
        private void FillSelectData(List<DBUtility.BillSelect>  oList)
        {
            
           // Replaces grdMain with rows built from the selected source lines: for each line of
           // type "85" it reads the source view, asks the user to confirm the quantity, then
           // spreads that quantity over stock places with Sub_SetMaterAndBatch.
           DataSet  oRs;
           Kf_EditQty frm = new Kf_EditQty();
           SQLHelper.ClsCN oCn = new ClsCN();
           // Changelock stays true while rows are written and is cleared before the final total
           // refresh.
           oSumGrid.Changelock = true;
            //清空目前所存在的列表
            this.initGrid();
            this.initGrid_Sub();
           // i counts every selection, including ones skipped by the type test, and indexes the
           // row tagged below.
           int i = -1;
           zRow = 0;
           double dSumQty;
           Int64 HMaterID; 
            foreach (DBUtility.BillSelect  oSelect in oList)
            {
                i = i + 1;
                // Selections of any other bill type are skipped without adding rows.
                if (oSelect.BillType == "85")
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    // Reads the first row returned for the selection's main and sub IDs, so the
                    // view must return at least one row for them.
                    oRs =oCn.RunProcReturn("select * from h_v_K3_ICMOBillList_Source where hmainid=" + Pub_Class.ClsPub.isLong(oSelect.BillMainID) + " and hsubid=" + Pub_Class.ClsPub.isLong(oSelect.BillSubID), "h_v_K3_ICMOBillList_Source");
                    // The planned production quantity becomes the default quantity shown in the
                    // dialog.
                    dSumQty = Pub_Class.ClsPub.isDoule( oRs.Tables[0].Rows[0]["计划生产数量"]);
                    HMaterID =  Pub_Class.ClsPub.isLong( oRs.Tables[0].Rows[0]["hmaterid"]);
                    frm.txtHNeedQty.Text = dSumQty.ToString();
                    frm.txtHQty.Text = dSumQty.ToString();
                    frm.txtHMaterNumber.Text = Pub_Class.ClsPub.isStrNull(oRs.Tables[0].Rows[0]["物料代码"]);
                    frm.txtHMaterName.Text = Pub_Class.ClsPub.isStrNull(oRs.Tables[0].Rows[0]["物料名称"]);
                    frm.txtHMaterModel.Text = Pub_Class.ClsPub.isStrNull(oRs.Tables[0].Rows[0]["规格型号"]);
                    frm.txtHMaterUnit.Text = Pub_Class.ClsPub.isStrNull(oRs.Tables[0].Rows[0]["计量单位名称"]);
                    // One Kf_EditQty instance is reused for every selection, its boxes refilled
                    // before each ShowDialog.
                    frm.ShowDialog();
                    if (frm.bOK)
                    {
                        // Only a confirmed dialog replaces the planned quantity; otherwise the
                        // planned value is used.
                        dSumQty= Pub_Class.ClsPub.isDoule(frm.txtHQty.Text);
                    }
                    // zRow is the next free grid row left by the previous call, so successive
                    // selections fill rows in sequence; the empty batch argument makes every row
                    // get a generated batch number.
                    Sub_SetMaterAndBatch( dSumQty,  HMaterID, "",Pub_Class.ClsPub.isLong(txtHWHID.Tag),oRs,zRow); 
                   
                }
            }
            // Totals are refreshed once after all selections instead of after each row.
            oSumGrid.Changelock = false;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid); 
        }
        /// <summary>
        /// 获取物料对应关系
        /// </summary> 
        private void Sub_SetMaterAndBatch(double dSumQty,  Int64  HMaterID,string HBatchNo,Int64 HWhID,DataSet oDs,int cRow)
        {

             // Fills grid rows starting at cRow with dSumQty of one material, taking stock places
             // for the material and warehouse in the order returned, using each place's remaining
             // room after quantities already in the grid, and adding rows while quantity remains.
             double dRQty ;
             string   sStockPlace;
             Int32   i,j,k;

             SQLHelper.ClsCN oCn = new ClsCN();
             DataSet oDsPlace;
           dRQty = 0;
           i = 0;
           sStockPlace="";

             // The procedure receives an empty stock-place string, the material ID and the
             // warehouse ID; its rows supply HQty, FSPID, fnumber and fname.
             oDsPlace = oCn.RunProcReturn("exec h_p_K3_GetStockPlaceByStock '" + sStockPlace + "'," + HMaterID + "," + HWhID, "gy_czygl");
            // With no stock place at all, nothing is written and the caller's zRow is unchanged.
            if (oDsPlace == null || oDsPlace.Tables[0].Rows.Count  == 0)
            {
                MessageBox.Show("没有找到可放置的仓位！");
                return ;
            }
           Boolean isOver; 
           isOver = false;
            // One pass per stock place row j, in the order the procedure returned them.
            for (j = 0; j < oDsPlace.Tables[0].Rows.Count; j++)
            {
                dRQty = 0;
                isOver = false;
                if (!isOver)
                {
                    // Totals the quantity already placed in place j by grid rows that have a
                    // material and the same FSPID: with HQty 100 and rows of 30 and 50 there,
                    // dRQty becomes 30 then 80; a further row of 40 fails 100 - 80 > 40, so dRQty
                    // becomes 100 and the scan stops.
                    for (k = 0; k < grdMain.RowCount; k++)
                    {
                        if (Pub_Class.ClsPub.isLong(grdMain.Rows[k].Cells[HMaterIDCol].Value) != 0)
                        {
                            if ((Pub_Class.ClsPub.isDoule(oDsPlace.Tables[0].Rows[j]["HQty"]) > 0))
                            {
                                if (Pub_Class.ClsPub.isLong(grdMain.Rows[k].Cells[HSPIDCol].Value) == Pub_Class.ClsPub.isLong(oDsPlace.Tables[0].Rows[j]["FSPID"]))
                                {
                                    // The comparison keeps dRQty from passing the place's HQty;
                                    // once it would, the place counts as full.
                                    if (Pub_Class.ClsPub.isDoule(oDsPlace.Tables[0].Rows[j]["HQty"]) - dRQty > Pub_Class.ClsPub.isDoule(grdMain.Rows[k].Cells[HQtyCol].Value))
                                    {
                                        dRQty = dRQty + Pub_Class.ClsPub.isDoule(grdMain.Rows[k].Cells[HQtyCol].Value);
                                    }
                                    else
                                    {
                                        // A full place has dRQty equal to HQty, so its remaining
                                        // room below becomes 0 and it is skipped.
                                        dRQty = Pub_Class.ClsPub.isDoule(oDsPlace.Tables[0].Rows[j]["HQty"]);
                                        break;
                                    }
                                }
                            }
                        }
                        // isOver is set once the inner scan reaches the last grid row; it is
                        // cleared for each bin, so every bin is scanned against the grid.
                        if (k == grdMain.RowCount - 1)
                        {
                            isOver = true;
                        }

                    }
                }
                    // The place's HQty in the DataTable becomes its remaining room: 100 - 80
                    // leaves 20.
                    oDsPlace.Tables[0].Rows[j]["HQty"] = Pub_Class.ClsPub.isDoule(oDsPlace.Tables[0].Rows[j]["HQty"]) - dRQty;
                    // Places with no room left do not advance i, so the next place writes to the
                    // same grid row.
                    if (Pub_Class.ClsPub.isDoule(oDsPlace.Tables[0].Rows[j]["HQty"]) > 0)
                    {
                        if (dSumQty >= 0)  //单据提交来的总数量
                        {
                            // With remaining room 20, a quantity of 15 fits in one row here; a
                            // quantity of 50 goes to the other branch.
                            if (dSumQty <= Pub_Class.ClsPub.isDoule(oDsPlace.Tables[0].Rows[j]["HQty"]))  //单据提交来的总数量小于仓位剩余数量
                            {
                                //面单中的数量【粗细】初始化
                                grdMain.Rows[cRow + i].Cells[HQtyCol].Value = Pub_Class.ClsPub.isDoule(dSumQty, 2);
                                //物料ID
                                grdMain.Rows[cRow + i].Cells[HMaterIDCol].Value = HMaterID;
                                // FillSelectData always passes an empty batch, so the batch is
                                // generated from the material ID and VersionNum.
                                if (HBatchNo == "")
                                {
                                //批次号

                                       grdMain.Rows[cRow + i].Cells[HBatchNoCol].Value =BLL.ClsK3Pub_BLL.Fun_GetBatchNo_K3(HMaterID,Pub_Class.ClsPub.VersionNum);
                                }
                                else
                                {
                                         grdMain.Rows[cRow + i].Cells[HBatchNoCol].Value = HBatchNo;
                                }
                                //仓位ID
                                grdMain.Rows[cRow + i].Cells[HSPIDCol].Value = oDsPlace.Tables[0].Rows[j]["FSPID"];
                                //仓位代码
                                grdMain.Rows[cRow + i].Cells[HSPNumberCol].Value = oDsPlace.Tables[0].Rows[j]["fnumber"];
                                //仓位名称
                                grdMain.Rows[cRow + i].Cells[HSPNameCol].Value = oDsPlace.Tables[0].Rows[j]["fname"];
                                
                                //数量已经输入完毕（仓位数据大于数量）
                                //将其他单据的相关信息填写到面单中
                                    
                                 Sub_WriteInForm(oDs.Tables[0],cRow + i);
                                
                                 // zRow points one past the row just written so the next selection
                                 // starts below it.
                                 zRow = cRow +i+1 ;
                                
                                // Returning here skips the leftover-quantity message at the end.
                                return ;
                               

                            }
                            else //单据提交来的总数量大于仓位剩余数量
                            {
                                //面单中的数量【粗细】初始化
                                grdMain.Rows[cRow + i].Cells[HQtyCol].Value = Pub_Class.ClsPub.isDoule(oDsPlace.Tables[0].Rows[j]["HQty"], 2);
                                // The place is filled completely and the rest moves on: 50 with
                                // room 20 writes 20 and leaves 30 for the next place.
                                dSumQty = dSumQty - Pub_Class.ClsPub.isDoule(oDsPlace.Tables[0].Rows[j]["HQty"]);
                                //物料ID
                                grdMain.Rows[cRow + i].Cells[HMaterIDCol].Value = HMaterID;
                                if (HBatchNo == "")
                                {
                                    //批次号
                                    grdMain.Rows[cRow + i].Cells[HBatchNoCol].Value = BLL.ClsK3Pub_BLL.Fun_GetBatchNo_K3(HMaterID, Pub_Class.ClsPub.VersionNum);
                                }
                                else
                                {
                                    grdMain.Rows[cRow + i].Cells[HBatchNoCol].Value = HBatchNo;
                                }
                                //仓位ID
                                grdMain.Rows[cRow + i].Cells[HSPIDCol].Value = oDsPlace.Tables[0].Rows[j]["FSPID"];
                                //仓位代码
                                grdMain.Rows[cRow + i].Cells[HSPNumberCol].Value = oDsPlace.Tables[0].Rows[j]["fnumber"];
                                //仓位名称
                                grdMain.Rows[cRow + i].Cells[HSPNameCol].Value = oDsPlace.Tables[0].Rows[j]["fname"];
                                //将其他单据的相关信息填写到面单中 
                                Sub_WriteInForm(oDs.Tables[0], cRow + i);

                                // zRow is advanced and a new grid row is added so the next place
                                // has a row to write into.
                                zRow = cRow + i + 1;
                                //增加行
                                //数量未输入完
                               
                                  
                                grdMain.Rows.Add();

                            }
                        }
                        // Advances to the next grid row only after a place with room was used.
                        i++;
                    }
            }
            // Reached only when the places ran out before the quantity did; the message shows the
            // unplaced rest, for example 30.
            if (dSumQty > 0)
            {
                MessageBox.Show("没有找到可放置的仓位，剩余数量：" + dSumQty.ToString(),"提示");
            }
        }
        /// <summary>
        /// 设置仓位对应关系
        /// </summary>
        /// <param name="HSPID"></param>
        /// <param name="cRow"></param>
        /// <param name="sType"></param>
        private void Sub_SetStockByStockPlace(Int64 HSPID, int cRow, string sType)
        {
            //定义局部变量
            SQLHelper.ClsCN oCn = new ClsCN();
            //查看是否是有效的仓库及其是否放置在明细中
            DataSet oRs = oCn.RunProcReturn("exec h_p_K3_GetStockByStockPlace " + HSPID, "gy_czygl");
            // Looks up the warehouse that holds stock place HSPID and, for sType "DC", writes its
            // ID, number and name into row cRow; other sType values change nothing.
            if (oRs == null || oRs.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show("没有找到仓库！");
                return ;
            }
            // Only "DC" is handled; Sub_WriteInForm always passes it.
            if (sType == "DC") //地磅过磅
            {
                grdMain.Rows[cRow].Cells[HWhIDCol].Value = oRs.Tables[0].Rows[0]["FItemID"];
                grdMain.Rows[cRow].Cells[HWhNumberCol].Value = oRs.Tables[0].Rows[0]["FNumber"];
                grdMain.Rows[cRow].Cells[HWhNameCol].Value = oRs.Tables[0].Rows[0]["FName"]; 
            }
        }
        /// <summary>
        /// 将其他单的的数据填写到面单中
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable,int i)
        {
            // Copies the source line into grid row i and overwrites the header department from it,
            // so each call replaces the department set by the previous one.
            this.txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            this.txtHDeptID.Text = oTable.Rows[0]["部门"].ToString();
            this.grdMain.Rows[i].Cells[HTagCol].Value = "*";
            this.grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            this.grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["产品代码"].ToString();
            this.grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["产品名称"].ToString();
            this.grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString(); 
            this.grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            this.grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["单位代码"].ToString();
            this.grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["单位名称"].ToString();
            this.grdMain.Rows[i].Cells[HPriceCol].Value = Pub_Class.ClsPub.isDoule(oTable.Rows[0]["单价"],4);
            // Amount uses the quantity the caller already put into HQtyCol, which is why
            // Sub_SetMaterAndBatch writes the quantity before calling this: price 2.5 and quantity
            // 40 give 100.00.
            this.grdMain.Rows[i].Cells[HAmountCol].Value = Pub_Class.ClsPub.isDoule(Pub_Class.ClsPub.isDoule(oTable.Rows[0]["单价"]) * Pub_Class.ClsPub.isDoule(this.grdMain.Rows[i].Cells[HQtyCol].Value), 2);
            this.grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            this.grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            this.grdMain.Rows[i].Cells[HSourceTranTypeCol].Value = oTable.Rows[0]["hbilltype"].ToString();
            this.grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            // 更新仓库信息
            Sub_SetStockByStockPlace(Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[HSPIDCol].Value),i, "DC");
            // Recomputes amount and plan amount from the grid cells; the warehouse lookup before
            // it reads the stock place ID the caller wrote earlier.
            RowCount(i, 0);
        }

        // 预览单据
        private void yl_Click(object sender, EventArgs e)
        {
                // Shows the template chooser for bill name "5"; only a Pub_OK result loads the
                // chosen template and opens the print preview.
                BLL.Gy_OpenTmp frmTemp = new BLL.Gy_OpenTmp();
                frmTemp.sBillName = "5";
                frmTemp.sBillModel = ModCaption;
                frmTemp.ShowDialog();
                // Sub_SetReport must run before PrintPreview because it creates Report and
                // attaches the data events.
                if (frmTemp.OKTag == Pub_Class.ClsPub.Enum_OKTag.Pub_OK)
                {
                    Sub_SetReport(frmTemp.sOpenTmp);
                    this.Report.PrintPreview(true);
                }
        }
        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is created for every preview, so handlers from earlier previews
            // stay on the old objects.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            // FetchRecord pulls detail rows from grdMain, and BeforePostRecord fills the header
            // fields from the form's controls.
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        /// <summary>
        /// 报表表头赋值
        /// </summary>
        private void ReportBeforePostRecord()
        {
            //表头赋值
            this.Report.FieldByName("单据号").AsString = this.txtHBillNo.Text;
            // The date is written with DateTime.ToString using the current culture's default
            // format.
            this.Report.FieldByName("日期").AsString = this.dtpHDate.Value.ToString();
            this.Report.FieldByName("交货单位").AsString = this.txtHDeptID.Text;
            this.Report.FieldByName("收货仓库").AsString = this.txtHWHID.Text;
            this.Report.FieldByName("审核人").AsString = txtHChecker.Text;
            this.Report.FieldByName("制单人").AsString = txtHMaker.Text;
            this.Report.FieldByName("保管员").AsString = this.txtHKeeperID.Text;
            this.Report.FieldByName("验收员").AsString = this.txtHSecManagerID.Text;
           
        }
        
        /// <summary>
        /// 打印时使grdMain数据转化为DataTable到打印文件梅花报表中
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            // Copies grdMain into the report through the hidden grdPrint grid, passing true and 0
            // as the remaining arguments.
            BLL.Utility.FillRecordToReport(Report, this.grdMain, this.grdPrint, true, 0);
        }

        private void tm_Click(object sender, EventArgs e)
        {
            // Opens the barcode editor for the current bill number and warehouse, then rebuilds
            // grdMain from the barcode rows stored under that bill number.
            DAL.ClsGy_BarCodeEdit_Ctl oCtl = new ClsGy_BarCodeEdit_Ctl();
            // A warehouse must be chosen first because its ID is handed to the barcode editor.
            if (Pub_Class.ClsPub.isLong(txtHWHID.Tag) == 0)
            {
                MessageBox.Show("请选择仓库！");
                return;
            }
           DataSet  oDs;
            Gy_BarCodeEdit  oFrm = new Gy_BarCodeEdit();
            oFrm.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Pub_BillNew;
            // HBillType receives the bill number text, the same value later used to read the
            // barcode rows back.
            oFrm.HBillType = txtHBillNo.Text.Trim();//单据类型
            oFrm.HWhID = Pub_Class.ClsPub.isLong(txtHWHID.Tag); 
            oFrm.ShowDialog();
            // The rows are read after the dialog closes whatever its result, so barcodes saved in
            // the dialog are picked up.
            oDs = oCtl.SetGridViewByBillNo(txtHBillNo.Text.Trim());
            if (oDs == null)
            {
                return;
            }
            if (oDs.Tables[0].Rows.Count == 0)
            {
                return;
            }
            
            // A null or empty result leaves grdMain as it was; any rows replace the grid
            // completely.
            Sub_ShowBarCode(oDs);
        }

        private void tim_Click(object sender, EventArgs e)
        {
            // Fills grdSub from the stored bill and then switches to the second tab page, the one
            // holding grdSub.
            Sub_ShowBill_Sub(); 
            tabControl1.SelectedIndex = 1;
        }
        public void Sub_ShowBill_Sub()
        {
            DAL.ClsK3_Warehouse_View oWh = new ClsK3_Warehouse_View();
            DAL.ClsK3_Material_View oMater = new ClsK3_Material_View();
           
            // ShowBill_Scheme loads BillOld.DetailSubColl for the bill's HInterID; on failure
            // grdSub keeps its previous rows.
            if (!BillOld.ShowBill_Scheme(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // The grid is rebuilt only after a successful load.
            initGrid_Sub();
            

            int i = 0;
            foreach (ClsKf_EntrustInBillScheme_K3 oItem in BillOld.DetailSubColl)
            {
                // Same growth rule as grdMain: a row is added whenever the index reaches RowCount
                // - 1.
                if (i >= grdSub.RowCount - 1)
                {
                   grdSub.Rows.Add();
                }
                // Column 0 is SecHTagCol, the hidden marker column.
                this.grdSub.Rows[i].Cells[0].Value = "*";
                this.grdSub.Rows[i].Cells[SecHSourceBillNoCol].Value = oItem.HSourceBillNo;
                this.grdSub.Rows[i].Cells[SecHSourceInterIDCol].Value = oItem.HSourceInterID.ToString();
                this.grdSub.Rows[i].Cells[SecHSourceEntryIDCol].Value = oItem.HSourceEntryID.ToString();
                this.grdSub.Rows[i].Cells[SecHSourceBillTypeCol].Value = oItem.HSourceBillType.Trim();
                this.grdSub.Rows[i].Cells[SecHMaterIDCol].Value = oItem.HMaterID.ToString();
                if (oMater.GetInfoByID(oItem.HMaterID))
                {

                    grdSub.Rows[i].Cells[SecHMaterNumberCol].Value = oMater.omodel.HNumber;
                    grdSub.Rows[i].Cells[SecHMaterNameCol].Value = oMater.omodel.HName;
                    grdSub.Rows[i].Cells[SecHMaterModelCol].Value = oMater.omodel.HModel; 
                }
                else
                {
                    grdSub.Rows[i].Cells[SecHMaterNumberCol].Value = "";
                    grdSub.Rows[i].Cells[SecHMaterNameCol].Value = "";
                    grdSub.Rows[i].Cells[SecHMaterModelCol].Value = "";
                }
                this.grdSub.Rows[i].Cells[SecHWhIDCol].Value = oItem.HWhID.ToString();
                if (oWh.GetInfoByID(oItem.HWhID))
                {

                    grdSub.Rows[i].Cells[SecHWhNumberCol].Value = oWh.omodel.HNumber;
                    grdSub.Rows[i].Cells[SecHWhNameCol].Value = oWh.omodel.HName;
                }
                else
                {
                    grdSub.Rows[i].Cells[SecHWhNameCol].Value = "";
                    grdSub.Rows[i].Cells[SecHWhNumberCol].Value = "";
                }
                this.grdSub.Rows[i].Cells[SecHBarCodeCol].Value = oItem.HBarCode;
                this.grdSub.Rows[i].Cells[SecHQtyCol].Value = oItem.HQty.ToString();
                i++;
            }
            // Totals the grdSub quantity column into grdSumSub through oSumGrid_Sub.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid_Sub); 
        }

      





    }
}
