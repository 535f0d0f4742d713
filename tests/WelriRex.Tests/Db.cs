/*
 * Gives each test its own database file built from the schema script, plus helpers to seed it and
 * to load empty report DataSets. The base constructor repoints the static DbHelper at a new
 * temporary file and runs the schema before any derived constructor seeds rows. Dispose deletes
 * the file. Vehicle layers a test's fields over a full default inspection record and reads it back
 * through the business layer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using BLL;
using DBUtility;
using Model;
using SqlServerStandIn;
using Xunit;

namespace WelriRex.Tests
{
    /// <summary>
    /// DbHelper's factory and connection string are static, so tests in this collection run one at
    /// a time; run in parallel, one test's constructor would repoint another's database.
    /// </summary>
    [CollectionDefinition("db", DisableParallelization = true)]
    public class DbCollection { }

    /// <summary>
    /// A fresh stand-in database made from sql/schema.sql, which DbHelper points at; each test
    /// adds its own rows.
    /// </summary>
    [Collection("db")]
    public abstract class Db : IDisposable
    {
        private readonly string path = Path.GetTempFileName();

        protected Db()
        {
            DbHelper.Factory = SqlServerStandInFactory.Instance;
            // Pooling is off so each connection opens this test's file anew rather than reusing a
            // pooled one.
            DbHelper.ConnectionString = "Data Source=" + path + ";Pooling=False";
            DbHelper.ExecuteSql(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")));
        }

        public void Dispose()
        {
            File.Delete(path);
        }

        protected static void Insert(string table, object row)
        {
            Insert(table, Values(row));
        }

        private static Dictionary<string, object> Values(object row)
        {
            return row == null ? new Dictionary<string, object>()
                : row.GetType().GetProperties().ToDictionary(p => p.Name, p => p.GetValue(row));
        }

        private static void Insert(string table, Dictionary<string, object> values)
        {
            // Property names serve as both column and parameter names: new { A = 1, B = "x" }
            // gives insert into T (A,B) values (@A,@B) with @A = 1 and @B = "x".
            DbHelper.ExecuteSql("insert into " + table + " (" + string.Join(",", values.Keys) + ") values (@"
                + string.Join(",@", values.Keys) + ")",
                values.Select(v => new KeyValuePair<string, object>("@" + v.Key, v.Value)).ToArray());
        }

        /// <summary>
        /// Stores an inspection record, with the fields given in row over a passing car's, and
        /// loads it back as a caller does.
        /// </summary>
        protected static RESULT_VEHICLE_INFO Vehicle(string jclsh, object row = null)
        {
            var values = new Dictionary<string, object>
            {
                ["JCLSH"] = jclsh, ["CLZLDH"] = "K33", ["SYXZDH"] = "A", ["RLLBDH"] = "A", ["ZZS"] = "5",
                ["JYXM"] = "B1,H1,", ["JCXH"] = 1, ["HPHM"] = "A12345", ["HPZLDH"] = "02", ["ZBZL"] = "1500",
                ["JCRQ"] = "2026-03-01 09:30:00", ["CCDJRQ"] = "2020-01-01", ["GXRQ"] = "2026-03-01",
            };
            // Fields from row replace defaults of the same name and new names are added, so a test
            // states only what differs from a passing car.
            foreach (var v in Values(row))
            {
                values[v.Key] = v.Value;
            }
            Insert("RESULT_VEHICLE_INFO", values);
            return new RESULT_VEHICLE_INFO_BLL().GetModel(jclsh);
        }

        protected static DataSet Report(string name)
        {
            DataSet ds = new DataSet();
            ds.ReadXmlSchema(Path.Combine(AppContext.BaseDirectory, "Reports", name + ".xsd"));
            return ds;
        }
    }
}
