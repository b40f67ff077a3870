/*
 * Shows a profit-and-loss grid of account balances for a date range, grouped by account kind, with
 * a sum in each group footer. OnShowForm builds the report and a search panel, loads an initial
 * one-year range, and reloads the grid each time the search fires. LoadData fetches the balances,
 * adds a derived balance column and a sort index, and binds them to the grid. PrintPreview reuses
 * the caption and start date that LoadData stored, so LoadData must run before printing.
 */
namespace rental.Report.Account
{
	using System;
	using System.Data;
	using System.Windows.Forms;
	using Message = IxraFen.General.Message;
	using DevExpress.Data;
using DevExpress.Export;
using DevExpress.Spreadsheet;
	using DevExpress.Utils;
	using DevExpress.XtraGrid.Views.Grid;
using rental;

	public class ProfitLossReport : GridReport
	{
		private DateTime _StartDate = DateTime.Now.Date;
		private DateTime _EndDate = DateTime.Now.Date;

		private System.ComponentModel.IContainer components = null;

		public ProfitLossReport()
		{
			InitializeComponent();
			InitGrid();
		}

		public void InitGrid()
		{
			GridView pView = GetGridView();

			Common.AddNewColumn(pView, "編號", "coa_code", 120, FormatType.None, "", HorzAlignment.Near);
			Common.AddNewColumn(pView, "名稱", "coa_name", 250, FormatType.None, "", HorzAlignment.Near);
			Common.AddNewColumn(pView, "其他名稱", "coa_othername", 250, FormatType.None, "", HorzAlignment.Near);
			Common.AddNewColumn(pView, "類別名稱", "kindname", 100, FormatType.None, "", HorzAlignment.Near);
			Common.AddNewColumn(pView, "金額", "balance", 150, FormatType.Numeric, "n2", HorzAlignment.Far);

			// Groups are ordered by the hidden "index" field rather than by the kind name's text,
			// so Income comes before Expense.
			pView.Columns["kindname"].FieldNameSortGroup = "index";
			pView.Columns["kindname"].Group();

			pView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
			// Each group footer sums balance: for example, income rows of 100 and 50 show 150.00.
			pView.GroupSummary.Add(SummaryItemType.Sum, "balance", pView.Columns["balance"], "{0:n2}");
		}

		public void LoadData(string pCaption, DateTime pStartDate, DateTime pEndDate, long pOwnerAutoID, long pFlatAutoID, int pEventType)
		{
			_StartDate = pStartDate;
			_EndDate = pEndDate;

			// Line breaks already in the caption become spaces, then "{r}" markers become real
			// breaks, and the date range goes on its own last line. PrintPreview later splits the
			// caption on these breaks.
			GridViewCaption = string.Format("{0}\r\n{1} - {2}", pCaption.Replace("\r\n", " ").Replace("{r}", "\r\n"),
				pStartDate.ToString("yyyy/MM/dd"), pEndDate.ToString("yyyy/MM/dd"));

			// Limits the balance query to accounts whose coa_kind is 4 or 5.
			string pFilter = string.Format(" where coa_kind = {0} or coa_kind = {1} ", 
										4, 5);
			
			DataTable pDataTable = COA.LoadCOABalance(pStartDate, pEndDate, false, pFilter, pOwnerAutoID, pFlatAutoID, pEventType);
			pDataTable.Columns.Add("balance", typeof(decimal));
			// This is a computed column of credits minus debits: a row with cr 300 and dr 120
			// shows 180.
			pDataTable.Columns["balance"].Expression = "cr - dr";

			pDataTable.Columns.Add("index", typeof(int));
			foreach(DataRow pRow in pDataTable.Rows)
			{
				int kind = Convert.ToInt32(pRow["coa_kind"]);
				ChartOfAccountKind coa_kind = (ChartOfAccountKind)kind;
				// Income rows get 0 and Expense rows get 1. Any other kind gets 99, so it sorts
				// and groups last.
				if (coa_kind == ChartOfAccountKind.Income) pRow["index"] = 0;
				else if (coa_kind == ChartOfAccountKind.Expense) pRow["index"] = 1;
				else pRow["index"] = 99;
			}

			MainDataView = new DataView(pDataTable);
			MainDataView.Sort = "index, coa_code";
			GetGrid().DataSource = MainDataView;
			GetGridView().ExpandAllGroups();
		}

		public static void OnShowForm(string pCaption)
		{
			var pGrid = new ProfitLossReport();

			var pSearch = new Account.TrialBalanceReportSearch();
			DateTime pSystemStartDate = Common.GetSystemStartDate().Date;
			// The initial end date is one year after the system start date, less one day.
			pSearch.Date = pSystemStartDate.AddYears(1).AddDays(-1);
			DateTime pSystemEndDate = pSearch.Date;
			pGrid.LoadData(pCaption + pSearch.GetFilterTitle("{r}"), pSystemStartDate, pSystemEndDate,
							pSearch.GetOwnerAutoID(), pSearch.GetFlatAutoID(),
							(int) pSearch.GetEventType());
			pSearch.OnSearch += (sender, e) =>
			{
				// A search keeps the system start date and only moves the end date to the one
				// chosen in the panel.
				pGrid.LoadData(pCaption + pSearch.GetFilterTitle("{r}"), pSystemStartDate, pSearch.Date,
							  pSearch.GetOwnerAutoID(), pSearch.GetFlatAutoID(),
							  (int)pSearch.GetEventType());
				pGrid.FocusGrid();
			};

			GridReport.OnShowForm(pCaption, pGrid, pSearch, false, true, false);
		}

		public override void PrintPreview(bool pPreview)
		{
			string pDate;
			// The printed report gets only the year of the start date.
			pDate = _StartDate.ToString("yyyy");
			// Empty pieces are dropped. With three or more pieces, the first is the title and the
			// next two are joined into the subtitle; any further pieces are not printed.
			string[] pCaptions = GridViewCaption.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);			
			
			if (pCaptions.Length >= 3)
			{
				PLReport.PrintReport(pCaptions[0], pCaptions[1] + "\r\n" + pCaptions[2], pDate, MainDataView, pPreview);
			}
			else if (pCaptions.Length >= 2)
			{
				PLReport.PrintReport(pCaptions[0], pCaptions[1], pDate, MainDataView, pPreview);
			}
			else
			{
				PLReport.PrintReport(GridViewCaption, "", pDate, MainDataView, pPreview);
			}
		}

		public override void ExportExcel(string pSheetName = "", ExportType pType = ExportType.Default)
		{
			// Confirming exports plain data with ExportType.Default. Declining exports with
			// DataAware.
			if (Common.ShowMessage("是否只匯出資料？", Message.MessageType.Confirm) == DialogResult.OK)
				base.ExportExcel(pSheetName, ExportType.Default);
			else 
				base.ExportExcel(pSheetName, ExportType.DataAware);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			//
			// ProfitLossReport
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}

		#endregion
	}
}
