// Replaces the members of System.Data.SQLite that the program calls. The served System.Data.SQLite.Core
// has no encryption (ChangePassword fails), no FTS5 and no Arm build on Linux, so these classes hand on
// to Microsoft.Data.Sqlite with the SQLite3 Multiple Ciphers build (SQLite3MC.PCLRaw.bundle).
// A Password in the connection string becomes PRAGMA key; ChangePassword is PRAGMA rekey.
// (Microsoft.Data.Sqlite's own Password runs a statement before the key, which SQLite3MC rejects.)
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.SQLite
{
    public class SQLiteConnection : IDisposable
    {
        static SQLiteConnection()
        {
            // A test runner that shadow-copies assemblies leaves the native library behind: Mono looks
            // for it beside the copied provider, so it is copied there from the program's folder.
            string native = IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "libsqlite3mc.so");
            string copy = IO.Path.Combine(IO.Path.GetDirectoryName(typeof(SQLitePCL.SQLite3Provider_sqlite3mc).Assembly.Location), "libsqlite3mc.so");
            if (IO.File.Exists(native) && !IO.File.Exists(copy)) IO.File.Copy(native, copy);
            SQLitePCL.Batteries_V2.Init();
        }

        internal readonly SqliteConnection Inner;

        readonly string password;

        /// <summary>
        /// The Password is kept apart and sent as the first statement after opening (SQLite3MC reads the
        /// key only before any other statement). No pooling, as in System.Data.SQLite: a pooled keyed
        /// connection would open the file without its password.
        /// </summary>
        public SQLiteConnection(string connectionString)
        {
            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder(connectionString);
            password = builder.Password;
            builder.Password = string.Empty;
            builder.Pooling = false;
            Inner = new SqliteConnection(builder.ToString());
        }

        public void Open()
        {
            Inner.Open();
            if (!string.IsNullOrEmpty(password))
                Pragma("key", password);
        }

        public void Close() => Inner.Close();

        /// <summary>Encrypts the open database with newPassword (PRAGMA rekey).</summary>
        public void ChangePassword(string newPassword) => Pragma("rekey", newPassword);

        void Pragma(string name, string value)
        {
            using SqliteCommand command = Inner.CreateCommand();
            command.CommandText = "PRAGMA " + name + " = '" + value.Replace("'", "''") + "'";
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
