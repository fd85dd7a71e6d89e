using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq.Mapping;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;

namespace NorroRel
{
    /// <summary>
    /// Turns result rows into a DataTable, and a DataTable into the compressed binary bytes that
    /// the reports and searches hand to the client: the table serialised by BinaryFormatter in
    /// binary remoting format, then gzipped. A client reads it back with GZipStream and
    /// BinaryFormatter.
    /// </summary>
    public static class CompressedBinaryConverterData
    {
        /// <summary>
        /// Every public property of T becomes a column, in declaration order, named as the
        /// property.
        /// </summary>
        public static DataTable ToDataTable<T>(IEnumerable<T> rows)
        {
            return ToDataTable(typeof(T).GetProperties().Select(p => p.Name).ToArray(), rows);
        }

        /// <summary>
        /// The named columns, in the given order. A name matches a property by its name or by the
        /// Name of its ColumnAttribute ("Final Amount" or "[Final Amount]"), ignoring case; the
        /// column keeps the given name.
        /// </summary>
        public static DataTable ToDataTable<T>(this string[] names, IEnumerable<T> rows)
        {
            PropertyInfo[] props = typeof(T).GetProperties();
            DataTable dt = new DataTable(typeof(T).Name);
            List<PropertyInfo> picked = new List<PropertyInfo>();
            foreach (string name in names)
            {
                PropertyInfo prop = props.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase))
                    ?? props.FirstOrDefault(p => p.GetCustomAttributes(typeof(ColumnAttribute), false).Cast<ColumnAttribute>()
                        .Any(c => c.Name != null && string.Equals(c.Name.Trim('[', ']'), name, StringComparison.OrdinalIgnoreCase)));
                if (prop == null)
                    throw new ArgumentException("No member of " + typeof(T).Name + " is named " + name);
                picked.Add(prop);
                dt.Columns.Add(name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
            }
            foreach (T row in rows)
                dt.Rows.Add(picked.Select(p => p.GetValue(row, null) ?? DBNull.Value).ToArray());
            return dt;
        }

        public static byte[] ToByteArray(this DataTable dt)
        {
            dt.RemotingFormat = SerializationFormat.Binary;
            using (MemoryStream ms = new MemoryStream())
            {
                using (GZipStream zip = new GZipStream(ms, CompressionMode.Compress))
                    new BinaryFormatter().Serialize(zip, dt);
                return ms.ToArray();
            }
        }
    }
}
