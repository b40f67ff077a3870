/*
 * Caches the Event rows of one eve_type_auto_id in static state and answers date lookups from that
 * cache. InitDataTable must run first; GetEventDate then filters the cached view by remark text
 * and optional dates and returns the earliest or latest matching start date.
 */
using System;
using System.Linq;
using System.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Repository;

namespace rental
{
    public static class Event
    {
        /// <summary>
        /// Shared by all callers; it holds one type id's events until InitDataTable replaces them.
        /// </summary>
        private static DataTable _EventDataTable;
        private static DataView _EventDataView;

        public static void InitDataTable(long pFlatAutoID)
        {
            string _SQL = string.Format(@"select * from Event 
                                        where eve_type_auto_id = {0} 
                                        order by eve_startdate
                                        ", Common.ReplaceSqlQuote(pFlatAutoID));
            _EventDataTable = Common.DBController.Fill(_SQL);
            _EventDataView = new DataView(_EventDataTable);
            _EventDataView.Sort = "eve_startdate";
        }

        /// <summary>
        /// Returns null when nothing matches or the chosen row has no start date. The view is
        /// sorted ascending by eve_startdate, so index 0 is the earliest match and pUseLastDate
        /// takes the latest.
        /// </summary>
        public static DateTime? GetEventDate(DateTime? pStartDate, DateTime? pEndDate, string pEventName, bool pUseLastDate)
        {
            DateTime? result;
            result = null;

            string _Where = string.Format("eve_remark like '%{0}%'", Common.ReplaceSqlQuote(pEventName));
            if (pStartDate != null)
            {
                _Where += string.Format(@" and eve_startdate >= '{0}' ", pStartDate.Value.ToString("yyyy/MM/dd"));
            }

            if (pEndDate != null)
            {
                // One day is added and compared with <, so events on the end day are included.
                _Where += string.Format(@" and eve_startdate < '{0}' ", pEndDate.Value.AddDays(1).ToString("yyyy/MM/dd"));
            }

            // This filter replaces any earlier one and stays on the view after the call.
            _EventDataView.RowFilter = _Where;
            if (_EventDataView.Count > 0)
            {
                if (pUseLastDate)
                {
                    if (!_EventDataView[_EventDataView.Count - 1].Row.IsNull("eve_startdate"))
                    {
                        result = Convert.ToDateTime(_EventDataView[_EventDataView.Count - 1]["eve_startdate"]);
                    }
                }
                else
                {
                    if (!_EventDataView[0].Row.IsNull("eve_startdate"))
                    {
                        result = Convert.ToDateTime(_EventDataView[0]["eve_startdate"]);
                    }
                }
            }

            return result;
        }
    }

    public class KeyPair
    {
        /// <summary>
        /// Text conversions of a KeyPair yield Value rather than the type name.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }

        public long Key = -1;
        public string Value = "";
    }
}
