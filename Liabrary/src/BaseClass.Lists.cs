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
