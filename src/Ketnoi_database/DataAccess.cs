using System;
using System.Data;
using System.Data.OleDb;


namespace Ketnoi_database
{
    /// <summary>
    /// All calls share one static connection, so simultaneous use from several threads would
    /// contend for it.
    /// </summary>
    public class DataAccess
    {
        /// <summary>
        /// Data Source is a relative path, so the file is looked up relative to the process's
        /// current directory.
        /// </summary>
        protected static string _connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;"
            + "User Id=;Password=;Jet OLEDB:Database Password=;Data Source=QLTS.mdb";

        private static OleDbConnection connection;

        /// <summary>
        /// Open data base
        /// </summary>
        public static void Openconnection()
        {
            try
            {
                // The connection object is created once and reused; later calls only reopen it.
                if (connection == null)
                    connection = new OleDbConnection(_connectionString);
                // Open throws if the connection is already open, for example when a manual-connect
                // caller left it open.
                connection.Open();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Close database
        /// </summary>
        public static void Closeconnection()
        {
            if (connection != null)
                connection.Close();
        }

        /// <summary>
        /// Tao tham so cho cau lenh truy van
        /// </summary>
        /// <param name="value">gia tri tham so</param>
        /// <returns>tham so</returns>
        public static OleDbParameter CreateParameter(object value)
        {
            // A null value is sent as an empty string, so a null field is stored as "" instead of
            // NULL.
            return new OleDbParameter("?", value ?? "");
        }

        /// <summary>
        /// Thuc thi cau lenh truy van
        /// </summary>
        /// <param name="sql">cau lenh truy van </param>
        /// <returns>bang chua ket qua </returns>
        public static DataTable ExecQuery(string sql)
        {
            // Open and Close wrap each call; the connection is closed even when the query throws.
            Openconnection();
            try
            {
                DataTable dt = new DataTable();

                OleDbCommand cmd = connection.CreateCommand();
                cmd.CommandText = sql;

                OleDbDataAdapter adt = new OleDbDataAdapter();
                adt.SelectCommand = cmd;

                // Fill runs the query and loads every row into a new, detached table.
                adt.Fill(dt);

                return dt;
            }
            finally
            {
                Closeconnection();
            }
        }

        /// <summary>
        /// Thuc thi cau lenh truy van co tham so
        /// </summary>
        /// <param name="sql">cau lenh truy van </param>
        /// <param name="parameters">cac tham so </param>
        /// <returns>bang chua ket qua </returns>
        public static DataTable ExecQuery(string sql, params OleDbParameter[] parameters)
        {
            Openconnection();
            try
            {
                DataTable dt = new DataTable();

                OleDbCommand cmd = connection.CreateCommand();
                cmd.CommandText = sql;
                // Parameters are bound in array order to the "?" markers in the text.
                cmd.Parameters.AddRange(parameters);

                OleDbDataAdapter adt = new OleDbDataAdapter();
                adt.SelectCommand = cmd;

                adt.Fill(dt);

                return dt;
            }
            finally
            {
                Closeconnection();
            }
        }

        /// <summary>
        ///  Excute not query
        /// </summary>
        /// <param name="sql">cau lenh truy van </param>
        public static int ExecNonQuery(string sql)
        {
            Openconnection();
            try
            {
                OleDbCommand cmd = connection.CreateCommand();
                cmd.CommandText = sql;

                return cmd.ExecuteNonQuery();
            }
            finally
            {
                Closeconnection();
            }
        }

        /// <summary>
        ///  Excute not query co tham so
        /// </summary>
        /// <param name="sql">cau lenh truy van </param>
        /// <param name="parameters">cac tham so </param>
        public static int ExecNonQuery(string sql, params OleDbParameter[] parameters)
        {
            Openconnection();
            try
            {
                OleDbCommand cmd = connection.CreateCommand();
                cmd.CommandText = sql;
                cmd.Parameters.AddRange(parameters);

                // Returns the number of affected rows, which callers compare with zero.
                return cmd.ExecuteNonQuery();
            }
            finally
            {
                Closeconnection();
            }
        }

        /// <summary>
        /// Thuc thi query ma khong can mo ket noi database
        /// </summary>
        /// <param name="sql">cau lenh truy van </param>
        public static DataTable ExecQueryManualConnect(string sql)
        {
            // Needs the connection already created by an earlier Openconnection; this method
            // neither opens nor closes it.
            DataTable dt = new DataTable();

            OleDbCommand cmd = connection.CreateCommand();
            cmd.CommandText = sql;

            OleDbDataAdapter adt = new OleDbDataAdapter();
            adt.SelectCommand = cmd;

            // Fill opens a closed connection for the call and closes it again, but leaves an
            // already open one open.
            adt.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Thuc thi query ma khong can mo ket noi database
        /// </summary>
        /// <param name="sql">cau lenh truy van</param>
        public static int ExecNonQueryManualConnect(string sql)
        {
            // ExecuteNonQuery needs the connection already open; the caller must open and close
            // it.
            OleDbCommand cmd = connection.CreateCommand();
            cmd.CommandText = sql;

            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Writes the table's added, modified and deleted rows back through commands derived from
        /// the SELECT; returns the number of rows changed.
        /// </summary>
        public static int ExecUpdate(string sql, DataTable dt)
        {
            Openconnection();
            try
            {
                OleDbDataAdapter adap = new OleDbDataAdapter(sql, connection);
                // The builder needs the SELECT to cover a primary key, or it cannot make update and
                // delete commands.
                OleDbCommandBuilder builder = new OleDbCommandBuilder(adap);
                return adap.Update(dt);
            }
            finally
            {
                Closeconnection();
            }
        }
    }
}
