/*
 * Data access for the whole program. One lazily opened MySQL connection, built from the server
 * fields in GlobalVars, carries every command, table fill and scalar. Each statement is rewritten
 * by SqlServerDialect.Translate before it runs. Whenever the connection is missing or not open,
 * Connection replaces it and repeats the session setup, switching to gCurDatabase. P wraps values
 * as parameters, and v2c formats values as SQL literals for statements that are built as text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using MySql.Data.MySqlClient;

namespace Liabrary
{
    /// <summary>The program's database helpers. One connection serves the whole program; every
    /// statement passes through the SQL Server dialect translator before it runs.</summary>
    public static partial class BaseClass
    {
        /// <summary>
        /// This is the only connection. Reset drops it, and the next read of Connection makes a new
        /// one.
        /// </summary>
        static MySqlConnection conn;

        public static string ConnectionString(string database = null)
        {
            // No database is named unless one is passed, so statements either qualify their tables
            // or rely on the USE that Connection runs. A timeout of 0 sets no time limit, and
            // ConvertZeroDateTime returns zero dates as DateTime.MinValue.
            var b = new MySqlConnectionStringBuilder
            {
                Server = GlobalVars.gServer, Port = GlobalVars.gPort, UserID = GlobalVars.gUser, Password = GlobalVars.gPassword,
                SslMode = MySqlSslMode.None, AllowUserVariables = true, ConvertZeroDateTime = true, CharacterSet = "utf8mb4", DefaultCommandTimeout = 0
            };
            if (!string.IsNullOrEmpty(database)) b.Database = database;
            return b.ToString();
        }

        public static MySqlConnection Connection
        {
            get
            {
                // A closed or broken connection is replaced rather than reopened, so the session
                // setup below runs on every new connection.
                if (conn == null || conn.State != ConnectionState.Open)
                {
                    conn = new MySqlConnection(ConnectionString());
                    conn.Open();
                    // This statement goes to the raw connection, not through Command, so it is not
                    // translated.
                    using (var cmd = new MySqlCommand("SET SESSION sql_mode = 'MSSQL'", conn)) cmd.ExecuteNonQuery();
                    // When gCurDatabase is empty, the connection has no default database.
                    if (!string.IsNullOrEmpty(GlobalVars.gCurDatabase)) UseCurrent();
                }
                return conn;
            }
        }

        /// <summary>Closes the connection; the next statement opens a new one.</summary>
        public static void Reset() { conn?.Close(); conn = null; }

        public static void UseCurrent()
        {
            // Errors from USE are swallowed, which leaves the previous default database, or none,
            // in place. It uses conn directly, so it never opens a connection itself and expects
            // one to be open.
            try { using (var cmd = new MySqlCommand("USE `" + GlobalVars.gCurDatabase + "`", conn)) cmd.ExecuteNonQuery(); } catch (MySqlException) { }
        }

        static MySqlCommand Command(string sql, MySqlParameter[] prms)
        {
            // Every public helper goes through this method, so every statement is translated.
            // Reading Connection here may open or replace the connection.
            var cmd = new MySqlCommand(SqlServerDialect.Translate(sql), Connection) { CommandTimeout = 0 };
            if (prms != null) cmd.Parameters.AddRange(prms);
            return cmd;
        }

        public static void FillTable(DataTable dt, string sql) => FillTable(dt, sql, null);

        public static void FillTable(DataTable dt, string sql, params MySqlParameter[] prms)
        {
            // Rows are cleared first so that refilling a bound table replaces its rows rather than
            // appending to them; the existing columns are kept.
            dt.Clear();
            using (var cmd = Command(sql, prms))
            using (var da = new MySqlDataAdapter(cmd))
                da.Fill(dt);
        }

        public static DataTable GetTable(string sql, params MySqlParameter[] prms)
        {
            var dt = new DataTable();
            FillTable(dt, sql, prms);
            return dt;
        }

        public static int ExecuteSQL(string sql) => ExecuteSQL(sql, null);

        public static int ExecuteSQL(string sql, params MySqlParameter[] prms)
        {
            using (var cmd = Command(sql, prms))
                return cmd.ExecuteNonQuery();
        }

        public static object Scalar(string sql, params MySqlParameter[] prms)
        {
            // ExecuteScalar gives the first column of the first row, or null when there are no
            // rows; the ToInt32 that callers apply turns both null and DBNull into 0.
            using (var cmd = Command(sql, prms))
                return cmd.ExecuteScalar();
        }

        /// <summary>
        /// null becomes DBNull.Value so the parameter sends SQL NULL.
        /// </summary>
        public static MySqlParameter P(string name, object value) => new MySqlParameter(name, value ?? DBNull.Value);

        /// <summary>Value to SQL literal: "C" text, "D" date ('yyyy-MM-dd'), "N" number.</summary>
        public static string v2c(this object value, string type = "C")
        {
            // A null type counts as "C", and the type letter is matched in any case.
            switch ((type ?? "C").ToUpper())
            {
                case "D":
                    var d = value.ToDateTime();
                    // An empty or unparsable value converts to DateTime.MinValue and is written as
                    // unquoted NULL, so DBNull gives NULL.
                    return d == DateTime.MinValue ? "NULL" : "'" + d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "'";
                case "N":
                    // Invariant culture always writes a point as the decimal mark; text that does
                    // not parse gives "0".
                    return value.ToDouble().ToString(CultureInfo.InvariantCulture);
                default:
                    // Single quotes are doubled, so it's becomes 'it''s'; null gives ''.
                    return "'" + value.Tostring().Replace("'", "''") + "'";
            }
        }
    }
}
