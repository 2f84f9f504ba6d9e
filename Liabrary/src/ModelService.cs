using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MySql.Data.MySqlClient;

namespace Liabrary
{
    /// <summary>Stores a document model (header class named as its table, its detail lists named as theirs)
    /// in gCurDatabase. The key of XxxMst is XxxId, of a detail table its name plus Id; the detail carries its header's key.</summary>
    public class ModelService<TMst> where TMst : class
    {
        public static string KeyOf(Type t) => (t.Name.EndsWith("Mst") ? t.Name.Substring(0, t.Name.Length - 3) : t.Name) + "Id";

        static IEnumerable<PropertyInfo> Columns(Type t) =>
            t.GetProperties().Where(p => p.CanWrite && !(typeof(IList).IsAssignableFrom(p.PropertyType) && p.PropertyType.IsGenericType));

        static IEnumerable<IList> Details(object mst) =>
            mst.GetType().GetProperties().Where(p => typeof(IList).IsAssignableFrom(p.PropertyType) && p.PropertyType.IsGenericType).Select(p => (IList)p.GetValue(mst));

        static string Table(Type t) => GlobalVars.gCurDatabase + "." + t.Name;

        static void Insert(object row)
        {
            var t = row.GetType();
            var key = t.GetProperty(KeyOf(t));
            var cols = Columns(t).Where(p => p != key && p.GetValue(row) != null).ToList();
            var sql = "insert into " + Table(t) + " (" + string.Join(",", cols.Select(p => "`" + p.Name + "`")) + ") values (" + string.Join(",", cols.Select(p => "@" + p.Name)) + ")";
            if (cols.Count == 0) sql = "insert into " + Table(t) + " () values ()";
            BaseClass.ExecuteSQL(sql, cols.Select(p => BaseClass.P("@" + p.Name, p.GetValue(row))).ToArray());
            key.SetValue(row, Convert.ChangeType(BaseClass.Scalar("select last_insert_id()"), Nullable.GetUnderlyingType(key.PropertyType) ?? key.PropertyType));
        }

        static void Update(object row)
        {
            var t = row.GetType();
            var key = t.GetProperty(KeyOf(t));
            var cols = Columns(t).Where(p => p != key).ToList();
            var prms = cols.Select(p => BaseClass.P("@" + p.Name, p.GetValue(row))).ToList();
            prms.Add(BaseClass.P("@key_", key.GetValue(row)));
            BaseClass.ExecuteSQL("update " + Table(t) + " set " + string.Join(",", cols.Select(p => "`" + p.Name + "` = @" + p.Name)) + " where `" + key.Name + "` = @key_", prms.ToArray());
        }

        static void SetParent(object det, PropertyInfo mstKey, object mst) => det.GetType().GetProperty(mstKey.Name)?.SetValue(det, mstKey.GetValue(mst));

        /// <summary>Inserts the header and its lines and sets the new ids back on them.</summary>
        public void Create(TMst mst)
        {
            Insert(mst);
            var mstKey = typeof(TMst).GetProperty(KeyOf(typeof(TMst)));
            foreach (var list in Details(mst))
                foreach (var det in list) { SetParent(det, mstKey, mst); Insert(det); }
        }

        /// <summary>Updates the header, updates stored lines and inserts new ones.</summary>
        public void Edit(TMst mst)
        {
            Update(mst);
            var mstKey = typeof(TMst).GetProperty(KeyOf(typeof(TMst)));
            foreach (var list in Details(mst))
                foreach (var det in list)
                {
                    SetParent(det, mstKey, mst);
                    if (det.GetType().GetProperty(KeyOf(det.GetType())).GetValue(det).ToInt32() > 0) Update(det); else Insert(det);
                }
        }

        /// <summary>Deletes a stored line.</summary>
        protected void DeleteDet(object det)
        {
            var key = det.GetType().GetProperty(KeyOf(det.GetType()));
            BaseClass.ExecuteSQL("delete from " + Table(det.GetType()) + " where `" + key.Name + "` = @k", BaseClass.P("@k", key.GetValue(det)));
        }

        /// <summary>Deletes the header and its lines.</summary>
        public void Delete(TMst mst)
        {
            var key = typeof(TMst).GetProperty(KeyOf(typeof(TMst)));
            foreach (var list in Details(mst))
            {
                var t = list.GetType().GetGenericArguments()[0];
                BaseClass.ExecuteSQL("delete from " + Table(t) + " where `" + key.Name + "` = @k", BaseClass.P("@k", key.GetValue(mst)));
            }
            BaseClass.ExecuteSQL("delete from " + Table(typeof(TMst)) + " where `" + key.Name + "` = @k", BaseClass.P("@k", key.GetValue(mst)));
        }
    }
}
