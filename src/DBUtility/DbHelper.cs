using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace DBUtility
{
    /// <summary>
    /// Opens the connections and runs the SQL of the data layer. The host sets Factory and
    /// ConnectionString; the default factory is SQL Server's.
    /// </summary>
    public static class DbHelper
    {
        public static DbProviderFactory Factory { get; set; } = SqlClientFactory.Instance;
        public static string ConnectionString { get; set; }

        /// <summary>
        /// Runs a query and returns its rows. Parameters are given as name and value pairs.
        /// </summary>
        public static DataTable Query(string strSql, params KeyValuePair<string, object>[] parameters)
        {
            DataTable dt = new DataTable();
            using (DbConnection conn = Open())
            using (DbCommand cmd = CreateCommand(conn, strSql, parameters))
            using (DbDataReader reader = cmd.ExecuteReader())
            {
                dt.Load(reader);
            }
            return dt;
        }

        /// <summary>
        /// The query's first cell as a string; empty when there is no row or the cell is null.
        /// </summary>
        public static string GetValue(string strSql)
        {
            using (DbConnection conn = Open())
            using (DbCommand cmd = CreateCommand(conn, strSql))
            {
                object value = cmd.ExecuteScalar();
                return value == null || value == DBNull.Value ? "" : value.ToString();
            }
        }

        public static int ExecuteSql(string strSql, params KeyValuePair<string, object>[] parameters)
        {
            using (DbConnection conn = Open())
            using (DbCommand cmd = CreateCommand(conn, strSql, parameters))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        private static DbConnection Open()
        {
            DbConnection conn = Factory.CreateConnection();
            conn.ConnectionString = ConnectionString;
            conn.Open();
            return conn;
        }

        private static DbCommand CreateCommand(DbConnection conn, string strSql, params KeyValuePair<string, object>[] parameters)
        {
            DbCommand cmd = conn.CreateCommand();
            cmd.CommandText = strSql;
            foreach (KeyValuePair<string, object> p in parameters)
            {
                DbParameter parameter = cmd.CreateParameter();
                parameter.ParameterName = p.Key;
                parameter.Value = p.Value ?? DBNull.Value;
                cmd.Parameters.Add(parameter);
            }
            return cmd;
        }
    }
}
