using System.Collections.Generic;

namespace Liabrary
{
    /// <summary>A module's schema: its tables (row 0: name, column list, "C", "N"; later rows: foreign keys) and its views.</summary>
    public interface IProject
    {
        List<string[,]> GetTables();
        void CreateViews();
    }

    public enum enumDatabase { CurDb = 0, CurrDb = 0, CurrDB = 0, ComDb = 1 }

    public enum enumDataType { INT, NUMERIC, VARCHAR, TEXT_STRING, TEXT_NUMBER, DATE, Date = DATE, DATETIME }
}
