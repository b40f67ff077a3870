namespace IxraFen.Database
{
    using System.Data;
    using System;

    /// <summary>
    /// 用於在搭配 using 時，在 Dispose 時關閉已開啟或自行開啟的資料庫連線
    /// </summary>
    public class ConnectionOpen : IDisposable
    {
        private IDbConnection _Connection = null;
        private bool _ShouldClose = false;

        /// <summary>
        /// 開啟資料庫連線
        /// </summary>
        /// <param name="pConnection">已建立的 IDbConnection 連線物件</param>
        public ConnectionOpen(IDbConnection pConnection)
        {
            _Connection = pConnection;
            // Only a connection that was closed on entry is closed again on Dispose. A connection
            // the caller had already opened stays open.
            if (pConnection.State == ConnectionState.Closed)
            {
                _ShouldClose = true;
                pConnection.Open();
            }
        }

        /// <summary>
        /// 關閉資料庫連線，搭配 using 使用
        /// </summary>
        public void Dispose()
        {
            if (_ShouldClose == true && _Connection != null) _Connection.Close();
        }
    }
}
