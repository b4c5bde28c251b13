// Stand-in for System.Data.OleDb with the Jet 4.0 provider, which runs on Windows only.
// It has only the members that DataAccess calls, and hands their work on to System.Data.SQLite:
// the connection string's Data Source file is opened as an SQLite database.
using System.Data.Common;
using System.Data.SQLite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Ket noi toi file Data Source, mo nhu mot co so du lieu SQLite
    /// </summary>
    public class OleDbConnection
    {
        internal SQLiteConnection Inner;

        public OleDbConnection(string connectionString)
        {
            // Only Data Source is passed on; the Jet keys mean nothing to SQLite.
            DbConnectionStringBuilder chuoi = new DbConnectionStringBuilder();
            chuoi.ConnectionString = connectionString;
            Inner = new SQLiteConnection("Data Source=" + chuoi["Data Source"]);
        }

        public void Open()
        {
            Inner.Open();
        }

        public void Close()
        {
            Inner.Close();
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand(Inner.CreateCommand());
        }
    }

    /// <summary>
    /// Cau lenh SQL, tham so "?" gan theo vi tri
    /// </summary>
    public class OleDbCommand
    {
        internal SQLiteCommand Inner;

        internal OleDbCommand(SQLiteCommand inner)
        {
            Inner = inner;
            Parameters = new OleDbParameterCollection(inner.Parameters);
        }

        public string CommandText
        {
            get { return Inner.CommandText; }
            set { Inner.CommandText = value; }
        }

        public OleDbParameterCollection Parameters { get; }

        public int ExecuteNonQuery()
        {
            return Inner.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// Tham so cua cau lenh
    /// </summary>
    public class OleDbParameter
    {
        internal SQLiteParameter Inner = new SQLiteParameter();

        public OleDbParameter(string name, object value)
        {
            // The name stays off the SQLite parameter: SQLite binds "?" by position only to
            // unnamed parameters.
            Inner.Value = value;
        }
    }

    /// <summary>
    /// Danh sach tham so cua cau lenh
    /// </summary>
    public class OleDbParameterCollection
    {
        private SQLiteParameterCollection inner;

        internal OleDbParameterCollection(SQLiteParameterCollection inner)
        {
            this.inner = inner;
        }

        public void AddRange(OleDbParameter[] values)
        {
            foreach (OleDbParameter p in values)
                inner.Add(p.Inner);
        }
    }

    /// <summary>
    /// Doc bang va ghi lai cac thay doi cua bang
    /// </summary>
    public class OleDbDataAdapter
    {
        internal SQLiteDataAdapter Inner;

        public OleDbDataAdapter()
        {
            Inner = new SQLiteDataAdapter();
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection connection)
        {
            Inner = new SQLiteDataAdapter(selectCommandText, connection.Inner);
        }

        public OleDbCommand SelectCommand
        {
            set { Inner.SelectCommand = value.Inner; }
        }

        public int Fill(DataTable dataTable)
        {
            return Inner.Fill(dataTable);
        }

        public int Update(DataTable dataTable)
        {
            return Inner.Update(dataTable);
        }
    }

    /// <summary>
    /// Tao cac lenh INSERT, UPDATE, DELETE tu SELECT cua adapter
    /// </summary>
    public class OleDbCommandBuilder
    {
        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            // The SQLite builder hooks itself to the adapter, which keeps it.
            new SQLiteCommandBuilder(adapter.Inner);
        }
    }
}
