/*
 * Fills the sales-out bill form from the rows that lookups and source-document queries return, and
 * handles the form's menu, toolbar and key events. Three fill methods copy the first row of a
 * query result into the header text boxes and into one row of grdMain, with the ID in each box's
 * Tag and the display name in its Text. ProcessCmdKey catches Enter in the grid's editor and looks
 * up a material, while grdMain_KeyDown opens history reports for the current row's material. The
 * red/blue toggle rebuilds the source-bill-type list and restarts the bill, and Sub_ShowBill_Sub
 * loads the saved bill's scheme lines into grdSub.
 */
#define DEBUG
using System;
using System.Data;
using System.Windows.Forms;
namespace WarM
{
	public partial class Kf_SellOutBill : System.Windows.Forms.Form
	{
		/// <summary>
		/// Copies a sales source row into the header and into grid row i, reading only
		/// oTable.Rows[0], so an empty table throws before anything is written. Each header box
		/// gets the ID in Tag and the name in Text, and the customer ID comes from the "hsupid"
		/// column.
		/// </summary>
		private void Sub_WriteInFormSell(DataTable oTable,int i)
		{
		
			txtHDeptID.Tag=oTable.Rows[0]["HDeptID"].ToString();
			txtHDeptID.Text=oTable.Rows[0]["部门"].ToString();
			txtHKeeperID.Tag=oTable.Rows[0]["hkeeperid"].ToString();
			txtHKeeperID.Text=oTable.Rows[0]["保管员"].ToString();
			txtHSupID.Text=oTable.Rows[0]["客户"].ToString();
			txtHSupID.Tag=oTable.Rows[0]["hsupid"].ToString();
			txtHEmpID.Text=oTable.Rows[0]["业务员"].ToString();
			txtHEmpID.Tag=oTable.Rows[0]["HEmpID"].ToString();
			txtHManagerID.Text=oTable.Rows[0]["主管"].ToString();
			txtHManagerID.Tag=oTable.Rows[0]["HManagerID"].ToString();
			txtHSecManagerID.Tag=oTable.Rows[0]["hsecmanagerid"].ToString();
			txtHSecManagerID.Text=oTable.Rows[0]["验收员"].ToString();
			// Each fill method in this file, and Sub_ShowBill_Sub for grdSub, puts "*" in the tag
			// column of every row it fills.
			grdMain.Rows[i].Cells[HTagCol].Value="*";
			grdMain.Rows[i].Cells[HMaterIDCol].Value=oTable.Rows[0]["hmaterid"].ToString();
			grdMain.Rows[i].Cells[HMaterNumberCol].Value=oTable.Rows[0]["物料代码"].ToString();
			grdMain.Rows[i].Cells[HMaterNameCol].Value=oTable.Rows[0]["物料名称"].ToString();
			grdMain.Rows[i].Cells[HMaterModelCol].Value=oTable.Rows[0]["规格型号"].ToString();
			grdMain.Rows[i].Cells[HUnitIDCol].Value=oTable.Rows[0]["HUnitID"].ToString();
			grdMain.Rows[i].Cells[HUnitNameCol].Value=oTable.Rows[0]["计量单位"].ToString();
			grdMain.Rows[i].Cells[HUnitNumberCol].Value=oTable.Rows[0]["计量单位代码"].ToString();
			grdMain.Rows[i].Cells[HWHIDCol].Value=oTable.Rows[0]["HWhID"].ToString();
			grdMain.Rows[i].Cells[HWHNumberCol].Value=oTable.Rows[0]["发货仓库代码"].ToString();
			grdMain.Rows[i].Cells[HWHNameCol].Value=oTable.Rows[0]["发货仓库"].ToString();
			grdMain.Rows[i].Cells[HPriceCol].Value=oTable.Rows[0]["单价"].ToString();
			// The quantity is "实发数量" minus "退库数量", each parsed with isDoule. With 10 shipped and 3
			// returned, both the must-quantity and the quantity become 7. Both cells get the same
			// computed value.
			grdMain.Rows[i].Cells[HQtyMustCol].Value=(Pub_Class.ClsPub.isDoule(oTable.Rows[0]["实发数量"].ToString())-Pub_Class.ClsPub.isDoule(oTable.Rows[0]["退库数量"].ToString()));
			grdMain.Rows[i].Cells[HQtyCol].Value=(Pub_Class.ClsPub.isDoule(oTable.Rows[0]["实发数量"].ToString())-Pub_Class.ClsPub.isDoule(oTable.Rows[0]["退库数量"].ToString()));
			grdMain.Rows[i].Cells[HSourceInterIDCol].Value=oTable.Rows[0]["hmainid"].ToString();
			grdMain.Rows[i].Cells[HSourceEntryIDCol].Value=oTable.Rows[0]["hsubid"].ToString();
			grdMain.Rows[i].Cells[HSourceBillTypeCol].Value=oTable.Rows[0]["HBillType"].ToString();
			grdMain.Rows[i].Cells[HSourceBillNoCol].Value=oTable.Rows[0]["源单单号"].ToString();
			grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value=oTable.Rows[0]["销售订单主内码"].ToString();
			grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value=oTable.Rows[0]["销售订单子内码"].ToString();
			grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value=oTable.Rows[0]["销售订单号"].ToString();
			grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value=oTable.Rows[0]["采购订单主内码"].ToString();
			grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value=oTable.Rows[0]["采购订单子内码"].ToString();
			grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value=oTable.Rows[0]["采购订单号"].ToString();
			// Sub_RowCount runs last, after every cell of row i is set, and receives the fixed
			// argument 21.
			Sub_RowCount(i,21);
			
		}
		/// <summary>
		/// Fills from an order row, again reading only Rows[0]. Here the customer ID comes from
		/// "HCusID", the header and body remarks are copied, and warehouse and keeper are left
		/// untouched.
		/// </summary>
		private void Sub_WriteInFormOrder(DataTable oTable,int i)
		{
			
			txtHDeptID.Tag=oTable.Rows[0]["HDeptID"].ToString();
			txtHDeptID.Text=oTable.Rows[0]["部门"].ToString();
			txtHSupID.Text=oTable.Rows[0]["客户"].ToString();
			txtHSupID.Tag=oTable.Rows[0]["HCusID"].ToString();
			txtHEmpID.Text=oTable.Rows[0]["业务员"].ToString();
			txtHEmpID.Tag=oTable.Rows[0]["HEmpID"].ToString();
			txtHManagerID.Text=oTable.Rows[0]["主管"].ToString();
			txtHManagerID.Tag=oTable.Rows[0]["HManagerID"].ToString();
			txtHRemark.Text=oTable.Rows[0]["表头备注"].ToString();
			grdMain.Rows[i].Cells[HTagCol].Value="*";
			grdMain.Rows[i].Cells[HMaterIDCol].Value=oTable.Rows[0]["hmaterid"].ToString();
			grdMain.Rows[i].Cells[HMaterNumberCol].Value=oTable.Rows[0]["物料代码"].ToString();
			grdMain.Rows[i].Cells[HMaterNameCol].Value=oTable.Rows[0]["物料名称"].ToString();
			grdMain.Rows[i].Cells[HMaterModelCol].Value=oTable.Rows[0]["规格型号"].ToString();
			grdMain.Rows[i].Cells[HUnitIDCol].Value=oTable.Rows[0]["HUnitID"].ToString();
			grdMain.Rows[i].Cells[HUnitNameCol].Value=oTable.Rows[0]["计量单位"].ToString();
			grdMain.Rows[i].Cells[HUnitNumberCol].Value=oTable.Rows[0]["计量单位代码"].ToString();
			// The price goes through isDoule with 4 as the second argument, while the quantities
			// below pass 2.
			grdMain.Rows[i].Cells[HPriceCol].Value=Pub_Class.ClsPub.isDoule(oTable.Rows[0]["单价"].ToString(),4);
			
			grdMain.Rows[i].Cells[HRemarkCol].Value=oTable.Rows[0]["表体备注"].ToString();
			
			// The red/blue state picks the quantity column. When checked, "关联数量" is used;
			// otherwise "未关联数量" is. Both the quantity and the must-quantity get that one value.
			if(redblue.Checked)
			{
				grdMain.Rows[i].Cells[HQtyCol].Value=Pub_Class.ClsPub.isDoule(oTable.Rows[0]["关联数量"],2);
				grdMain.Rows[i].Cells[HQtyMustCol].Value=Pub_Class.ClsPub.isDoule(oTable.Rows[0]["关联数量"],2);
			}
			else
			{
				grdMain.Rows[i].Cells[HQtyCol].Value=Pub_Class.ClsPub.isDoule(oTable.Rows[0]["未关联数量"],2);
				grdMain.Rows[i].Cells[HQtyMustCol].Value=Pub_Class.ClsPub.isDoule(oTable.Rows[0]["未关联数量"],2);
			}	
			grdMain.Rows[i].Cells[HSourceInterIDCol].Value=oTable.Rows[0]["hmainid"].ToString();
			grdMain.Rows[i].Cells[HSourceEntryIDCol].Value=oTable.Rows[0]["hsubid"].ToString();
			grdMain.Rows[i].Cells[HSourceBillTypeCol].Value=oTable.Rows[0]["单据类型"].ToString();
			grdMain.Rows[i].Cells[HSourceBillNoCol].Value=oTable.Rows[0]["单据号"].ToString();
			
			// In this path the sales-order link columns reuse the same hmainid, hsubid and "单据号"
			// as the source columns, so the source and sales-order references point at the same
			// record.
			grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value=oTable.Rows[0]["hmainid"].ToString();
			grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value=oTable.Rows[0]["hsubid"].ToString();
			grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value=oTable.Rows[0]["单据号"].ToString();
			Sub_RowCount(i,21);
		}
		/// <summary>
		/// Fills a row from an inventory record. The customer is not in the record: it is resolved
		/// from the "批次" value through BillOld.Get_CusBySeOutStockBackBillNo and then loaded
		/// through the customer view.
		/// </summary>
		private void Sub_WriteInForm_KC(DataTable oTable,int i)
		{
			DAL.ClsIF_Customer_View  pCheckBill=new DAL.ClsIF_Customer_View();
			if(pCheckBill.GetInfoByID(BillOld.Get_CusBySeOutStockBackBillNo(Pub_Class.ClsPub.isStrNull(oTable.Rows[0]["批次"]))))
			{
				// A failed lookup sets Tag to "0" and clears Text, so the header never keeps the
				// previous customer's ID with a new row.
				txtHSupID.Tag=pCheckBill.omodel.HItemID.ToString();
				txtHSupID.Text=pCheckBill.omodel.HName;
			}
			else{txtHSupID.Tag="0";txtHSupID.Text="";}
			
			grdMain.Rows[i].Cells[HTagCol].Value="*";
			grdMain.Rows[i].Cells[HMaterIDCol].Value=oTable.Rows[0]["hmaterid"].ToString();
			grdMain.Rows[i].Cells[HMaterNumberCol].Value=oTable.Rows[0]["物料代码"].ToString();
			grdMain.Rows[i].Cells[HMaterNameCol].Value=oTable.Rows[0]["物料名称"].ToString();
			grdMain.Rows[i].Cells[HMaterModelCol].Value=oTable.Rows[0]["规格型号"].ToString();
			grdMain.Rows[i].Cells[HUnitIDCol].Value=oTable.Rows[0]["HUnitID"].ToString();
			grdMain.Rows[i].Cells[HUnitNameCol].Value=oTable.Rows[0]["计量单位名称"].ToString();
			grdMain.Rows[i].Cells[HUnitNumberCol].Value=oTable.Rows[0]["计量单位代码"].ToString();
			grdMain.Rows[i].Cells[HWHIDCol].Value=oTable.Rows[0]["HWhID"].ToString();
			grdMain.Rows[i].Cells[HWHNumberCol].Value=oTable.Rows[0]["仓库代码"].ToString();
			grdMain.Rows[i].Cells[HWHNameCol].Value=oTable.Rows[0]["仓库名称"].ToString();
			
			// Both the must-quantity and the quantity start at the full "即时库存" value of that stock
			// record.
			grdMain.Rows[i].Cells[HQtyMustCol].Value=Pub_Class.ClsPub.isDoule(oTable.Rows[0]["即时库存"],2);
			grdMain.Rows[i].Cells[HQtyCol].Value=Pub_Class.ClsPub.isDoule(oTable.Rows[0]["即时库存"],2);
			grdMain.Rows[i].Cells[HBatchNoCol].Value=oTable.Rows[0]["批次"].ToString();
			Sub_RowCount(i,21);

		}
		/*	私有方法  */
		//更换红蓝字

