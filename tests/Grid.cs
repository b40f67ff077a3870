using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using memdb.controls;
using rental;
using rental.General;
using rental.Master;
using rental.Report;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The grid as the program's lists, reports and journal editor use it.
    /// </summary>
    public class Grid
    {
        [Fact]
        public void CustomerListShowsTheAvailableCustomersAndReturnsTheFocusedOne()
        {
            App.StartAsAdmin();
            DateTime lToday = Common.DBController.GetSystemDateTime().Date;
            long lPlaying = App.Insert("insert into Customer (cus_name, cus_code, cus_gender) values (@1, @2, @3)", "張三", "C03", 0);
            long lClosed = App.Insert("insert into Customer (cus_name, cus_code, cus_gender) values (@1, @2, @3)", "王五", "D04", 1);
            App.Insert("insert into Customer (cus_name, cus_code, cus_gender) values (@1, @2, @3)", "李四", "B02", 1);
            App.Insert("insert into Customer (cus_name, cus_code, cus_gender) values (@1, @2, @3)", "陳一", "A01", 0);
            // 張三 has a session still open, so the list leaves him out; 王五's session is closed, so
            // he stays.
            App.Insert("insert into PlayLog (plog_cus_auto_id, plog_date, plog_flr_auto_id, plog_closed) values (@1, @2, @3, @4)", lPlaying, lToday, 1L, 0);
            App.Insert("insert into PlayLog (plog_cus_auto_id, plog_date, plog_flr_auto_id, plog_closed) values (@1, @2, @3, @4)", lClosed, lToday, 1L, 1);

            DataRow lChosen = null;
            App.Answer<GridListForm>(() => lChosen = rental.FloorPlan.FlatCanvas.ShowSelectCustomerList(null, 1, lToday, true), _Form =>
            {
                GridView lView = _Form.GetGridView();
                DataGridView lGrid = _Form.GetGridControl().Controls.OfType<DataGridView>().Single();
                // One line per customer not playing now, in code order, with the columns' captions.
                Assert.Equal(3, lView.RowCount);
                Assert.Equal(new[] { "名稱", "別名", "性別", "類別", "備註" }, lGrid.Columns.Cast<DataGridViewColumn>().Select(_C => _C.HeaderText));
                // The rows come in code order, not insert order, and gender 0 shows as 男, 1 as 女.
                Assert.Equal(new[] { "陳一 A01 男", "李四 B02 女", "王五 D04 女" }, lGrid.Rows.Cast<DataGridViewRow>()
                    .Select(_Row => string.Join(" ", _Row.Cells.Cast<DataGridViewCell>().Take(3).Select(_Cell => _Cell.FormattedValue))));
                Assert.Equal(0, lView.FocusedRowHandle);

                // Two moves down take the focus from row 0 to row 2, so OK returns 王五.
                App.Call(_Form, "aDown_Click", null, EventArgs.Empty);
                App.Call(_Form, "aDown_Click", null, EventArgs.Empty);
                Assert.Equal(2, lGrid.CurrentCell.RowIndex);
                App.Get<Button>(_Form, "aOk").PerformClick();
            });
            Assert.Equal("D04", lChosen["cus_code"]);
        }

        [Fact]
        public void DailyReportFooterSumsOnlyTheRowsItShows()
        {
            App.StartAsAdmin();
            DateTime lToday = Common.DBController.GetSystemDateTime().Date;
            long lCustomer = App.Insert("insert into Customer (cus_name, cus_code, cus_gender) values (@1, @2, @3)", "陳一", "A01", 0);
            // Items (-1), car fees (-2) and adjustments (-3) of three closed sessions; the second nets to 0.
            foreach (decimal[] lSession in new[] { new[] { 100m, 0m, 0m }, new[] { 50m, 0m, -50m }, new[] { 50m, 30m, 0m } })
            {
                long lLog = App.Insert("insert into PlayLog (plog_cus_auto_id, plog_date, plog_flr_auto_id, plog_closed) values (@1, @2, @3, @4)", lCustomer, lToday, 1L, 1);
                for (int i = 0; i < 3; i++)
                    if (lSession[i] != 0)
                        App.Insert("insert into PlayLogTran (ptran_plog_auto_id, ptran_prod_auto_id, ptran_price, ptran_qty) values (@1, @2, @3, @4)", lLog, (long)(-1 - i), lSession[i] / 2, 2m);
            }

            using (FloorPlanDailyReport lReport = new FloorPlanDailyReport())
            {
                GridView lView = lReport.GetGridView();
                // 隱藏零數 hides the session that nets to 0; the footer sums what is left.
                lReport.LoadData("每日報表", lToday, lToday, 0, true);
                // Only sessions one and three are shown: items 100 + 50 = 150, totals 100 + (50 +
                // 30) = 180.
                Assert.Equal(2, lView.RowCount);
                Assert.Equal(150m, Convert.ToDecimal(lView.Columns["amount_item"].SummaryItem.SummaryValue));
                Assert.Equal(180m, Convert.ToDecimal(lView.Columns["total_amount"].SummaryItem.SummaryValue));

                // The footer row GridReport writes under the rows, as values.
                lReport.UseSpreadSheet();
                lReport.AddMainGrid(0);
                // After AddMainGrid the current row index is two past the footer row.
                int lFooter = lReport.GetCurrentRowIndex() - 2;
                int lItem = lView.Columns["amount_item"].AbsoluteIndex;
                // Row 1 holds the column captions.
                Assert.Equal("消費額", lReport.GetCells(1, lItem).Value.ToString());
                // The spreadsheet holds numbers as doubles, not decimals.
                Assert.Equal(150d, Convert.ToDouble(lReport.GetCells(lFooter, lItem).Value));
                Assert.Equal(180d, Convert.ToDouble(lReport.GetCells(lFooter, lView.Columns["total_amount"].AbsoluteIndex).Value));

                lReport.LoadData("每日報表", lToday, lToday, 0, false);
                // With zeros shown, the netted session counts again: items 100 + 50 + 50 = 200.
                Assert.Equal(3, lView.RowCount);
                Assert.Equal(200m, Convert.ToDecimal(lView.Columns["amount_item"].SummaryItem.SummaryValue));
            }
        }

        [Fact]
        public void JournalLinesTypedIntoTheGridAreSavedOnceTheyBalance()
        {
            App.StartAsAdmin();
            long lCash = App.Insert("insert into ChartOfAccount (coa_code, coa_name, coa_othername, coa_kind, coa_enabled) values (@1, @2, @3, @4, @5)", "1001", "現金", "Cash", 1, 1);
            long lRent = App.Insert("insert into ChartOfAccount (coa_code, coa_name, coa_othername, coa_kind, coa_enabled) values (@1, @2, @3, @4, @5)", "4001", "租金收入", "Rent", 4, 1);

            App.Answer<editform>(() => Assert.True(GLEdit.ShowEditForm(null)), _Form =>
            {
                // The editor is the first control placed in the form's panel.
                GLEdit lEdit = (GLEdit)App.Get<Panel>(_Form, "aControlPanel").Controls[0];
                GridView lView = App.Get<GridView>(lEdit, "aMainGridView");
                DataGridView lGrid = App.Get<Control>(lEdit, "aMainGrid").Controls.OfType<DataGridView>().Single();
                Button lSave = _Form.GetButtonList().Single(_Button => _Button.Caption == "儲存");
                App.Get<TextBox>(lEdit, "aRemark").Text = "三月租金";

                // The account is typed into the new-item line at the bottom, then its amount.
                Type(lGrid, lView, lGrid.Rows.Count - 1, App.Get<GridColumn>(lEdit, "acolCOA"), "1001");
                Assert.Equal(1, lView.RowCount);
                Assert.Equal("現金", lView.GetDataRow(0)["coa_name"]);
                // The second cell shows the account's other name.
                Assert.Equal("Cash", lGrid.Rows[0].Cells[1].FormattedValue);
                Type(lGrid, lView, 0, App.Get<GridColumn>(lEdit, "acolDR"), "500");

                // One side alone does not balance: the message, and the form stays.
                App.Answer<OkCancalForm>(() => lSave.PerformClick(), _Message =>
                {
                    Assert.Equal("借項及貸項金額必須相同！", App.Get<Control>(_Message, "aMessage").Text);
                    App.Get<Button>(_Message, "aOk").PerformClick();
                });
                // A rejected save writes no journal header.
                Assert.Equal(0, Common.DBController.ExecuteScalar<int>("select count(*) from GLMaster"));

                Type(lGrid, lView, lGrid.Rows.Count - 1, App.Get<GridColumn>(lEdit, "acolCOA"), "4001");
                // The second account becomes row 1, just under the first.
                Type(lGrid, lView, 1, App.Get<GridColumn>(lEdit, "acolCR"), "500");
                Assert.Equal(500m, Convert.ToDecimal(App.Get<GridColumn>(lEdit, "acolCR").SummaryItem.SummaryValue));
                lSave.PerformClick();
            });

            DataTable lMaster = Common.DBController.Fill("select * from GLMaster");
            Assert.Equal("三月租金", lMaster.Rows.Cast<DataRow>().Single()["gl_remark"]);
            DataTable lLines = Common.DBController.Fill("select gd_index, gd_coa_auto_id, gd_dr, gd_cr from GLDetails order by gd_index");
            // Lines are numbered from 1 in entry order, and the "0" format shows 500.00 as 500.
            Assert.Equal(new[] { "1 " + lCash + " 500 0", "2 " + lRent + " 0 500" },
                lLines.Rows.Cast<DataRow>().Select(_Row => string.Join(" ", _Row.ItemArray.Select(_V => Convert.ToDecimal(_V).ToString("0")))));
        }

        /// <summary>Types pText into a cell of the grid and commits it with CloseEditor, as the
        /// program does before it reads the rows.</summary>
        private static void Type(DataGridView pGrid, GridView pView, int pRow, GridColumn pColumn, string pText)
        {
            // Each DataGridView column carries its GridColumn in Tag, compared by reference, so
            // only a column of this view matches.
            int lColumn = pGrid.Columns.Cast<DataGridViewColumn>().Single(_C => _C.Tag == pColumn).Index;
            pGrid.CurrentCell = pGrid[lColumn, pRow];
            // BeginEdit returns false for a column that takes no input, and the message then names
            // its field.
            Assert.True(pGrid.BeginEdit(true), pColumn.FieldName + " takes no input");
            pGrid.EditingControl.Text = pText;
            // Without CloseEditor the typed text stays in the editor and never reaches the data
            // row the save reads.
            pView.CloseEditor();
        }
    }
}
