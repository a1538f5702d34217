/*
 * Creates a new password-protected SQLite database at the given path and fills it with its schema
 * and starting rows. CreateEncryptedDatabase opens a connection and sets the password first. It
 * then runs a fixed series of table-creation statements through one reused command, inserts the
 * row holding code, version and servname, adds a mods row built around code, and runs the final
 * statement last. Every statement runs in sequence on one connection, so a failure partway leaves
 * in place whatever the earlier statements already created.
 */
using System;
using System.Data.SQLite;
using Strings = Utils.Strings;

namespace ContentSync
{
    class DatabaseBuilder
    {
        /// <summary>
        /// This password is applied to every database this class creates and is read once from the
        /// shared strings.
        /// </summary>
        static readonly string Password = Utils.Strings.line2;

        /// <summary>
        /// db is appended directly to the connection-string prefix, so it must already be in the
        /// form that prefix expects. version is stored in its string form through Convert.ToString,
        /// which gives an empty string for null.
        /// </summary>
        public static void CreateEncryptedDatabase(string db, string servname, string code, Version version)
        {
            try
            {
                using SQLiteConnection dbConnection = new SQLiteConnection(Strings.connectionString + db);
                dbConnection.Open();
                // The password is set right after opening and before any table exists, so every
                // statement below writes into the protected file.
                dbConnection.ChangePassword(Password);
                using SQLiteCommand command = new SQLiteCommand(dbConnection);
                // One command object is reused, and only CommandText changes between these
                // parameterless statements. Their order is the order in which the tables are
                // created, so any statement that refers to an earlier table needs that table to
                // run first.
                command.CommandText = Strings.qInitLocals;
                command.ExecuteNonQuery();
                command.CommandText = Strings.qInitUsers;
                command.ExecuteNonQuery();
                command.CommandText = Strings.qInitStocks;
                command.ExecuteNonQuery();
                command.CommandText = Strings.qInitMods;
                command.ExecuteNonQuery();
                command.CommandText = Strings.qInitFilesDaily;
                command.ExecuteNonQuery();
                command.CommandText = Strings.qInitFilesInstall;
                command.ExecuteNonQuery();
                command.CommandText = Strings.qInitFiles2;
                command.ExecuteNonQuery();
                command.CommandText = Strings.qInitFiles3;
                command.ExecuteNonQuery();
                command.CommandText = Strings.qInitFiles4;
                command.ExecuteNonQuery();
                command.CommandText = Strings.qInitFiles5;
                command.ExecuteNonQuery();
                command.CommandText = Strings.qInitFiles6;
                command.ExecuteNonQuery();
                command.CommandText = Strings.qInitFiles7;
                command.ExecuteNonQuery();
                command.CommandText = Strings.qInitFiles8;
                command.ExecuteNonQuery();
                command.CommandText = Strings.qInitFiles9;
                command.ExecuteNonQuery();
                command.CommandText = Strings.qInitSteamUser;
                command.ExecuteNonQuery();
                command.CommandText = Strings.qInitLastLaunched;
                command.ExecuteNonQuery();
                command.CommandText = Strings.qInitBranches;
                command.ExecuteNonQuery();
                command.CommandText = Strings.qInitServers;
                command.ExecuteNonQuery();
                command.CommandText = Strings.qInitTable19;
                command.ExecuteNonQuery();
                command.CommandText = Strings.qInitTable20;
                command.ExecuteNonQuery();
                command.CommandText = Strings.qInitTable21;
                command.ExecuteNonQuery();
                command.CommandText = Strings.qInitTable22;
                command.ExecuteNonQuery();
                command.CommandText = Strings.qInitTable23;
                command.ExecuteNonQuery();
                command.CommandText = Strings.qInitTable24;
                command.ExecuteNonQuery();
                command.CommandText = Strings.qInitTable25;
                command.ExecuteNonQuery();
                command.CommandText = Strings.qInitTable26;
                command.ExecuteNonQuery();
                command.CommandText = Strings.qInitTable27;
                command.ExecuteNonQuery();
                command.CommandText = Strings.qInitTable28;
                command.ExecuteNonQuery();
                command.CommandText = Strings.qInitTable29;
                command.ExecuteNonQuery();
                command.CommandText = Strings.qInitTable30;
                command.ExecuteNonQuery();
                command.CommandText = Strings.qInitTable31;
                command.ExecuteNonQuery();
                // The steam row is built by appending the closed parameter list to a fixed prefix,
                // and the three values are bound as parameters.
                command.CommandText = Strings.qInitSteam + "(@code, @version, @servname)";
                command.Parameters.AddWithValue("@code", code);
                command.Parameters.AddWithValue("@version", Convert.ToString(version));
                command.Parameters.AddWithValue("@servname", servname);
                command.ExecuteNonQuery();
                // Clearing the parameters keeps the three bindings above from carrying over to the
                // statements that follow on the same command.
                command.Parameters.Clear();
                command.CommandText = Strings.qInitMods1 + code + Strings.qInitMods2;
                command.ExecuteNonQuery();
                // This runs last, after every table and starting row exists.
                command.CommandText = Strings.qFTS5Index;
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // Any failure reaches the caller, and the using declarations still dispose the
                // command and the connection.
                throw e;
            }
        }
    }
}
