// Replaces the members of System.Data.SQLite that the program calls. The served System.Data.SQLite.Core
// has no encryption (ChangePassword fails), no FTS5 and no Arm build on Linux, so these classes hand on
// to Microsoft.Data.Sqlite with the SQLite3 Multiple Ciphers build (SQLite3MC.PCLRaw.bundle).
// A Password in the connection string becomes PRAGMA key; ChangePassword is PRAGMA rekey.
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.SQLite
{
    public class SQLiteConnection : IDisposable
    {
        static SQLiteConnection() { SQLitePCL.Batteries_V2.Init(); }

        internal readonly SqliteConnection Inner;

        public SQLiteConnection(string connectionString) { Inner = new SqliteConnection(connectionString); }

        public void Open() => Inner.Open();

        public void Close() => Inner.Close();

        /// <summary>Encrypts the open database with newPassword (PRAGMA rekey).</summary>
        public void ChangePassword(string newPassword)
        {
            using SqliteCommand command = Inner.CreateCommand();
            command.CommandText = "SELECT quote($p)";
            command.Parameters.AddWithValue("$p", newPassword);
            command.CommandText = "PRAGMA rekey = " + (string)command.ExecuteScalar();
            command.Parameters.Clear();
            command.ExecuteNonQuery();
        }

        public void Dispose() => Inner.Dispose();
    }

    public class SQLiteCommand : IDisposable
    {
        readonly SqliteCommand inner;

        public SQLiteCommand(SQLiteConnection connection) { inner = connection.Inner.CreateCommand(); Parameters = new SQLiteParameterCollection(inner.Parameters); }

        public SQLiteCommand(string commandText, SQLiteConnection connection) : this(connection) { CommandText = commandText; }

        public string CommandText { get => inner.CommandText; set => inner.CommandText = value; }

        public SQLiteParameterCollection Parameters { get; }

        public int ExecuteNonQuery() => inner.ExecuteNonQuery();

        public object ExecuteScalar() => inner.ExecuteScalar();

        public DbDataReader ExecuteReader() => inner.ExecuteReader();

        public void Dispose() => inner.Dispose();
    }

    public class SQLiteParameterCollection
    {
        readonly SqliteParameterCollection inner;

        internal SQLiteParameterCollection(SqliteParameterCollection parameters) { inner = parameters; }

        public void AddWithValue(string parameterName, object value) => inner.AddWithValue(parameterName, value ?? DBNull.Value);

        public void Clear() => inner.Clear();
    }
}
