/*
 * Maps model properties to table columns by name through reflection. The static ModelService does
 * the single-row work. The generic ModelService<TMst> decides the order: it writes the header
 * first so its new id exists, then gives each line the header's key through SetParent before
 * writing that line. Column names are read from information_schema and cached per database and
 * table, so a property without a column is skipped. A column added after its table's first use is
 * not seen while the program runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace Liabrary
{
    /// <summary>Stores document models (a header class named as its table, its detail lists named as theirs)
    /// in gCurDatabase. The key of XxxMst is XxxId, of a detail table its name plus Id; a line carries its header's key.</summary>
    public static class ModelService
    {
        /// <summary>
        /// Example: BankMst gives BankId and BankDet gives BankDetId, so a line table's column for
        /// its header has the header's key name.
        /// </summary>
        public static string KeyOf(Type t) => (t.Name.EndsWith("Mst") ? t.Name.Substring(0, t.Name.Length - 3) : t.Name) + "Id";

        /// <summary>
        /// Every stored type needs a property with the name KeyOf gives.
        /// </summary>
        static PropertyInfo Key(Type t) => t.GetProperty(KeyOf(t));

        /// <summary>
        /// Only generic lists count as detail lists; arrays are IList but not generic, so they are
        /// ignored.
        /// </summary>
        static bool IsList(PropertyInfo p) => typeof(IList).IsAssignableFrom(p.PropertyType) && p.PropertyType.IsGenericType;

        /// <summary>
        /// Keyed by "database.TypeName" and never cleared.
        /// </summary>
        static readonly Dictionary<string, HashSet<string>> tableColumns = new Dictionary<string, HashSet<string>>();

        /// <summary>The properties that are columns of the type's table.</summary>
        static IEnumerable<PropertyInfo> Columns(Type t)
        {
            var key = GlobalVars.gCurDatabase + "." + t.Name;
            if (!tableColumns.TryGetValue(key, out var cols))
                tableColumns[key] = cols = new HashSet<string>(BaseClass.GetTable("select column_name from information_schema.columns where table_schema = @d and table_name = @t",
                    BaseClass.P("@d", GlobalVars.gCurDatabase), BaseClass.P("@t", t.Name.ToLower())).Rows.Cast<DataRow>().Select(r => r[0].Tostring()), StringComparer.OrdinalIgnoreCase);
            // Only writable, non-list properties whose name matches a column, in any case.
            return t.GetProperties().Where(p => p.CanWrite && !IsList(p) && cols.Contains(p.Name));
        }

        internal static IEnumerable<IList> Details(object mst) => mst.GetType().GetProperties().Where(IsList).Select(p => (IList)p.GetValue(mst));

        static string Table(Type t) => GlobalVars.gCurDatabase + "." + t.Name;

        internal static void Insert(object row)
        {
            var t = row.GetType();
            var key = Key(t);
            // The key is left out so the database generates it. Null properties are left out too,
            // so their columns take their defaults.
            var cols = Columns(t).Where(p => p != key && p.GetValue(row) != null).ToList();
            // A row with every property null inserts "() values ()", which gives a row of
            // defaults.
            var sql = cols.Count == 0 ? "insert into " + Table(t) + " () values ()"
                : "insert into " + Table(t) + " (" + string.Join(",", cols.Select(p => "`" + p.Name + "`")) + ") values (" + string.Join(",", cols.Select(p => "@" + p.Name)) + ")";
            BaseClass.ExecuteSQL(sql, cols.Select(p => BaseClass.P("@" + p.Name, p.GetValue(row))).ToArray());
            // Reads the new id from the same connection and converts it to the key's underlying
            // type, such as int for int?.
            key.SetValue(row, Convert.ChangeType(BaseClass.Scalar("select last_insert_id()"), Nullable.GetUnderlyingType(key.PropertyType) ?? key.PropertyType));
        }

        internal static void Update(object row)
        {
            var t = row.GetType();
            var key = Key(t);
            // Unlike Insert, null properties are included here, so they write NULL over stored
            // values.
            var cols = Columns(t).Where(p => p != key).ToList();
            var prms = cols.Select(p => BaseClass.P("@" + p.Name, p.GetValue(row))).ToList();
            prms.Add(BaseClass.P("@key_", key.GetValue(row)));
            // The key parameter is named @key_ so it cannot clash with the property parameters.
            BaseClass.ExecuteSQL("update " + Table(t) + " set " + string.Join(",", cols.Select(p => "`" + p.Name + "` = @" + p.Name)) + " where `" + key.Name + "` = @key_", prms.ToArray());
        }

        /// <summary>
        /// Copies the header's key into the line's property of the same name; a line without that
        /// property is left unchanged.
        /// </summary>
        internal static void SetParent(object det, object mst) => det.GetType().GetProperty(KeyOf(mst.GetType()))?.SetValue(det, Key(mst.GetType()).GetValue(mst));

        internal static void DeleteRow(object row) =>
            BaseClass.ExecuteSQL("delete from " + Table(row.GetType()) + " where `" + KeyOf(row.GetType()) + "` = @k", BaseClass.P("@k", Key(row.GetType()).GetValue(row)));

        /// <summary>Deletes the header and its lines.</summary>
        public static void Remove(object mst)
        {
            var id = Key(mst.GetType()).GetValue(mst);
            // For each list, the element type's table is cleared of rows carrying the header's
            // key, before the header itself is deleted.
            foreach (var p in mst.GetType().GetProperties().Where(IsList))
                BaseClass.ExecuteSQL("delete from " + Table(p.PropertyType.GetGenericArguments()[0]) + " where `" + KeyOf(mst.GetType()) + "` = @k", BaseClass.P("@k", id));
            DeleteRow(mst);
        }

        static void Fill(object o, DataRow r)
        {
            // Columns absent from the row, and DBNull values, are skipped and leave the property's
            // default. Values are converted to the underlying type, such as an int column into
            // int?.
            foreach (var p in Columns(o.GetType()))
                if (r.Table.Columns.Contains(p.Name) && r[p.Name] != DBNull.Value)
                    p.SetValue(o, Convert.ChangeType(r[p.Name], Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType));
        }

        /// <summary>Reads a header and its lines; null when there is none with that id.</summary>
        public static object Load(Type t, int id)
        {
            // Reads only rows of gCurDatabase.
            var dt = BaseClass.GetTable("select * from " + Table(t) + " where `" + KeyOf(t) + "` = @k", BaseClass.P("@k", id));
            if (dt.Rows.Count == 0) return null;
            var mst = Activator.CreateInstance(t);
            Fill(mst, dt.Rows[0]);
            foreach (var p in t.GetProperties().Where(IsList))
            {
                var dt2 = p.PropertyType.GetGenericArguments()[0];
                // Lines are added to the list the new object already holds, so the model must
                // create its lists, as BankMst does.
                var list = (IList)p.GetValue(mst);
                // Lines come back in the order of their own key, which is their insertion order.
                foreach (DataRow r in BaseClass.GetTable("select * from " + Table(dt2) + " where `" + KeyOf(t) + "` = @k order by `" + KeyOf(dt2) + "`", BaseClass.P("@k", id)).Rows)
                {
                    var det = Activator.CreateInstance(dt2);
                    Fill(det, r);
                    list.Add(det);
                }
            }
            return mst;
        }
    }

    /// <summary>The service of one document type.</summary>
    public class ModelService<TMst> where TMst : class
    {
        /// <summary>Inserts the header and its lines and sets the new ids back on them.</summary>
        public void Create(TMst mst)
        {
            // The header goes first so SetParent can copy its newly set id into each line.
            ModelService.Insert(mst);
            foreach (var list in ModelService.Details(mst))
                foreach (var det in list) { ModelService.SetParent(det, mst); ModelService.Insert(det); }
        }

        /// <summary>Updates the header, updates stored lines and inserts new ones.</summary>
        public void Edit(TMst mst)
        {
            ModelService.Update(mst);
            foreach (var list in ModelService.Details(mst))
                foreach (var det in list)
                {
                    ModelService.SetParent(det, mst);
                    // A line whose key is null or 0 (ToInt32 gives 0 for null) is inserted; a
                    // positive key is updated. Lines taken out of the list are not deleted here;
                    // DeleteDet does that.
                    if (det.GetType().GetProperty(ModelService.KeyOf(det.GetType())).GetValue(det).ToInt32() > 0) ModelService.Update(det); else ModelService.Insert(det);
                }
        }

        /// <summary>Deletes a stored line.</summary>
        protected void DeleteDet(object det) => ModelService.DeleteRow(det);
    }
}