		private void Sub_ChangeSourceBill()
		{
			// Does nothing unless the bill is in 新增 or 修改 status. By the time this runs,
			// redblue_Click has already flipped the check state, so Cancel flips it back to where
			// it was.
			if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.新增 || this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.修改)
			{
				//如果选择取消
				if (MessageBox.Show("单据尚未保存,确定要更换红蓝字?", "提示",MessageBoxButtons.OKCancel) == DialogResult.Cancel)
				{
					//如果选择了取消按钮将红蓝字变成原来的样子
					if (this.redblue.Checked == true)
					{
						this.redblue.Checked = false;
					}
					else
					{
						this.redblue.Checked = true;
					}
				}
				else
				{
					// In either state the source-type combo is reloaded for the current red/blue
					// value and index 0 is selected. That selection needs GetBillSource to have
					// loaded at least one item. Sub_AddBill then starts a fresh bill.
					if (this.redblue.Checked == false)
					{
						BLL.ClsPub_BLL.GetBillSource(ModName,this.redblue.Checked,this.cmbSourceBillType);
						this.cmbSourceBillType.SelectedIndex = 0;
					}
					else if (this.redblue.Checked == true)
					{
						BLL.ClsPub_BLL.GetBillSource(ModName,this.redblue.Checked,this.cmbSourceBillType);
						this.cmbSourceBillType.SelectedIndex = 0;
					}
					Sub_AddBill();
				}
			}
		}
		//红蓝字按钮
		private void redblue_Click(object sender, System.EventArgs e)
		{
			// Flips the check state by hand first, because Sub_ChangeSourceBill reads the new
			// state and restores the old one only on Cancel.
			if (this.redblue.Checked == true)
			{
				this.redblue.Checked = false;
			}
			else
			{
				this.redblue.Checked = true;
			}
			Sub_ChangeSourceBill();
		}
		/// <summary>
		/// Shows the column-hide dialog keyed by the form name, then applies HideGridView once the
		/// modal dialog returns, so it sees whatever the dialog changed.
		/// 隐藏列设置ToolStripMenuItem_Click does the same steps.
		/// </summary>
		private void yc_Click(object sender, System.EventArgs e)
		{
			BLL.Gy_GridView_Hide ofrm=new BLL.Gy_GridView_Hide();
			ofrm.KeyItem=this.Name;
			ofrm.oGrd=grdMain;
			ofrm.ShowDialog();
			Pub_Class.ClsPub.HideGridView(grdMain,this.Name,Pub_Class.ClsPub.AppPath);

		}
		/// <summary>
		/// The menu handlers here each forward to one Sub_ method. Note that 反关闭 maps to Sub_Cancel
		/// and 作废 maps to Sub_Cancelltion.
		/// </summary>
		private void 反审核ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Sub_AbandonCheck();
		}
		private void 关闭ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Sub_CloseBill();
		}

		private void 审核ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Sub_CheckBill();
		}
		private void 反关闭ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Sub_Cancel();
		}
		private void 作废ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Sub_Cancelltion();
		}
		private void 撤销作废ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Sub_AbandonCancelltion();
		}
		private void 隐藏列设置ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			BLL.Gy_GridView_Hide ofrm=new BLL.Gy_GridView_Hide();
			ofrm.KeyItem=this.Name;
			ofrm.oGrd=grdMain;
			ofrm.ShowDialog();
			Pub_Class.ClsPub.HideGridView(grdMain,this.Name,Pub_Class.ClsPub.AppPath);
		}

		/// <summary>
		/// Opens the inventory selection list. The selected collection is passed to FillSelectData
		/// only when Refresh returns true.
		/// </summary>
		private void kc_Click(object sender, System.EventArgs e)
		{
			BLL.Cls_S_KF_ICInventoryList oSelect=new BLL.Cls_S_KF_ICInventoryList();

			if(oSelect.Refresh())
			{
				this.FillSelectData(oSelect.oBillSelectColl);
			}
		}

		private void cmdHCurID_Click(object sender, System.EventArgs e)
		{
			//币别		.支持检索	
			DAL.ClsIF_Currency_View hr=new DAL.ClsIF_Currency_View();
			// A true RefreshView means a currency was picked. The chosen ID is then loaded again
			// through GetInfoByID, and the name and ID are read from that loaded record. When the
			// picker returns false, only Text is cleared and Tag keeps its value.
			if(hr.RefreshView())
			{
				if(hr.GetInfoByID(hr.oModel.HItemID))
				{
				
					txtHCurID.Text=hr.omodel.HName;
					txtHCurID.Tag=hr.omodel.HItemID.ToString();
				}
			}
			else{txtHCurID.Text="";}

		}

		private void cmdHSellSID_Click(object sender, System.EventArgs e)
		{
			DAL.ClsIF_SellStyle_View hr=new DAL.ClsIF_SellStyle_View();
			// Follows the same pick-then-reload steps as the currency button, for the sell style.
			if(hr.RefreshView())
			{
				if(hr.GetInfoByID(hr.oModel.HItemID))
				{
					txtHSellSID.Text=hr.omodel.HName;
					txtHSellSID.Tag=hr.omodel.HItemID.ToString();
				}
			}
			else{txtHSellSID.Text="";}
		}

		private void txtHSellSID_TextChanged(object sender, System.EventArgs e)
		{
			
				//清空所有
			BLL.ClsPub_BLL.Sub_ClearText(txtHSellSID);
			
		}

		private void 复制单据ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Sub_CopyBill();
		}

		private void grdMain_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            string sSQL = ""; string sCondition = "";
			// Needs a current row and cell whose material ID parses to a non-zero number.
			// Otherwise no function key does anything.
			if (grdMain.CurrentRow != null && grdMain.CurrentCell != null)
			{
				if (Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value) == 0) { return; }
			}
			else { return; }
			if (e.KeyCode == Keys.F1)//采购入库记录
			{
				// The material ID goes through isLong before it is joined into the SQL, so only
				// its numeric form reaches the query. The report shows the 50 newest records by
				// hmainid.
				sSQL = "select top 50 * from  h_v_IF_POStockInBillList where hmaterid=" + Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString() + " order by hmainid desc";
				sCondition = "";
				BLL.Gy_ReportQuery ofrm = new BLL.Gy_ReportQuery();
				ofrm.sSQL = sSQL;
				ofrm.sDlgWhere = sCondition;
				ofrm.ModCaption = "采购入库记录";
				ofrm.ShowDialog();
			}
			if (e.KeyCode == Keys.F2)//销售出库记录
			{
				sSQL = "select top 50 * from  h_v_IF_SellOutBillList where hmaterid=" + Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString() + " order by hmainid desc";
				sCondition = "";
				BLL.Gy_ReportQuery ofrm = new BLL.Gy_ReportQuery();
				ofrm.sSQL = sSQL;
				ofrm.sDlgWhere = sCondition;
				ofrm.ModCaption = "销售出库记录";
				ofrm.ShowDialog();
			}
			if (e.KeyCode == Keys.F3)//出入库记录
			{
				// For F3 the report runs a stored procedure, and the material ID goes in sDlgWhere
				// instead of being joined into the SQL text.
				sSQL = "exec h_p_IF_ICStockBillList ";
				sCondition = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString();
				BLL.Gy_ReportQuery ofrm = new BLL.Gy_ReportQuery();
				ofrm.sSQL = sSQL;
				ofrm.sDlgWhere = sCondition;
				ofrm.ModCaption = "出入库记录";
				ofrm.ShowDialog();
			}
			if (e.KeyCode == Keys.F12)//及时库存
			{
				// Unlike F1 and F2, this stock query has no row limit or ordering.
				sSQL = "select * from  h_v_IF_ICInventoryList where hmaterid=" + Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString();
				sCondition = "";
				BLL.Gy_ReportQuery ofrm = new BLL.Gy_ReportQuery();
				ofrm.sSQL = sSQL;
				ofrm.sDlgWhere = sCondition;
				ofrm.ModCaption = "及时库存";
				ofrm.ShowDialog();
			}
		}
		/// <summary>
		/// Shows the stock quantity of row sRow's material in lblHStockQty. The label is cleared
		/// when the material ID is 0 or when GetStockQty returns false.
		/// </summary>
		private void ShowStockQty(int sRow)
		{
			DAL.ClsIF_Material_View pStockQty=new DAL.ClsIF_Material_View();
			

			if(Pub_Class.ClsPub.isLong(grdMain.Rows[sRow].Cells[HMaterIDCol].Value)!=0)
			{
				
				string Qty="";
				if(pStockQty.GetStockQty(Pub_Class.ClsPub.isLong(grdMain.Rows[sRow].Cells[HMaterIDCol].Value),ref Qty))
				{
					lblHStockQty.Text =Qty;
				}
				else lblHStockQty.Text="";
			}
			else lblHStockQty.Text="";
		}
		private void txtHSupID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
			// Enter opens the customer drop-down. SetXY works out the screen position from the
			// form, panel P1, group gbUp and the text box, and the drop-down is placed at that X
			// and Y.
			if(e.KeyCode==Keys.Return)
			{
				//新增按钮下的【客户】下拉列表
				int X=0;
				int Y=0;
				BLL.ClsPub_BLL.SetXY(this,this.P1,this.gbUp,this.txtHSupID,ref X,ref Y);
				BLL.ClsBaseDownSelect.SetTextByCustomer(txtHSupID,X,Y);
				
			}
			
		}

		/// <summary>
		/// Each header KeyDown handler below repeats the same SetXY-then-drop-down steps for its
		/// own box. 主管, 验收员, 业务员 and 保管员 all use the employee list.
		/// </summary>
		private void txtHManagerID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//新增按钮下的【主管】下拉列表
			if(e.KeyCode==Keys.Return)
			{	
				int X=0;
				int Y=0;
				BLL.ClsPub_BLL.SetXY(this,this.P1,this.gbUp,this.txtHManagerID,ref X,ref Y);
				BLL.ClsBaseDownSelect.SetTextByEmployee(txtHManagerID,X,Y);
				
			}
		}

		private void txtHDeptID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//新增按钮下的【部门】下拉列表
			if(e.KeyCode==Keys.Return)
			{	
				int X=0;
				int Y=0;
				BLL.ClsPub_BLL.SetXY(this,this.P1,this.gbUp,this.txtHDeptID,ref X,ref Y);
				BLL.ClsBaseDownSelect.SetTextByDepartment(txtHDeptID,X,Y);	
			}
		}

		private void txtHSecManagerID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//新增按钮下的【验收员】下拉列表
			if(e.KeyCode==Keys.Return)
			{	int X=0;
				int Y=0;
				BLL.ClsPub_BLL.SetXY(this,this.P1,this.gbUp,this.txtHSecManagerID,ref X,ref Y);
				BLL.ClsBaseDownSelect.SetTextByEmployee(txtHSecManagerID,X,Y);		
			}
		}

		private void txtHEmpID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//新增按钮下的【业务员】下拉列表
			if(e.KeyCode==Keys.Return)
			{	int X=0;
				int Y=0;
				BLL.ClsPub_BLL.SetXY(this,this.P1,this.gbUp,this.txtHEmpID,ref X,ref Y);
				BLL.ClsBaseDownSelect.SetTextByEmployee(txtHEmpID,X,Y);
				
			}
		}

		/// <summary>
		/// Opens the warehouse list for the header warehouse box.
		/// </summary>
		private void txtHWHID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//新增按钮下的【仓库】下拉列表
			if(e.KeyCode==Keys.Return)
			{	int X=0;
				int Y=0;
				BLL.ClsPub_BLL.SetXY(this,this.P1,this.gbUp,this.txtHWHID,ref X,ref Y);
				BLL.ClsBaseDownSelect.SetTextByWarehouse(txtHWHID,X,Y);
			}
		}

		private void txtHKeeperID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//新增按钮下的【保管员】下拉列表
			if(e.KeyCode==Keys.Return)
			{	int X=0;
				int Y=0;
				BLL.ClsPub_BLL.SetXY(this,this.P1,this.gbUp,this.txtHKeeperID,ref X,ref Y);
				BLL.ClsBaseDownSelect.SetTextByEmployee(txtHKeeperID,X,Y);
			}
		}

		/// <summary>
		/// Opens the sell-style list for txtHSellSID.
		/// </summary>
		private void txtHSellSID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//新增按钮下的【销售类型】下拉列表
			if(e.KeyCode==Keys.Return)
			{	int X=0;
				int Y=0;
				BLL.ClsPub_BLL.SetXY(this,this.P1,this.gbUp,this.txtHSellSID,ref X,ref Y);
				BLL.ClsBaseDownSelect.SetTextBySellStyle(txtHSellSID,X,Y);
			}
		}
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
            // enterkey is reset on every key and set to true only when Enter is caught while a
            // grid cell is being edited.
            enterkey = false;
            if (keyData == Keys.Return)
            {
                // While a cell is in edit mode, Enter is always swallowed by returning true, even
                // for columns other than 3. The grid then does not also act on it, and the editor
                // stays open.
                if (grdMain.IsCurrentCellInEditMode)
                {
                    enterkey = true;
                    switch (grdMain.CurrentCell.ColumnIndex)
                    {
                        case 3:
                            int Y = 40, X = 40;
                            // The drop-down position is the sum of the displayed row heights from
                            // the current row down to row 1 (row 0 is skipped), plus a start of
                            // 40. For example, on row 2 with rows 1 and 2 shown at 22 pixels each,
                            // Y = 40 + 44 = 84, and AY adds the form and grid Y plus 35.
                            for (int I = grdMain.CurrentCell.RowIndex; I > 0; I--)
                            {
                                if (grdMain.Rows[I].Displayed == true) Y = Y + grdMain.Rows[I].Height;
                            }
                            for (int I = grdMain.CurrentCell.ColumnIndex; I > 0; I--)
                            {
                                if (grdMain.Columns[I].Displayed == true) X = X + grdMain.Columns[I].Width;
                            }
                            int AX = this.Location.X + grdMain.Location.X + X + 0;
                            int AY = this.Location.Y + grdMain.Location.Y + Y + 35;
                            // The typed editor text is written into the cell first, so that
                            // SetGridByMater searches with what the user typed and not the old
                            // cell value.
                            grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value = EditingControl.Text;
                            string txtCombName = Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value);
                            BLL.ClsBaseDownSelect.SetGridByMater(grdMain, txtCombName, grdMain.CurrentRow.Index, 2, AX, AY);

                            #region//自动带出其他属性
                            // Runs only if the drop-down left a non-zero material ID in the row.
                            // It fills code, model, name and unit, sets the quantity to 1
                            // (replacing any earlier quantity), and sets the price from the
                            // customer in txtHSupID.Tag.
                            if (Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value) != 0)
                            {
                                DAL.ClsIF_Material_View view = new DAL.ClsIF_Material_View();
                                DAL.ClsIF_Unit_View viewUnit = new DAL.ClsIF_Unit_View();
                                DAL.ClsGy_MatePriceSup_Ctl spPrice = new DAL.ClsGy_MatePriceSup_Ctl();
                                if (view.GetInfoByID(Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value)) == true)
                                {

                                    //代码自动生成
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterNumberCol].Value = view.omodel.HNumber;
                                    //规格自动生成
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterModelCol].Value = view.omodel.HModel;
                                    //名称自动生成
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterNameCol].Value = view.omodel.HName;
                                    //计量单位ID
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitIDCol].Value = view.omodel.HUnitID.ToString();
                                    //单位名称
                                    if (viewUnit.GetInfoByID(view.omodel.HUnitID) == true)
                                    {
                                        // When the unit record is found, its HItemID replaces the
                                        // unit ID written just above, and its name and code are
                                        // added.
                                        grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitIDCol].Value =viewUnit.omodel.HItemID;
                                        grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitNameCol].Value = viewUnit.omodel.HName;
                                        grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitNumberCol].Value = viewUnit.omodel.HNumber;
                                    }
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HQtyCol].Value = 1;

                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HPriceCol].Value =spPrice.GetMatePriceBySup(view.omodel.HItemID, Pub_Class.ClsPub.isLong(txtHSupID.Tag));
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HSalePriceCol].Value = view.omodel.HSalePrice.ToString();
                                    // Copies the column-3 cell back into the open editor, so that
                                    // when editing ends the editor's text agrees with the value
                                    // the lookup wrote.
                                    EditingControl.Text = grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value.ToString();
                                }
                            }
                            #endregion
                            break;
                    }
                    return true;

                }
            }
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void cmdHConveyCompID_Click(object sender, System.EventArgs e)
		{
			DAL.ClsIF_ConveyComp_View hr=new DAL.ClsIF_ConveyComp_View();
			// Unlike the currency button, the name and ID are taken straight from oModel after a
			// pick, without a second lookup.
			if(hr.RefreshView())
			{
					txtHConveyCompID.Text=hr.oModel.HName;
					txtHConveyCompID.Tag=hr.oModel.HItemID.ToString();
			}
				else{txtHConveyCompID.Text="";}
		}

		private void txtHConveyCompID_TextChanged(object sender, System.EventArgs e)
		{
			// Clearing the box, or leaving only spaces, resets Tag to "0", so an empty transport
			// company is stored as ID 0. txtHConveyTypeID_TextChanged does the same for the
			// transport type.
			if(txtHConveyCompID.Text.Trim()=="")
			{
				txtHConveyCompID.Tag="0";
			}
		}

		private void cmdHConveyTypeID_Click(object sender, System.EventArgs e)
		{
			DAL.ClsIF_ConveyType_View hr=new DAL.ClsIF_ConveyType_View();
			if(hr.RefreshView())
			{
					txtHConveyTypeID.Text=hr.oModel.HName;
					txtHConveyTypeID.Tag=hr.oModel.HItemID.ToString();
			}
				else{txtHConveyTypeID.Text="";}
		}

		private void txtHConveyTypeID_TextChanged(object sender, System.EventArgs e)
		{
			if(txtHConveyTypeID.Text.Trim()=="")
			{
				txtHConveyTypeID.Tag="0";
			}
		}

		/// <summary>
		/// Refreshes the stock label for whichever row is current after a mouse click in the grid.
		/// </summary>
		private void grdMain_MouseUp(object sender, MouseEventArgs e)
		{
			if (grdMain.CurrentRow == null) return;
			ShowStockQty(grdMain.CurrentRow.Index);
		}
        private void tm_Click(object sender, EventArgs e)
        {
            // Loads the scheme lines before switching to the second tab, so the tab opens already
            // filled.
            this.Sub_ShowBill_Sub();
            tabControl1.SelectedIndex = 1;
        }
        /*显示单据子表*/
        public void Sub_ShowBill_Sub()
        {
            DAL.ClsIF_Warehouse_View viewWh = new DAL.ClsIF_Warehouse_View();
            DAL.ClsIF_Material_View viewMa = new DAL.ClsIF_Material_View();
            // Loads the scheme lines for BillOld.omodel.HInterID into BillOld.DetailSubColl. On
            // failure it shows sExeReturnInfo and returns before grdSub is cleared or filled.
            if (BillOld.ShowBill_Scheme(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(Pub_Class.ClsPub.sExeReturnInfo,"提示");return;
            }
            initGrid_Sub();
            int i = 0;
            foreach (Model.ClsKf_SellOutBillScheme sModel in BillOld.DetailSubColl)
            {
                // A row is added only once i reaches the last row, so one row always stays beyond
                // the last filled one. For example, with 3 rows after initGrid_Sub, items 0 and 1
                // reuse rows 0 and 1, and item 2 adds a row first.
                if (i >= grdSub.RowCount - 1) { grdSub.Rows.Add(); }
                grdSub.Rows[i].Cells[SecHTagCol].Value = "*";
                grdSub.Rows[i].Cells[SecHSourceBillNoCol].Value = sModel.HSourceBillNo;
                grdSub.Rows[i].Cells[SecHSourceInterIDCol].Value = sModel.HSourceInterID.ToString();
                grdSub.Rows[i].Cells[SecHSourceEntryIDCol].Value = sModel.HSourceEntryID.ToString();
                grdSub.Rows[i].Cells[SecHSourceBillTypeCol].Value = sModel.HSourceBillType.Trim();

                grdSub.Rows[i].Cells[SecHMaterIDCol].Value = sModel.HMaterID.ToString();
                // If the material or warehouse lookup fails, its code, name and model cells are
                // blanked, so no text from an earlier row is left behind.
                if (viewMa.GetInfoByID(sModel.HMaterID))
                {
                    grdSub.Rows[i].Cells[SecHMaterNumberCol].Value = viewMa.omodel.HNumber;
                    grdSub.Rows[i].Cells[SecHMaterNameCol].Value = viewMa.omodel.HName;
                    grdSub.Rows[i].Cells[SecHMaterModelCol].Value = viewMa.omodel.HModel;
                }
                else
                {
                    grdSub.Rows[i].Cells[SecHMaterNumberCol].Value = "";
                    grdSub.Rows[i].Cells[SecHMaterNameCol].Value ="";
                    grdSub.Rows[i].Cells[SecHMaterModelCol].Value = "";
                }
                grdSub.Rows[i].Cells[SecHWhIDCol].Value = sModel.HWhID.ToString();
                if (viewWh.GetInfoByID(sModel.HWhID))
                {
                    grdSub.Rows[i].Cells[SecHWhNumberCol].Value = viewWh.omodel.HNumber;
                    grdSub.Rows[i].Cells[SecHWhNameCol].Value = viewWh.omodel.HName;
                }
                else
                {
                    grdSub.Rows[i].Cells[SecHWhNameCol].Value ="";
                    grdSub.Rows[i].Cells[SecHWhNumberCol].Value ="";
                }
                grdSub.Rows[i].Cells[SecHBarCodeCol].Value = sModel.HBarCode;
                grdSub.Rows[i].Cells[SecHQtyCol].Value = sModel.HQty.ToString();
                grdSub.Rows[i].Cells[SecHItemIDCol].Value=sModel.HItemID.ToString();

                i++;
            }
            // The totals row is recalculated only after every scheme line is written.
            DBUtility.Xt_BaseBillFun.SetSumGrid(this.oSumGrid_Sub);

        }

        private void txtHConveyCompID_KeyDown(object sender, KeyEventArgs e)
        {
		    //新增按钮下的【运输公司】下拉列表
            if(e.KeyCode == Keys.Return)
			{	int X=0;int Y=0;
				BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHConveyCompID, ref X, ref Y);
				BLL.ClsBaseDownSelect.SetTextByConveyComp(txtHConveyCompID, X, Y);

			}
        }

        private void txtHConveyTypeID_KeyDown(object sender, KeyEventArgs e)
        {
            //新增按钮下的【运输类型】下拉列表
            if (e.KeyCode == Keys.Return)
            {	int X=0;int Y=0;
                BLL.ClsPub_BLL.SetXY(this,P1,gbUp,txtHConveyTypeID,ref X,ref Y);
                BLL.ClsBaseDownSelect.SetTextByConveyType(txtHConveyTypeID,X,Y);

            }
        }
	}
}
