/*
 * Checks base-data view classes and bill pickers against rows seeded by raw SQL, with Ui.Pick
 * standing in for the user's choice in the selection list. A pick callback receives the offered
 * table, sets the 选择 column on the rows to take, and returns true to confirm or false to cancel.
 * Tick wraps this and records every offered row, so a test can count what was listed. Each test
 * begins with Ui.Start().
 */
using System;
using System.Collections.Generic;
using System.Data;
using DAL;
using SQLHelper;
using Xunit;

namespace WarM.Tests
{
    /// <summary>
    /// 基础资料视图类（Cls*_View）与选单类（Cls_S_*）：选择列表由 Ui.Pick 代替用户勾选
    /// </summary>
    public class DALBaseTests
    {
        static void Sql(string sSQL)
        {
            string sReturnInfo = "";
            Assert.True(new ClsCN().RunProc(sSQL, ref sReturnInfo), sReturnInfo);
        }

        //在列表中勾选满足条件的行并确定，记下列出的行
        static List<DataRow> Tick(Func<DataRow, bool> fTick)
        {
            // The list is filled later, when the class under test opens the picker, so callers
            // clear it between refreshes.
            List<DataRow> oOffered = new List<DataRow>();
            Ui.Pick(oTable =>
            {
                foreach (DataRow oRow in oTable.Rows)
                {
                    oOffered.Add(oRow);
                    // Ticking writes a bool into 选择, and every row is recorded whether it is
                    // ticked or not.
                    oRow["选择"] = fTick(oRow);
                }
                return true;
            });
            return oOffered;
        }

        static void InsertPOLine(int hmainid, int hsubid, double 关联数量, double 未关联数量)
        {
            // Each line is numbered PO plus hmainid for material 7 (M01). 未关联数量 is the quantity
            // still free, which decides whether the picker offers the line.
            Sql("insert into IF_POOrderBillList (hmainid,hsubid,单据类型,单据号,HMaterID,物料代码,关联数量,未关联数量) values ("
                + hmainid + "," + hsubid + ",'采购订单','PO" + hmainid + "',7,'M01'," + 关联数量 + "," + 未关联数量 + ")");
        }

        [Fact]
        public void GetInfoByIDFillsTheModelFromTheViewAndReportsAMissingID()
        {
            Ui.Start();
            Sql("insert into IF_Unit (HItemID,HNumber,HName) values (3,'PCS','个')");
            Sql("insert into IF_Material (HItemID,HNumber,HName,HModel,HUnitID,HQtyMin) values (7,'M01','螺栓','M8',3,50)");

            ClsIF_Material_View oView = new ClsIF_Material_View();
            // Material 7 refers to unit 3, so the view fills HUnitName 个 from IF_Unit as well as
            // the material's own columns. omodel and oModel are one object.
            Assert.True(oView.GetInfoByID(7L));
            Assert.Equal("M01", oView.omodel.HNumber);
            Assert.Equal("M8", oView.omodel.HModel);
            Assert.Equal("个", oView.omodel.HUnitName);
            Assert.Equal(50, oView.omodel.HQtyMin);
            Assert.Same(oView.omodel, oView.oModel);

            // An ID with no row returns false.
            Assert.False(new ClsIF_Material_View().GetInfoByID(8L));
        }

        [Fact]
        public void RefreshViewListsTheRowsMatchingWherePartAndReturnsThePickedOne()
        {
            Ui.Start();
            Sql("insert into Gy_Unit (HItemID,HNumber,HName) values (1,'PCS','个')");
            Sql("insert into Gy_Unit (HItemID,HNumber,HName) values (2,'KG','千克')");
            Sql("insert into Gy_Group (HItemID,HNumber,HName) values (5,'G1','一班')");
            // Ticking every offered row works for the group view because only one group is listed.
            List<DataRow> oOffered = Tick(oRow => true);

            ClsGy_Group_View oView = new ClsGy_Group_View();
            Assert.True(oView.RefreshView());
            Assert.Equal(5L, oView.oModel.HItemID);
            Assert.Equal("一班", oView.oModel.HName);

            oOffered.Clear();
            ClsGy_Unit_View oUnit = new ClsGy_Unit_View();
            // WherePart 千 narrows the unit list to the one matching row, 千克, which is returned
            // with code KG.
            oUnit.WherePart = "千";
            Assert.True(oUnit.RefreshView());
            Assert.Single(oOffered);
            Assert.Equal("KG", oUnit.omodel.HNumber);
        }

        [Fact]
        public void PickerReturnsTheTickedLinesAndNothingOnCancel()
        {
            Ui.Start();
            InsertPOLine(10, 1, 0, 5);
            InsertPOLine(10, 2, 0, 5);
            InsertPOLine(11, 1, 0, 5);
            // Only lines with hsubid 1 are ticked, (10,1) and (11,1), which gives two selections.
            Tick(oRow => Convert.ToInt64(oRow["hsubid"]) == 1);

            Cls_S_IF_POOrderBill oSelect = new Cls_S_IF_POOrderBill();
            Assert.True(oSelect.Refresh(""));
            Assert.Equal(2, oSelect.oBillSelectColl.Count);
            DBUtility.BillSelect oLine = oSelect.oBillSelectColl.Find(o => o.BillMainID == 11);
            Assert.Equal(1L, oLine.BillSubID);
            Assert.Equal("1102", oLine.BillType);
            Assert.Equal("PO11", oLine.BillNo);

            // The callback ticks a row but cancels. Refresh returns false, and the earlier two
            // selections are cleared.
            Ui.Pick(oTable =>
            {
                oTable.Rows[0]["选择"] = true;
                return false;
            });
            Assert.False(oSelect.Refresh(""));
            Assert.Empty(oSelect.oBillSelectColl);
        }

        [Fact]
        public void PickerDoesNotOfferALineFullyUsedByAnEarlierBill()
        {
            Ui.Start();
            // Line (10,1) has nothing left to link (5 linked, 0 free), so it is not offered; line
            // (10,2), with 3 free, is offered.
            InsertPOLine(10, 1, 5, 0);
            InsertPOLine(10, 2, 2, 3);
            List<DataRow> oOffered = Tick(oRow => true);

            Cls_S_IF_POOrderBill oSelect = new Cls_S_IF_POOrderBill();
            Assert.True(oSelect.Refresh(""));
            Assert.Single(oOffered);
            Assert.Equal(2L, oSelect.oBillSelectColl[0].BillSubID);

            //红字选已关联过的行
            oOffered.Clear();
            // Refresh2 lists both lines, including the one already fully linked.
            Assert.True(oSelect.Refresh2(""));
            Assert.Equal(2, oOffered.Count);
        }
    }
}
