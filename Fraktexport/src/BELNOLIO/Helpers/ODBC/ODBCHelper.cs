namespace BELNOLIO.Helpers.ODBC
{
    using System;
    using System.Data;
    using System.Data.OleDb;

    /// <summary>
    /// One connection to a company's SQL database; Dispose closes it.
    /// </summary>
    public class ODBCHelper : IDisposable
    {
        public ODBCHelper(string connectionString)
        {
            Connection = new OleDbConnection(connectionString);
        }

        public OleDbConnection Connection { get; private set; }

        public void Open()
        {
            if (Connection.State != ConnectionState.Open)
                Connection.Open();
        }

        /// <summary>
        /// Runs the query and returns its result.
        /// </summary>
        public DataTable GetAsTable(string sql)
        {
            Open();
            var table = new DataTable();
            using (var command = new OleDbCommand(sql, Connection))
            using (var adapter = new OleDbDataAdapter(command))
            {
                adapter.Fill(table);
            }
            return table;
        }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }
}
