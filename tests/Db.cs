/*
 * Builds the settings collection that the start-up step reads, and drops both test databases first
 * so that step creates them again. DbFixture does this once per test run, and every class in the
 * "db" collection then shares that one prepared state.
 */
using System.Collections.Specialized;
using Liabrary;
using Xunit;

namespace Tests
{
    /// <summary>Prepares fresh databases once for all tests, through the start's own step.</summary>
    public class DbFixture
    {
        public const string Com = "t_entcom", Cur = "t_entcur";
        public DbFixture()
        {
            Start.Program.Prepare(Settings(Com, Cur, drop: true));
        }

        /// <summary>
        /// Extra settings come as name/value pairs after the fixed ones and overwrite them. An odd
        /// trailing name is ignored: ("A","1","B") sets only A.
        /// </summary>
        public static NameValueCollection Settings(string com, string cur, bool drop = false, params string[] extra)
        {
            var s = new NameValueCollection
            {
                { "Server", "127.0.0.1" }, { "Port", "3306" }, { "User", "root" }, { "Password", "" }, { "WebServer", "127.0.0.1" }, { "WebTenantPassword", "<tenant-password>" },
                { "ComDatabase", com }, { "CurDatabase", cur }, { "UserID", "1" }, { "BranchId", "0" },
                { "CompName", "TEST TRADERS" }, { "CompState", "GUJARAT" }, { "FyStart", "01/04/2026" }
            };
            for (int i = 0; i + 1 < extra.Length; i += 2) s[extra[i]] = extra[i + 1];
            if (drop)
            {
                // The global connection is pointed at the local server with no current database
                // before the reset, so the DROP batch does not run inside a database it removes.
                GlobalVars.gServer = "127.0.0.1"; GlobalVars.gPort = 3306; GlobalVars.gUser = "root"; GlobalVars.gPassword = ""; GlobalVars.gCurDatabase = null;
                BaseClass.Reset();
                BaseClass.ExecuteSQL("DROP DATABASE IF EXISTS " + com + "; DROP DATABASE IF EXISTS " + cur);
            }
            return s;
        }
    }

    /// <summary>
    /// Every class marked [Collection("db")] gets the same DbFixture instance, and xUnit runs the
    /// tests of one collection one after another, so they never touch the shared databases at the
    /// same time.
    /// </summary>
    [CollectionDefinition("db")]
    public class DbCollection : ICollectionFixture<DbFixture> { }
}
