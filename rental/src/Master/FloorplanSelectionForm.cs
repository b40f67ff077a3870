/*
 * Lets the user tick sections of one floor plan in a checked list and hands their ids to a QR-code
 * report. LoadTableList has to run first: it stores the floor plan id, sets the caption and fills
 * the list with KeyPair items read from FloorPlanSection. The two bulk buttons check or uncheck
 * every row, and the print button confirms the count, collects the checked keys and passes them,
 * with the floor plan id and the hide-column flag, to one of two report classes chosen by the
 * label checkbox.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace rental.Master
{
    public partial class FloorplanSelectionForm : Form
    {
        #region UI Elements

        Label aCaption;
        CheckedListBox aTableList;
        Button aOk;
        Button aCancel;
        Button aSelectAll;
        Button aUnselectAll;
        CheckBox aHideColumn;
        CheckBox aPrintLabel;

        #endregion

        #region Properties

        /// <summary>
        /// Holds -1 until LoadTableList stores the floor plan id; aOk_Click passes this field to
        /// the report.
        /// </summary>
        public long FloorPlanAutoID = -1;

        #endregion

        #region Form Constructors

        public FloorplanSelectionForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        public void LoadTableList(string pCaption, long pFloorPlanAutoID)
        {
            FloorPlanAutoID = pFloorPlanAutoID;
            aCaption.Text = pCaption;

            // Rows with an empty fls_key are skipped, and rows are sorted by fls_key, so the list
            // shows them in key order.
            var aDataTable = Common.DBController.Fill(string.Format("select * from FloorPlanSection where fls_key <> '' and fls_flr_auto_id={0} order by fls_key", pFloorPlanAutoID));
            // Clearing first lets a second call replace the rows instead of appending to them; any
            // earlier checks are dropped.
            aTableList.Items.Clear();
            foreach (DataRow aRow in aDataTable.Rows)
            {
                var aItem = new KeyPair()
                {
                    Key = Convert.ToInt64(aRow["_auto_id"]),
                    Value = aRow["fls_caption"].ToString()

                };
                aTableList.Items.Add(aItem);
            }
        }

        private void aSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < aTableList.Items.Count; i++)
            {
                aTableList.SetItemChecked(i, true);
            }
        }

        private void aUnselectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < aTableList.Items.Count; i++)
            {
                aTableList.SetItemChecked(i, false);
            }
        }

        public List<KeyPair> GetSelectedItems()
        {
            // Copies the checked items, in list order, into a new list, so callers can change it
            // without touching the control.
            List<KeyPair> aCheckedItems = new List<KeyPair>(aTableList.CheckedItems.Cast<KeyPair>());
            return aCheckedItems;
        }

        private void aOk_Click(object sender, EventArgs e)
        {
            List<KeyPair> aCheckedItems = GetSelectedItems();
            if (aCheckedItems.Count > 0)
            {
                // Printing goes ahead only when ShowMessage returns OK; any other answer leaves
                // the form open with its checks kept.
                if (Common.ShowMessage(string.Format("是否確定列印 {0} 個枱號？", aCheckedItems.Count), IxraFen.General.Message.MessageType.YesNo) == DialogResult.OK)
                {
                    List<long> aList = new List<long>();
                    foreach (var aItem in aCheckedItems)
                    {
                        aList.Add(aItem.Key);
                    }
                    if (aPrintLabel.Checked)
                        Report.PlayReceiptQRCodeLabel.ShowTableQRCode(FloorPlanAutoID, aList, aHideColumn.Checked);
                    else
                        Report.PlayReceiptQRCode.ShowTableQRCode(FloorPlanAutoID, aList, aHideColumn.Checked);
                    
                    // Setting DialogResult closes the modal form once the report call returns.
                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                // With nothing checked the form stays open after the alert.
                Common.ShowMessage("請選擇枱號！", IxraFen.General.Message.MessageType.Alert);
            }
        }

        private void aTableList_MouseClick(object sender, MouseEventArgs e)
        {

        }

        #endregion
    }
}
