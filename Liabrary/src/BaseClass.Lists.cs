using System;
using System.Collections.Generic;
using System.Linq;

namespace Liabrary
{
    public static partial class BaseClass
    {
        /// <summary>The first entry whose first item is key, or null.</summary>
        public static string[] FindInList(List<string[]> list, string key) =>
            list.FirstOrDefault(s => s.Length > 0 && string.Equals(s[0], key, StringComparison.OrdinalIgnoreCase));

        /// <summary>Add/less fields of a table: {column, caption}. No add/less charges are set up in
        /// these modules' tables, so the list is empty.</summary>
        public static List<string[]> GetAdLsFlds(string tableName, string where) => new List<string[]>();

        /// <summary>Add/less fields of bank settlements: {BankDet column, caption}; none are set up.</summary>
        public static List<string[]> GetAdLsFldsBank(string where) => new List<string[]>();
    }
}

namespace Liabrary
{
    public static partial class BaseClass
    {
        /// <summary>The modules' schemas, registered by the start.</summary>
        public static System.Collections.Generic.List<IProject> Projects = new System.Collections.Generic.List<IProject>();

        /// <summary>True when a document of another table refers to the record (a foreign-key row of the schema that does not cascade).</summary>
        public static bool FindRelatedData(int id, string table, string entry, string code)
        {
            foreach (var project in Projects)
                foreach (var t in project.GetTables())
                    for (int i = 1; i < t.GetLength(0); i++)
                        if (string.Equals(t[i, 0], table, StringComparison.OrdinalIgnoreCase) && t[i, 2] != "Cascade" &&
                            Scalar("select count(*) from " + GlobalVars.gCurDatabase + "." + t[0, 0] + " where `" + t[i, 3] + "` = @id", P("@id", id)).ToInt32() > 0)
                            return true;
            return false;
        }
    }
}

namespace Liabrary
{
    public static partial class BaseClass
    {
        /// <summary>The row of the table whose column has the value (and matches the extra " And ..." filter); null when there is none.</summary>
        public static System.Data.DataRow FindByPrimKey(string table, string column, int value, string database, string extraFilter)
        {
            var dt = GetTable("select * from " + database + ".dbo." + table + " where isnull(" + column + ",0) = @v " + extraFilter, P("@v", value));
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }
    }

    /// <summary>Refreshes the lists a screen shows.</summary>
    public class UnitOfWork
    {
        /// <summary>Reloads the list of a grid's list column from its query.</summary>
        public void FillCombo(object combo, System.Windows.Forms.DataGridViewColumn column, object p3, object p4, object p5)
        {
            (column as ZalverioComboColumn)?.Fill();
        }
    }
}
