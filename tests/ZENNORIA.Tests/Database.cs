/*
 * Every test fixture derives from this class. xUnit builds a new instance per test, so the
 * constructor points the static DataAccess connection at a new temporary file. Parallel runs are
 * turned off because that connection string is shared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using BridaRa;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZENNORIA.Tests
{
    /// <summary>
    /// Each test gets a fresh database file; Row builds a dictionary from key, value pairs.
    /// </summary>
    public abstract class Database
    {
        protected Database()
        {
            DataAccess.ConnectionString = "Data Source=" + Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
        }

        protected static Dictionary<string, string> Row(params string[] pairs)
        {
            Dictionary<string, string> row = new Dictionary<string, string>();
            // A later duplicate key overwrites an earlier one; an odd count of arguments throws.
            for (int i = 0; i < pairs.Length; i += 2) row[pairs[i]] = pairs[i + 1];
            return row;
        }

        protected static int Id(DataTable table, int row = 0)
        {
            return Convert.ToInt32(table.Rows[row]["id"]);
        }
    }
}
