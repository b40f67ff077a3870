/*
 * Shows the configured connection and, after confirmation, copies the single-file database into
 * it. StartConvert wires a Converter's events to the status label and the log, then runs the
 * import on the UI thread.
 */
using rental.Master.DB;
using IxraFen.Database;
using IxraFen.General.Message;
using System;
using System.Windows.Forms;

namespace rental.Master.DB
{
    public partial class ConverterForm : Form
    {
        public ConverterForm()
        {
            InitializeComponent();
            LoadInfo();
        }

        public void LoadInfo()
        {
            DatabaseInfo _DBInfo = Common.GetDatabaseInfo();

            // Compares the main connection's type name case-sensitively with SingleStore. This
            // uses the main connection info, not the single-file info that Converter opens.
            aStart.Enabled = string.Compare(_DBInfo.Type, DatabaseType.SingleStore.ToString(), StringComparison.CurrentCulture) == 0;

            aMessage.Text = $"Server: {_DBInfo.Server}\r\nDatabase: {_DBInfo.Database}\r\nType: {_DBInfo.Type}";
        }

        private void aStart_Click(object sender, EventArgs e)
        {
            if (Common.ShowMessage("All data in MSSQL will be removed. Are you sure to import data from single database to MSSQL?", MessageType.Confirm) == System.Windows.Forms.DialogResult.OK)
            {
                StartConvert();
            }
        }

        public void StartConvert()
        {
            Converter _Converter = new Converter();
            AddLog("Started");

            // The import blocks the message loop, so Refresh repaints the label for each row
            // instead of only after the import returns.
            _Converter.TableUpdate += (object sender, Converter.TableUpdateArgs e) => {
                aMessage.Text = $"Converting...{e.TableName} ({e.CurrentIndex}/{e.TotalCount})";
                aMessage.Refresh();
            };

            _Converter.TableFinished += (object sender, Converter.TableUpdateArgs e) => { AddLog($"Finished - {e.TableName} ({e.TotalCount})"); };
            _Converter.UpdateFinished += (object sender, EventArgs e) =>  { AddLog($"Finished"); };
            _Converter.UpdateError += (object sender, Converter.ErrorArgs e) => { AddLog($"Error - {e.TableName} ({e.CurrentIndex}) - {e.ErrorMessage}"); };

            _Converter.ImportDataTable();
        }

        private void aClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        public void AddLog(string pMessage)
        {
            // Each entry is prefixed with the local time in 24-hour HH:mm:ss form.
            aLog.AppendText($"[{DateTime.Now.ToString("HH:mm:ss")}] - {pMessage + "\r\n"}");
            aLog.Refresh();
        }
    }
}
