// Stand-in for the framework's Dot.StreamObject (stubs/): the data context, on SQLite. Entities map
// by [AttributeMapping]; a Writeable context runs its work in one transaction, any other opens a
// connection for each call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using Mono.Data.Sqlite;

namespace Dot.StreamObject
{
    public class StreamContext
    {
        private String _DbName;
        private SqliteConnection _Connection;
        private SqliteTransaction _Transaction;

        /// <summary>
        /// The values of the last statement that a ZZQLite made on this context; QueryRows binds them.
        /// </summary>
        internal List<Object> Parameters = new List<Object>();

        public StreamContext(String cDbName)
        {
            _DbName = cDbName;
        }

        public Boolean Writeable { get; set; }

        public void Commit()
        {
            if (_Transaction != null)
            {
                _Transaction.Commit();
                _Transaction = _Connection.BeginTransaction();
            }
        }

        public void RollBack()
        {
            if (_Transaction != null)
            {
                _Transaction.Rollback();
                _Transaction = _Connection.BeginTransaction();
            }
        }

        public void Close()
        {
            if (_Connection != null)
            {
                _Transaction.Rollback();
                _Connection.Dispose();
                _Connection = null;
                _Transaction = null;
            }
        }

        internal List<Dictionary<String, Object>> Query(String cSQL, List<Object> oValues)
        {
            List<Dictionary<String, Object>> oRows = new List<Dictionary<String, Object>>();
            Run(cSQL, oValues, delegate (SqliteCommand oCommand)
            {
                using (SqliteDataReader oReader = oCommand.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        Dictionary<String, Object> oRow = new Dictionary<String, Object>(StringComparer.OrdinalIgnoreCase);
                        for (Int32 i = 0; i < oReader.FieldCount; i++)
                        {
                            oRow[oReader.GetName(i)] = oReader.GetValue(i);
                        }
                        oRows.Add(oRow);
                    }
                }
            });
            return oRows;
        }

        internal void Execute(String cSQL, List<Object> oValues)
        {
            Run(cSQL, oValues, delegate (SqliteCommand oCommand) { oCommand.ExecuteNonQuery(); });
        }

        private void Run(String cSQL, List<Object> oValues, Action<SqliteCommand> oAction)
        {
            SqliteConnection oConnection = _Connection;
            if (oConnection == null)
            {
                oConnection = new SqliteConnection("Data Source=" + _DbName + ";FailIfMissing=True");
                oConnection.Open();
                if (Writeable)
                {
                    _Connection = oConnection;
                    _Transaction = oConnection.BeginTransaction();
                }
            }
            try
            {
                using (SqliteCommand oCommand = oConnection.CreateCommand())
                {
                    oCommand.CommandText = cSQL;
                    oCommand.Transaction = _Transaction;
                    for (Int32 i = 0; i < oValues.Count; i++)
                    {
                        oCommand.Parameters.Add(new SqliteParameter("@p" + i, ToDb(oValues[i])));
                    }
                    oAction(oCommand);
                }
            }
            finally
            {
                if (oConnection != _Connection)
                {
                    oConnection.Dispose();
                }
            }
        }

        /// <summary>
        /// The columns of a table, in order, and which of them make its primary key.
        /// </summary>
        internal List<String> Columns(String cTable, Boolean bKeyOnly)
        {
            List<String> oColumns = new List<String>();
            foreach (Dictionary<String, Object> oRow in Query("PRAGMA table_info(" + cTable + ")", new List<Object>()))
            {
                if (!bKeyOnly || Convert.ToInt32(oRow["pk"]) > 0)
                {
                    oColumns.Add(Convert.ToString(oRow["name"]));
                }
            }
            return oColumns;
        }

        public List<EntityObject> RetrieveEntitys(CriteriaRetrieve oCriteria)
        {
            return RetrieveEntitys<EntityObject>(oCriteria);
        }

        public List<T> RetrieveEntitys<T>(CriteriaRetrieve oCriteria) where T : EntityObject
        {
            String cTable = TableName(oCriteria.EntityType);
            List<String> oColumns = Columns(cTable, false);
            List<Object> oValues = new List<Object>();
            String cSQL = "SELECT * FROM " + cTable;
            String cWhere = oCriteria.NewCondition().Where(oColumns, oValues);
            if (cWhere != "")
            {
                cSQL += " WHERE " + cWhere;
            }
            List<String> oOrder = new List<String>();
            foreach (KeyValuePair<String, Boolean> oKey in oCriteria.OrderKeys)
            {
                String cColumn = Condition.Column(oColumns, oKey.Key);
                if (cColumn != null)
                {
                    oOrder.Add(cColumn + (oKey.Value ? " ASC" : " DESC"));
                }
            }
            if (oOrder.Count > 0)
            {
                cSQL += " ORDER BY " + String.Join(", ", oOrder);
            }
            if (oCriteria.Top > 0)
            {
                cSQL += " LIMIT " + oCriteria.Top;
            }
            List<T> oEntitys = new List<T>();
            foreach (Dictionary<String, Object> oRow in Query(cSQL, oValues))
            {
                T oEntity = (T)Activator.CreateInstance(oCriteria.EntityType);
                Fill(oEntity, oRow);
                oEntitys.Add(oEntity);
            }
            return oEntitys;
        }

