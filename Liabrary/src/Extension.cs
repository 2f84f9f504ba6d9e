using System;
using System.Globalization;

namespace Liabrary
{
    /// <summary>Lenient conversions of database and control values: null and DBNull give the empty value.</summary>
    public static class Extension
    {
        public static string Tostring(this object value)
        {
            if (value == null || value == DBNull.Value) return "";
            return value.ToString();
        }

        public static double ToDouble(this object value)
        {
            if (value == null || value == DBNull.Value) return 0;
            // Non-string convertibles such as numbers and bool go through Convert; a type Convert
            // cannot turn into a double, such as DateTime, gives 0.
            if (value is IConvertible && !(value is string)) { try { return Convert.ToDouble(value); } catch { return 0; } }
            // Text is tried in the current culture first and then in the invariant culture.
            // NumberStyles.Any accepts currency symbols, thousands separators and parentheses.
            // Empty or unparsable text gives 0.
            return double.TryParse(value.ToString().Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out var d) ? d
                : double.TryParse(value.ToString().Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        public static int ToInt32(this object value)
        {
            if (value is int i) return i;
            // Midpoints round away from zero, so 2.5 gives 3 and -2.5 gives -3; "abc" gives 0.
            return (int)Math.Round(ToDouble(value), MidpointRounding.AwayFromZero);
        }

        public static DateTime ToDateTime(this object value)
        {
            if (value is DateTime d) return d;
            var s = Tostring(value).Trim();
            // A masked date box that was left empty, such as " / / ", leaves only slashes and
            // spaces and gives MinValue.
            if (s == "" || s.Replace("/", "").Replace(" ", "") == "") return DateTime.MinValue;
            return DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d) ? d
                : DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : DateTime.MinValue;
        }

        public static string Right(this object value, int length)
        {
            var s = Tostring(value);
            // A length longer than the text returns the whole text.
            return s.Length <= length ? s : s.Substring(s.Length - length);
        }

        /// <summary>The value converted for a property of the given (possibly nullable) type: text, int, double or date.</summary>
        public static object ToType(this object value, Type type)
        {
            // Nullable types convert as their underlying type, so int? uses ToInt32. Other types
            // return the value unchanged.
            var t = Nullable.GetUnderlyingType(type) ?? type;
            return t == typeof(string) ? Tostring(value) : t == typeof(int) ? ToInt32(value) : t == typeof(double) ? ToDouble(value) : t == typeof(DateTime) ? (object)ToDateTime(value) : value;
        }

        public static bool IsNumeric(this object value) =>
            double.TryParse(Tostring(value).Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out _);
    }
}
