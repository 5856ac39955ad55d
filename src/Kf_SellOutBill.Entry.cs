/*
 * Backs the sales-out bill form's interactive parts: grid hotkey pickers, header lookup buttons,
 * grid edit events, report preview and print, and filling the grid from source bills. Pressing F7
 * in a grid cell editor reaches Sub_GridKey through EditingControl_KeyDown, which is attached each
 * time a text editor is shown and detached when the edit ends. Choosing a source bill goes through
 * cmdSourceBillNo_Click to FillSelectData, which queries one entry line per selection and hands it
 * to a writer for that bill type. Report output always rebuilds the Report object from a chosen
 * template before previewing or printing, and its callbacks read header text boxes and grid rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DAL;
using DBUtility;
using Pub_Class;

namespace WarM
{
	public partial class Kf_SellOutBill : Form
	{
		/// <summary>
		/// Handles a key pressed inside a grid cell editor; only key code 118 (F7) acts, and the
		/// column decides which picker opens. Nothing happens while grdStatus is false, and
		/// EditStatus on the sum grid is set only after that check. The view objects are built on
		/// every call, whichever branch runs.
		/// </summary>
		private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
		{
			ClsIF_Property_View clsIF_Property_View = new ClsIF_Property_View();
			ClsIF_Material_View clsIF_Material_View = new ClsIF_Material_View();
			ClsIF_Unit_View clsIF_Unit_View = new ClsIF_Unit_View();
			ClsGy_MatePriceCus_Ctl clsGy_MatePriceCus_Ctl = new ClsGy_MatePriceCus_Ctl();
			if (!this.grdStatus)
			{
				return;
			}
			this.oSumGrid.EditStatus = true;
			switch (sKeyCode)
			{
			case 118:
				switch (sCol)
				{
				// Material column: the selector fills the material and unit cells, the default
				// warehouse comes from the header warehouse, and quantity starts at 1. The price
				// is looked up for the customer in txtHSupID.Tag, so picking a customer before the
				// material gives a customer-specific price.
				case 3:
					BLL.ClsBaseSelect_InterFace.SetGridByMater(this.grdMain, sRow, 2, 3, 4, 5, 60, 15, 16);
					BLL.ClsPub_BLL.SetGridWarehouse_IF(ClsPub.isLong(this.txtHWHID.Tag), this.grdMain, 2, sRow, 27, 29, 28);
					this.grdMain.Rows[sRow].Cells[HQtyCol].Value = 1;
					if (clsIF_Material_View.GetInfoByID(ClsPub.isLong(this.grdMain.Rows[sRow].Cells[HMaterIDCol].Value)))
					{
						this.grdMain.Rows[sRow].Cells[HPriceCol].Value = clsGy_MatePriceCus_Ctl.GetMatePriceByCus(clsIF_Material_View.omodel.HItemID, ClsPub.isLong(this.txtHSupID.Tag));
						this.grdMain.Rows[sRow].Cells[HSalePriceCol].Value = clsIF_Material_View.omodel.HSalePrice.ToString();
					}
					oEdit.Text = ClsPub.isStrNull(this.grdMain.Rows[sRow].Cells[HMaterNumberCol].Value);
					break;
				// Property picker; when it is cancelled or finds nothing, the ID cell is reset to
				// 0 and the number and name cells are emptied, so no stale property stays on the
				// row.
				case 7:
					clsIF_Property_View.WherePart = "";
					if (clsIF_Property_View.RefreshView())
					{
						this.grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = clsIF_Property_View.oModel.HItemID.ToString();
						this.grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = clsIF_Property_View.oModel.HNumber;
						this.grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = clsIF_Property_View.oModel.HName;
						// Writes through the EditingControl field; when called from
						// EditingControl_KeyDown this is the same editor that was passed in as
						// oEdit.
						this.EditingControl.Text = clsIF_Property_View.oModel.HNumber;
					}
					else
					{
						this.grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = 0;
						this.grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = "";
						this.grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = "";
					}
					break;
				// Unit pickers: column 10 fills cells 9 to 11, column 15 fills cells 60, 15 and
				// 16, the same cells the material selector fills.
				case 10:
					BLL.ClsBaseSelect.SetGridByUnit(this.grdMain, sRow, 9, 10, 11);
					oEdit.Text = ClsPub.isStrNull(this.grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value);
					break;
				case 15:
					BLL.ClsBaseSelect.SetGridByUnit(this.grdMain, sRow, 60, 15, 16);
					oEdit.Text = ClsPub.isStrNull(this.grdMain.Rows[sRow].Cells[HUnitNumberCol].Value);
					break;
				case 28:
					BLL.ClsBaseSelect.SetGridByWareHouse(this.grdMain, sRow, 27, 28, 29);
					oEdit.Text = ClsPub.isStrNull(this.grdMain.Rows[sRow].Cells[HWHNumberCol].Value);
					break;
				// Stock place picker, which relies on the warehouse ID already in cell 27 of the
				// row. If the helper returns a message, it is shown and the editor text is left as
				// it was.
				case 34:
				{
					string aMess = "";
					BLL.ClsBaseSelect.SetGridByStockPlaceByWh(this.grdMain, sRow, 27, 33, 34, 35, 39, 41, ref aMess);
					if (aMess.Trim() != "")
					{
						MessageBox.Show(aMess);
					}
					else
					{
						oEdit.Text = ClsPub.isStrNull(this.grdMain.Rows[sRow].Cells[HSPNumberCol].Value);
					}
					break;
				}
				case 37:
					break;
				case 40:
					break;
				}
				break;
			}
		}

		/// <summary>
		/// Customer lookup: the picker returns a selection, then GetInfoByID loads the full record
		/// into omodel, which supplies name, contact and phone. If the picker is closed without a
		/// choice, the header keeps its values; if the reload fails, the customer Tag becomes "0"
		/// and the related text boxes are emptied.
		/// </summary>
		private void cmdHSupID_Click(object sender, EventArgs e)
		{
			ClsIF_Customer_View clsIF_Customer_View = new ClsIF_Customer_View();
			if (clsIF_Customer_View.RefreshView())
			{
				if (clsIF_Customer_View.GetInfoByID(ClsPub.isLong(clsIF_Customer_View.oModel.HItemID)))
				{
					this.txtHSupID.Tag = clsIF_Customer_View.omodel.HItemID.ToString();
					this.txtHSupID.Text = clsIF_Customer_View.omodel.HName;
					this.txtHLinkMan.Text = clsIF_Customer_View.omodel.HLinkMan;
					this.txtHLinkPhone.Text = clsIF_Customer_View.omodel.HLinkPhone;
				}
				else
				{
					this.txtHSupID.Tag = "0";
					this.txtHSupID.Text = "";
					this.txtHLinkMan.Text = "";
					this.txtHLinkPhone.Text = "";
				}
			}
		}

		/// <summary>
		/// Each header lookup text box pairs a Changed handler that calls Sub_ClearText with a
		/// button that fills Text and Tag through a picker.
		/// </summary>
		private void txtHSupID_TextChanged(object sender, EventArgs e)
		{
			BLL.ClsPub_BLL.Sub_ClearText(this.txtHSupID);
		}

		/// <summary>
		/// After a header warehouse is chosen, its Tag is pushed into grid columns 27 to 29 for the
		/// rows, using column 2 as the row reference.
		/// </summary>
		private void cmdHWHID_Click(object sender, EventArgs e)
		{
			BLL.ClsBaseSelect.SetTextByWarehouse(this.txtHWHID);
			BLL.ClsPub_BLL.SetGridWarehouse(ClsPub.isLong(this.txtHWHID.Tag), this.grdMain, 2, 27, 29, 28);
		}

		private void txtHWHID_TextChanged(object sender, EventArgs e)
		{
			BLL.ClsPub_BLL.Sub_ClearText(this.txtHWHID);
		}

		private void cmdHEmpID_Click(object sender, EventArgs e)
		{
			BLL.ClsBaseSelect.SetTextByEmp(this.txtHEmpID);
		}

		private void txtHEmpID_TextChanged(object sender, EventArgs e)
		{
			BLL.ClsPub_BLL.Sub_ClearText(this.txtHEmpID);
		}

		private void cmdHManagerID_Click(object sender, EventArgs e)
		{
			BLL.ClsBaseSelect.SetTextByEmp(this.txtHManagerID);
		}

		private void txtHManagerID_TextChanged(object sender, EventArgs e)
		{
			BLL.ClsPub_BLL.Sub_ClearText(this.txtHManagerID);
		}

		private void cmdHSecManagerID_Click(object sender, EventArgs e)
		{
			BLL.ClsBaseSelect.SetTextByEmp(this.txtHSecManagerID);
		}

		private void txtHSecManagerID_TextChanged(object sender, EventArgs e)
		{
			BLL.ClsPub_BLL.Sub_ClearText(this.txtHSecManagerID);
		}

		private void cmdHKeeperID_Click(object sender, EventArgs e)
		{
			BLL.ClsBaseSelect.SetTextByEmp(this.txtHKeeperID);
		}

		private void txtHKeeperID_TextChanged(object sender, EventArgs e)
		{
			BLL.ClsPub_BLL.Sub_ClearText(this.txtHKeeperID);
		}

		private void cmdHDeptID_Click(object sender, EventArgs e)
		{
			BLL.ClsBaseSelect.SetTextByDept(this.txtHDeptID);
		}

		private void txtHDeptID_TextChanged(object sender, EventArgs e)
		{
			BLL.ClsPub_BLL.Sub_ClearText(this.txtHDeptID);
		}

		/// <summary>
		/// A row counts as empty by column 2, the first column the material selector writes.
		/// </summary>
		private bool IsNullRow(int Row)
		{
			return Xt_BaseBillFun.IsNullRow(Row, 2, this.grdMain);
		}

		/// <summary>
		/// The edit is cancelled whenever AllowEdit returns true for the current column with the
		/// current grid status and sum grid.
		/// </summary>
		private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			int columnIndex = this.grdMain.CurrentCell.ColumnIndex;
			if (Xt_BaseBillFun.AllowEdit(this.grdStatus, this.oSumGrid, columnIndex))
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Scroll, row-header width and column width events realign the sum grid with the main
		/// grid.
		/// </summary>
		private void grdMain_Scroll(object sender, ScrollEventArgs e)
		{
			Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
			this.oSumGrid.DisplayCurRow();
		}

		/// <summary>
		/// Recalculates the edited row, then detaches the KeyDown handler and clears the field.
		/// DataGridView can reuse one editor control, so without this step every later
		/// EditingControlShowing would add another handler and a key press would run Sub_GridKey
		/// several times.
		/// </summary>
		private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
			this.Sub_RowCount(e.RowIndex, e.ColumnIndex);
			if (this.EditingControl != null)
			{
				this.EditingControl.KeyDown -= EditingControl_KeyDown;
				this.EditingControl = null;
			}
		}

		/// <summary>
		/// On leaving a cell, the row checked is the one the sum grid recorded as the previous
		/// cell, not the row being entered.
		/// </summary>
		private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
		{
			if (this.grdStatus)
			{
				Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
				this.CheckGridRow(this.oSumGrid.OldCell.Row);
			}
		}

		/// <summary>
		/// Only text box editors are hooked; combo or check editors get no hotkey handling, and a
		/// null current cell is ignored.
		/// </summary>
		private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			if (this.grdMain.CurrentCell == null || !(e.Control is DataGridViewTextBoxEditingControl))
			{
				return;
			}
			this.EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
			this.EditingControl.KeyDown += EditingControl_KeyDown;
		}

		/// <summary>
		/// Row and column come from the grid's current position at the time of the key press, not
		/// from the sender.
		/// </summary>
		private void EditingControl_KeyDown(object sender, KeyEventArgs e)
		{
			this.Sub_GridKey(e.KeyValue, this.grdMain.CurrentRow.Index, this.grdMain.CurrentCell.ColumnIndex, this.EditingControl);
		}

		private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
		{
			Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
		}

		private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
		}

		/// <summary>
		/// Preview: the template dialog is shown first, and the report is built and previewed only
		/// when the dialog returns OK.
		/// </summary>
		private void yl_Click(object sender, EventArgs e)
		{
			BLL.Gy_OpenTmp oOpenTmp = new BLL.Gy_OpenTmp
			{
				sBillName = ModName,
				sBillModel = ModCaption
			};
			oOpenTmp.ShowDialog();
			if (oOpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
			{
				this.Sub_SetReport(oOpenTmp.sOpenTmp);
				this.Report.PrintPreview(true);
			}
		}

		//加载报表模板，挂上本窗体的报表事件
		private void Sub_SetReport(string sOpenTmp)
		{
			// A new report object is created on every call, so the event handlers below are
			// attached to a fresh instance and never stack across repeated previews or prints.
			Report = new gregn6Lib.GridppReport();
			Report.LoadFromFile(sOpenTmp);
			Report.FetchRecord += ReportFetchRecordByDataTable;
			Report.BeforePostRecord += ReportBeforePostRecord;
		}

		/// <summary>
		/// Header values are written into report fields by name, so these names must match the
		/// field names in the loaded template. The date uses DateTime.ToString with the current
		/// culture's format.
		/// </summary>
		private void ReportBeforePostRecord()
		{
			this.Report.FieldByName("单据号").AsString = this.txtHBillNo.Text;
			this.Report.FieldByName("日期").AsString = this.dtpHDate.Value.ToString();
			this.Report.FieldByName("部门").AsString = this.txtHDeptID.Text;
			this.Report.FieldByName("客户").AsString = this.txtHSupID.Text;
			this.Report.FieldByName("业务员").AsString = this.txtHEmpID.Text;
			this.Report.FieldByName("主管").AsString = this.txtHManagerID.Text;
			this.Report.FieldByName("保管员").AsString = this.txtHKeeperID.Text;
			this.Report.FieldByName("摘要").AsString = this.txtHExplanation.Text;
			this.Report.FieldByName("表头备注").AsString = this.txtHRemark.Text;
			this.Report.FieldByName("销售方式").AsString = this.txtHSellSID.Text;
			this.Report.FieldByName("制单人").AsString = this.txtHMaker.Text;
			this.Report.FieldByName("审核人").AsString = this.txtHChecker.Text;
			this.Report.FieldByName("审核日期").AsString = this.txtHCheckDate.Text;
			this.Report.FieldByName("发货").AsString = this.txtHSecManagerID.Text;
			this.Report.FieldByName("仓库").AsString = this.txtHWHID.Text;
		}

		private void ReportFetchRecordByDataTable()
		{
			// An empty DataTable is handed to the helper together with the grid and column 2.
			DataTable sourceTable = new DataTable();
			BLL.Utility.FillRecordToReport(this.Report, this.grdMain, sourceTable, 2);
		}

		/// <summary>
		/// Opens the template dialog only, to choose or manage templates; nothing is printed or
		/// previewed.
		/// </summary>
		private void set_Click(object sender, EventArgs e)
		{
			new BLL.Gy_OpenTmp
			{
				sBillName = ModName,
				sBillModel = ModCaption
			}.ShowDialog();
		}

		/// <summary>
		/// Same flow as preview, but sends the report to the printer once the dialog returns OK.
		/// </summary>
		private void dy_Click(object sender, EventArgs e)
		{
			BLL.Gy_OpenTmp oOpenTmp = new BLL.Gy_OpenTmp
			{
				sBillName = ModName,
				sBillModel = ModCaption
			};
			oOpenTmp.ShowDialog();
			if (oOpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
			{
				this.Sub_SetReport(oOpenTmp.sOpenTmp);
				this.Report.Print(true);
			}
		}

		/// <summary>
		/// Opens the source bill picker matching the source type text. For sales orders, the
		/// redblue box chooses Refresh2 instead of Refresh. The picker fills oBillSelectColl, which
		/// is passed to FillSelectData only when the refresh returns true.
		/// </summary>
		private void cmdSourceBillNo_Click(object sender, EventArgs e)
		{
			if (this.cmbSourceBillType.Text.Trim() == "销售订单")
			{
				DAL.Cls_S_IF_SeOrderBill cls_S_IF_SeOrderBill = new DAL.Cls_S_IF_SeOrderBill();
				string sWhere = "  ";
				if (this.redblue.Checked)
				{
					if (cls_S_IF_SeOrderBill.Refresh2(sWhere))
					{
						this.FillSelectData(cls_S_IF_SeOrderBill.oBillSelectColl);
					}
				}
				else if (cls_S_IF_SeOrderBill.Refresh(sWhere))
				{
					this.FillSelectData(cls_S_IF_SeOrderBill.oBillSelectColl);
				}
			}
			// FillSelectData rebuilds the grid and resets the source type to its first entry, so
			// the branches are exclusive: a later branch must not open a second picker.
			else if (this.cmbSourceBillType.Text.Trim() == "发货通知单")
			{
				DAL.Cls_S_IF_SeOutStockBill cls_S_IF_SeOutStockBill = new DAL.Cls_S_IF_SeOutStockBill();
				string sWhere = " ";
				if (cls_S_IF_SeOutStockBill.Refresh(sWhere))
				{
					this.FillSelectData(cls_S_IF_SeOutStockBill.oBillSelectColl);
				}
			}
			else if (this.cmbSourceBillType.Text.Trim() == "退货通知单")
			{
				DAL.Cls_S_IF_SeOutStockBackBill cls_S_IF_SeOutStockBackBill = new DAL.Cls_S_IF_SeOutStockBackBill();
				string sWhere = "   ";
				if (cls_S_IF_SeOutStockBackBill.Refresh(sWhere))
				{
					this.FillSelectData(cls_S_IF_SeOutStockBackBill.oBillSelectColl);
				}
			}
			// The source type combo is locked after any click, even when the picker was cancelled,
			// so the type cannot change once a pull has been tried.
			this.cmbSourceBillType.Enabled = false;
		}

		/// <summary>
		/// Rebuilds the grid and writes one row per selected entry line. Changelock is held true
		/// while rows are written and released before the sum grid is realigned.
		/// </summary>
		private void FillSelectData(List<BillSelect> oList)
		{
			SQLHelper.ClsCN databasePool = new SQLHelper.ClsCN();
			this.oSumGrid.Changelock = true;
			this.initGrid();
			this.initGrid_Sub();
			// num counts list items from 0 and is used as the index of the row just added. The
			// query filters on both main and sub ID, so only row 0 of each result is read.
			int num = -1;
			foreach (BillSelect current in oList)
			{
				num++;
				// Type "1401" reads the sales order list view and goes to Sub_WriteInFormOrder.
				if (current.BillType == "1401")
				{
					this.grdMain.Rows.Add();
					this.grdMain.Rows[num].Cells[HTagCol].Value = "*";
					DataSet dataSet2 = databasePool.RunProcReturn("select * from h_v_IF_SeOrderBillList where hmainid=" + current.BillMainID.ToString() + " and hsubid=" + current.BillSubID.ToString(), "h_v_IF_SeOrderBillList");
					this.Sub_WriteInFormOrder(dataSet2.Tables[0], num);
				}
				// Type "1402" reads the outbound notice list view and is written by
				// Sub_WriteInForm. DoEvents lets the form repaint between rows while a long
				// selection is loaded.
				if (current.BillType == "1402")
				{
					this.grdMain.Rows.Add();
					Application.DoEvents();
					DataSet dataSet2 = databasePool.RunProcReturn("select * from h_v_IF_SeOutStockBillList where hmainid=" + current.BillMainID.ToString() + " and hsubid=" + current.BillSubID.ToString(), "h_v_IF_SeOutStockBillList");
					this.Sub_WriteInForm(dataSet2.Tables[0], num);
					Application.DoEvents();
				}
				// Type "1403" reads the return notice list view and is written by
				// Sub_WriteInFormBack.
				if (current.BillType == "1403")
				{
					this.grdMain.Rows.Add();
					this.grdMain.Rows[num].Cells[HTagCol].Value = "*";
					DataSet dataSet2 = databasePool.RunProcReturn("select * from h_v_IF_SeOutStockBackBillList where hmainid=" + current.BillMainID.ToString() + " and hsubid=" + current.BillSubID.ToString(), "h_v_IF_SeOutStockBackBillList");
					this.Sub_WriteInFormBack(dataSet2.Tables[0], num);
				}
			}
			this.oSumGrid.Changelock = false;
			Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
		}

		/// <summary>
		/// Writes one source entry into header controls and grid row i. The header is overwritten
		/// for every entry, so when several entries are pulled, the last one's department,
		/// customer, staff and remark remain.
		/// </summary>
		private void Sub_WriteInForm(DataTable oTable, int i)
		{
			this.txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
			this.txtHDeptID.Text = oTable.Rows[0]["部门"].ToString();
			this.txtHSupID.Text = oTable.Rows[0]["客户"].ToString();
			this.txtHSupID.Tag = oTable.Rows[0]["HCusID"].ToString();
			this.txtHEmpID.Text = oTable.Rows[0]["业务员"].ToString();
			this.txtHEmpID.Tag = oTable.Rows[0]["HEmpID"].ToString();
			this.txtHManagerID.Text = oTable.Rows[0]["主管"].ToString();
			this.txtHManagerID.Tag = oTable.Rows[0]["HManagerID"].ToString();
			this.txtHLinkMan.Text = oTable.Rows[0]["联系人"].ToString();
			this.txtHLinkPhone.Text = oTable.Rows[0]["联系电话"].ToString();
			this.txtHRemark.Text = oTable.Rows[0]["表头备注"].ToString();
			this.txtHSeOrderBillNo.Text = ClsPub.isStrNull(oTable.Rows[0]["销售订单号"]);
			this.grdMain.Rows[i].Cells[HTagCol].Value = "*";
			this.grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["hmaterid"].ToString();
			this.grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
			this.grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
			this.grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
			this.grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
			this.grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
			this.grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
			this.grdMain.Rows[i].Cells[HWHIDCol].Value = oTable.Rows[0]["HWhID"].ToString();
			this.grdMain.Rows[i].Cells[HWHNumberCol].Value = oTable.Rows[0]["仓库代码"].ToString();
			this.grdMain.Rows[i].Cells[HWHNameCol].Value = oTable.Rows[0]["发货仓库"].ToString();
			this.grdMain.Rows[i].Cells[HRemarkCol].Value = oTable.Rows[0]["表体备注"].ToString();
			this.grdMain.Rows[i].Cells[HBatchNoCol].Value = oTable.Rows[0]["批次"].ToString();
			// Price and quantities go through ClsPub.isDoule with 4 passed for the price and 2 for
			// the quantities.
			this.grdMain.Rows[i].Cells[HPriceCol].Value = ClsPub.isDoule(oTable.Rows[0]["单价"], 4);
			// Both branches fill the entered and the required quantity from the same
			// remaining-quantity column, so a pulled row starts with quantity equal to what is
			// still open on the source line.
			if (this.redblue.Checked)
			{
				this.grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["未关联数量"], 2);
				this.grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule(oTable.Rows[0]["未关联数量"], 2);
			}
			else
			{
				this.grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["未关联数量"], 2);
				this.grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule(oTable.Rows[0]["未关联数量"], 2);
			}
			// The source IDs, bill type and number, plus the sales order IDs, tie the row back to
			// its origin line.
			this.grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
			this.grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
			this.grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["HBillType"].ToString();
			this.grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
			this.grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value = oTable.Rows[0]["销售订单主内码"].ToString();
			this.grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value = oTable.Rows[0]["销售订单子内码"].ToString();
			this.grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value = oTable.Rows[0]["销售订单号"].ToString();
			// Recalculates the row as if column 21 had just been edited, the same routine
			// CellEndEdit runs for manual edits.
			this.Sub_RowCount(i, 21);
		}

		/// <summary>
		/// Fills a row from a source whose open quantity is received minus already issued: with 10
		/// received and 4 out, both the required and the entered quantity become 6. Only
		/// department, customer and remark are copied into the header, and the warehouse comes from
		/// the receiving-warehouse columns.
		/// </summary>
		private void Sub_WriteInForm_In(DataTable oTable, int i)
		{
			this.txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
			this.txtHDeptID.Text = oTable.Rows[0]["部门"].ToString();
			this.txtHSupID.Text = oTable.Rows[0]["客户"].ToString();
			this.txtHSupID.Tag = oTable.Rows[0]["HCusID"].ToString();
			this.txtHRemark.Text = oTable.Rows[0]["表头备注"].ToString();
			this.grdMain.Rows[i].Cells[HTagCol].Value = "*";
			this.grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["hmaterid"].ToString();
			this.grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
			this.grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
			this.grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
			this.grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
			this.grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
			this.grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
			this.grdMain.Rows[i].Cells[HWHIDCol].Value = oTable.Rows[0]["HWhID"].ToString();
			this.grdMain.Rows[i].Cells[HWHNumberCol].Value = oTable.Rows[0]["收料仓库代码"].ToString();
			this.grdMain.Rows[i].Cells[HWHNameCol].Value = oTable.Rows[0]["收料仓库"].ToString();
			this.grdMain.Rows[i].Cells[HPriceCol].Value = ClsPub.isDoule(oTable.Rows[0]["单价"].ToString());
			this.grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule(oTable.Rows[0]["实收数量"].ToString()) - ClsPub.isDoule(oTable.Rows[0]["出库数量"].ToString());
			this.grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["实收数量"].ToString()) - ClsPub.isDoule(oTable.Rows[0]["出库数量"].ToString());
			this.grdMain.Rows[i].Cells[HRemarkCol].Value = oTable.Rows[0]["表体备注"].ToString();
			this.grdMain.Rows[i].Cells[HBatchNoCol].Value = oTable.Rows[0]["批次"].ToString();
			this.grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
			this.grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
			this.grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["HBillType"].ToString();
			this.grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
			this.Sub_RowCount(i, 21);
		}

		/// <summary>
		/// Same mapping as Sub_WriteInForm for return notice lines, except that contact, phone and
		/// the header sales order number text are not copied. Sales order IDs and number are still
		/// written to the row.
		/// </summary>
		private void Sub_WriteInFormBack(DataTable oTable, int i)
		{
			this.txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
			this.txtHDeptID.Text = oTable.Rows[0]["部门"].ToString();
			this.txtHSupID.Text = oTable.Rows[0]["客户"].ToString();
			this.txtHSupID.Tag = oTable.Rows[0]["HCusID"].ToString();
			this.txtHEmpID.Text = oTable.Rows[0]["业务员"].ToString();
			this.txtHEmpID.Tag = oTable.Rows[0]["HEmpID"].ToString();
			this.txtHManagerID.Text = oTable.Rows[0]["主管"].ToString();
			this.txtHManagerID.Tag = oTable.Rows[0]["HManagerID"].ToString();
			this.txtHRemark.Text = oTable.Rows[0]["表头备注"].ToString();
			this.grdMain.Rows[i].Cells[HTagCol].Value = "*";
			this.grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["hmaterid"].ToString();
			this.grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
			this.grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
			this.grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
			this.grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
			this.grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
			this.grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
			this.grdMain.Rows[i].Cells[HWHIDCol].Value = oTable.Rows[0]["HWhID"].ToString();
			this.grdMain.Rows[i].Cells[HWHNumberCol].Value = oTable.Rows[0]["仓库代码"].ToString();
			this.grdMain.Rows[i].Cells[HWHNameCol].Value = oTable.Rows[0]["发货仓库"].ToString();
			this.grdMain.Rows[i].Cells[HRemarkCol].Value = oTable.Rows[0]["表体备注"].ToString();
			this.grdMain.Rows[i].Cells[HBatchNoCol].Value = oTable.Rows[0]["批次"].ToString();
			this.grdMain.Rows[i].Cells[HPriceCol].Value = ClsPub.isDoule(oTable.Rows[0]["单价"], 4);
			if (this.redblue.Checked)
			{
				this.grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["未关联数量"], 2);
				this.grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule(oTable.Rows[0]["未关联数量"], 2);
			}
			else
			{
				this.grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["未关联数量"], 2);
				this.grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule(oTable.Rows[0]["未关联数量"], 2);
			}
			this.grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
			this.grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
			this.grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["HBillType"].ToString();
			this.grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
			this.grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value = oTable.Rows[0]["销售订单主内码"].ToString();
			this.grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value = oTable.Rows[0]["销售订单子内码"].ToString();
			this.grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value = oTable.Rows[0]["销售订单号"].ToString();
			this.Sub_RowCount(i, 21);
		}
	}
}