        public EntityObject RetrieveEntity(CriteriaRetrieve oCriteria)
        {
            List<EntityObject> oEntitys = RetrieveEntitys(oCriteria);
            return oEntitys.Count > 0 ? oEntitys[0] : null;
        }

        public void RetrieveEntity(EntityObject oEntity)
        {
            List<Object> oValues = new List<Object>();
            String cSQL = "SELECT * FROM " + TableName(oEntity.GetType()) + " WHERE " + KeyWhere(oEntity, oValues);
            List<Dictionary<String, Object>> oRows = Query(cSQL, oValues);
            if (oRows.Count > 0)
            {
                Fill(oEntity, oRows[0]);
            }
        }

        public void SaveChanges(EntityObject oEntity)
        {
            String cTable = TableName(oEntity.GetType());
            List<String> oKeys = Columns(cTable, true);
            List<String> oNames = new List<String>();
            List<String> oMarks = new List<String>();
            List<Object> oValues = new List<Object>();
            foreach (PropertyInfo oProperty in Mapped(oEntity.GetType()))
            {
                String cColumn = Mapping(oProperty).ColumnName;
                if (!oEntity.Verified || !oKeys.Contains(cColumn))
                {
                    oNames.Add(cColumn);
                    oMarks.Add(oEntity.Verified ? cColumn + " = @p" + oValues.Count : "@p" + oValues.Count);
                    oValues.Add(oProperty.GetValue(oEntity, null));
                }
            }
            if (oEntity.Verified)
            {
                Execute("UPDATE " + cTable + " SET " + String.Join(", ", oMarks) + " WHERE " + KeyWhere(oEntity, oValues), oValues);
            }
            else
            {
                Execute("INSERT INTO " + cTable + " (" + String.Join(", ", oNames) + ") VALUES (" + String.Join(", ", oMarks) + ")", oValues);
                oEntity.Verified = true;
            }
        }

        public void DeleteEntity(EntityObject oEntity)
        {
            List<Object> oValues = new List<Object>();
            Execute("DELETE FROM " + TableName(oEntity.GetType()) + " WHERE " + KeyWhere(oEntity, oValues), oValues);
            oEntity.Verified = false;
        }

        private String KeyWhere(EntityObject oEntity, List<Object> oValues)
        {
            List<String> oTerms = new List<String>();
            List<String> oKeys = Columns(TableName(oEntity.GetType()), true);
            foreach (PropertyInfo oProperty in Mapped(oEntity.GetType()))
            {
                if (oKeys.Contains(Mapping(oProperty).ColumnName))
                {
                    oTerms.Add(Mapping(oProperty).ColumnName + " = @p" + oValues.Count);
                    oValues.Add(oProperty.GetValue(oEntity, null));
                }
            }
            return String.Join(" AND ", oTerms);
        }

        private static void Fill(EntityObject oEntity, Dictionary<String, Object> oRow)
        {
            foreach (PropertyInfo oProperty in Mapped(oEntity.GetType()))
            {
                Object oValue;
                if (oRow.TryGetValue(Mapping(oProperty).ColumnName, out oValue))
                {
                    oProperty.SetValue(oEntity, FromDb(oValue, oProperty.PropertyType), null);
                }
            }
            oEntity.Verified = true;
        }

        private static Object FromDb(Object oValue, Type oType)
        {
            Boolean bNull = oValue == null || oValue is DBNull;
            if (oType == typeof(DateTime))
            {
                return bNull ? DateTime.MinValue : Convert.ToDateTime(oValue, CultureInfo.InvariantCulture);
            }
            if (oType == typeof(Decimal))
            {
                return bNull ? 0m : Convert.ToDecimal(oValue, CultureInfo.InvariantCulture);
            }
            if (oType == typeof(Int32))
            {
                return bNull ? 0 : Convert.ToInt32(oValue, CultureInfo.InvariantCulture);
            }
            return bNull ? "" : Convert.ToString(oValue, CultureInfo.InvariantCulture);
        }

        private static Object ToDb(Object oValue)
        {
            if (oValue is DateTime)
            {
                DateTime dValue = (DateTime)oValue;
                return dValue == DateTime.MinValue ? (Object)DBNull.Value : dValue.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            if (oValue is Decimal)
            {
                return ((Decimal)oValue).ToString(CultureInfo.InvariantCulture);
            }
            return oValue ?? DBNull.Value;
        }

        private static List<PropertyInfo> Mapped(Type oType)
        {
            List<PropertyInfo> oProperties = new List<PropertyInfo>();
            foreach (PropertyInfo oProperty in oType.GetProperties())
            {
                if (Mapping(oProperty) != null)
                {
                    oProperties.Add(oProperty);
                }
            }
            return oProperties;
        }

        private static AttributeMapping Mapping(PropertyInfo oProperty)
        {
            return (AttributeMapping)Attribute.GetCustomAttribute(oProperty, typeof(AttributeMapping));
        }

        private static String TableName(Type oType)
        {
            return Mapping(Mapped(oType)[0]).TableName;
        }
    }
}
