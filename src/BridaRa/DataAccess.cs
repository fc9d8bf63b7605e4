using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace BridaRa
{
    /// <summary>
    /// The one database helper of the entities. Values go in as parameters @p0, @p1... in the order given; a DateTime is
    /// bound as its date (yyyy-MM-dd). Schema.sql runs once per connection string. Inside Transaction every call joins it.
    /// </summary>
    public static class DataAccess
    {
        public static string ConnectionString { get; set; } = "Data Source=BridaRa.db";
        private static readonly HashSet<string> prepared = new HashSet<string>();
        private static readonly string schema =
            new StreamReader(typeof(DataAccess).Assembly.GetManifestResourceStream("BridaRa.Schema.sql")).ReadToEnd();
        [ThreadStatic] private static SqliteTransaction current;

        public static DataTable Query(string sql, params object[] args) => Run(sql, args, cmd =>
        {
            DataTable table = new DataTable();
            using SqliteDataReader reader = cmd.ExecuteReader();
            for (int i = 0; i < reader.FieldCount; i++) table.Columns.Add(reader.GetName(i), typeof(object));
            object[] values = new object[reader.FieldCount];
            while (reader.Read()) { reader.GetValues(values); table.Rows.Add(values); }
            return table;
        });

        /// <summary>True when the write changed a row; false when none matched or the database refused it.</summary>
        public static bool Execute(string sql, params object[] args) => Refusable(() => Run(sql, args, cmd => cmd.ExecuteNonQuery()) > 0, false);

        /// <summary>The first column of the first row; null when there is no row or it holds NULL.</summary>
        public static object Scalar(string sql, params object[] args) =>
            Run(sql, args, cmd => { object value = cmd.ExecuteScalar(); return value is DBNull ? null : value; });

        /// <summary>Inserts the row's keys that are columns of the table; gives the new id, 0 when refused.</summary>
        public static long Insert(string table, Dictionary<string, string> row)
        {
            string[] columns = Columns(table, row).ToArray();
            string sql = "INSERT INTO " + table + " (" + string.Join(", ", columns) + ") VALUES ("
                + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ") RETURNING id";
            return Refusable(() => Convert.ToInt64(Scalar(sql, columns.Select(c => row[c]).ToArray())), 0L);
        }

        /// <summary>Inserts each row of a child table (columns named as the table's; empty cells left out), its parentColumn set to parentId.</summary>
        public static bool InsertRows(string table, DataTable rows, string parentColumn, object parentId)
        {
            foreach (DataRow row in rows.Rows)
            {
                Dictionary<string, string> values = rows.Columns.Cast<DataColumn>().Where(c => c.ColumnName != "id" && !(row[c] is DBNull))
                    .ToDictionary(c => c.ColumnName, c => Convert.ToString(Bound(row[c])));
                values[parentColumn] = parentId.ToString();
                if (Insert(table, values) == 0) return false;
            }
            return true;
        }

        /// <summary>Sets the row's keys that are columns of the table on the row whose id is row["id"]; with none, true when that row exists.</summary>
        public static bool Update(string table, Dictionary<string, string> row)
        {
            string[] columns = Columns(table, row).Where(c => c != "id").ToArray();
            return row.ContainsKey("id") && Execute("UPDATE " + table + " SET " + string.Join(", ", columns.Select((c, i) => c + " = @p" + i).DefaultIfEmpty("id = id"))
                + " WHERE id = @p" + columns.Length, columns.Select(c => row[c]).Append(row["id"]).ToArray());
        }

        /// <summary>Runs the work in one transaction, committed only when it returns true.</summary>
        public static bool Transaction(Func<bool> work)
        {
            if (current != null) return work();
            using SqliteConnection connection = Open();
            current = connection.BeginTransaction();
            try { if (!work()) return false; current.Commit(); return true; }
            catch (SqliteException) { return false; }
            finally { current.Dispose(); current = null; }
        }

        private static T Refusable<T>(Func<T> write, T refused)
        {
            try { return write(); } catch (SqliteException) { return refused; }
        }

        private static IEnumerable<string> Columns(string table, Dictionary<string, string> row) =>
            Query("SELECT name FROM pragma_table_info(@p0)", table).Rows.Cast<DataRow>().Select(r => (string)r[0]).Where(row.ContainsKey);

        private static T Run<T>(string sql, object[] args, Func<SqliteCommand, T> body)
        {
            using SqliteConnection own = current == null ? Open() : null;
            using SqliteCommand cmd = new SqliteCommand(sql, own ?? current.Connection, current);
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, Bound(args[i]));
            return body(cmd);
        }

        /// <summary>A value as it is stored: a DateTime as its date text, null as NULL.</summary>
        private static object Bound(object value) => value is DateTime d ? d.ToString("yyyy-MM-dd") : value ?? DBNull.Value;

        private static SqliteConnection Open()
        {
            SqliteConnection connection = new SqliteConnection(ConnectionString);
            connection.Open();
            lock (prepared) if (prepared.Add(ConnectionString)) new SqliteCommand(schema, connection).ExecuteNonQuery();
            return connection;
        }
    }
}
