using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using DBUtility;

namespace BLL
{
    /// <summary>
    /// Reads the rows of the table named as the model class T. Columns map to the model's members
    /// by name, ignoring case; a null cell gives "" to a string member and leaves any other null.
    /// </summary>
    public class BaseBLL<T> where T : new()
    {
        protected static readonly string TableName = typeof(T).Name;

        /// <summary>
        /// The row with this inspection number; a new, empty model when there is none.
        /// </summary>
        public T GetModel(string JCLSH)
        {
            return GetModelBy("JCLSH", JCLSH);
        }

        /// <summary>
        /// The rows that the caller's filter selects, as given; empty when nothing matches.
        /// </summary>
        public T[] GetModelList(string strWhere)
        {
            return ToModels(DbHelper.Query("select * from " + TableName + " where " + strWhere));
        }

        public T[] GetModelList()
        {
            return ToModels(DbHelper.Query("select * from " + TableName));
        }

        /// <summary>
        /// The same query as GetModelList(strWhere), loaded into dt.
        /// </summary>
        public void GetModelList(ref DataTable dt, string strWhere)
        {
            dt = DbHelper.Query("select * from " + TableName + " where " + strWhere);
        }

        protected T GetModelBy(string column, object value)
        {
            T[] models = ToModels(DbHelper.Query("select * from " + TableName + " where " + column + "=@value",
                new KeyValuePair<string, object>("@value", value)));
            return models.Length > 0 ? models[0] : new T();
        }

        private static T[] ToModels(DataTable dt)
        {
            T[] models = new T[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                models[i] = new T();
                foreach (DataColumn column in dt.Columns)
                {
                    PropertyInfo property = typeof(T).GetProperty(column.ColumnName,
                        BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    object value = dt.Rows[i][column];
                    if (property != null && value == DBNull.Value && property.PropertyType == typeof(string))
                        property.SetValue(models[i], "");
                    else if (property != null && value != DBNull.Value)
                    {
                        Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                        property.SetValue(models[i], type == typeof(byte[]) ? value : Convert.ChangeType(value, type));
                    }
                }
            }
            return models;
        }
    }
}
