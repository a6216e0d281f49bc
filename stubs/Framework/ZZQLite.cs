// Stand-in for the framework's Ixlelin.Framework.Business (stubs/): builds the statement of a ZZUSQL
// query, its where clauses taking values as parameters.
using System;
using System.Collections.Generic;
using Dot.StreamObject;

namespace Ixlelin.Framework.Business
{
    public class ZZQLite
    {
        private StreamContext _Trans;
        private String _TABLE_NAME;
        private String _COLUMN_LIST;
        private String _ORDER_BY;
        private Int32 _Restrict;
        private List<String[]> _Clauses = new List<String[]>();

        internal ZZQLite(StreamContext oTrans, String cTABLE_NAME, String cCOLUMN_LIST, String cORDER_BY, Int32 iRestrict)
        {
            _Trans = oTrans;
            _TABLE_NAME = cTABLE_NAME;
            _COLUMN_LIST = cCOLUMN_LIST;
            _ORDER_BY = cORDER_BY;
            _Restrict = iRestrict;
            AttributeMappings = new List<AttributeMapping>();
        }

        public String SQLStatement { get; private set; }
        public List<AttributeMapping> AttributeMappings { get; private set; }

        public void AddXWhereClause(String cKind, String cColumns, String cText)
        {
            if (!String.IsNullOrEmpty(cColumns) && !String.IsNullOrEmpty(cText))
            {
                _Clauses.Add(new String[] { cKind, cColumns, cText });
            }
        }

        public void Make()
        {
            List<String> oColumns = _Trans.Columns(_TABLE_NAME, false);
            List<String> oSelect = new List<String>();
            AttributeMappings.Clear();
            foreach (String cName in _COLUMN_LIST.Split(';'))
            {
                String cColumn = Condition.Column(oColumns, cName);
                if (cColumn != null)
                {
                    oSelect.Add(cColumn);
                    AttributeMappings.Add(new AttributeMapping { TableName = _TABLE_NAME, ColumnName = cColumn });
                }
            }
            List<Object> oValues = new List<Object>();
            List<String> oWheres = new List<String>();
            foreach (String[] cClause in _Clauses)
            {
                List<String> oOrs = new List<String>();
                String[] cNames = cClause[0] == "ZZLOOKUP_ANY_COLUMN" ? cClause[1].Split(';') : new String[] { cClause[1] };
                foreach (String cName in cNames)
                {
                    String cColumn = Condition.Column(oColumns, cName);
                    if (cColumn != null)
                    {
                        oOrs.Add(cColumn + " LIKE '%' || @p" + oValues.Count + " || '%'");
                        oValues.Add(cClause[2]);
                    }
                }
                if (oOrs.Count > 0)
                {
                    oWheres.Add("(" + String.Join(" OR ", oOrs) + ")");
                }
            }
            String cSQL = "SELECT " + String.Join(", ", oSelect) + " FROM " + _TABLE_NAME;
            if (oWheres.Count > 0)
            {
                cSQL += " WHERE " + String.Join(" AND ", oWheres);
            }
            if (!String.IsNullOrEmpty(_ORDER_BY))
            {
                cSQL += " ORDER BY " + _ORDER_BY;
            }
            if (_Restrict > 0)
            {
                cSQL += " LIMIT " + _Restrict;
            }
            SQLStatement = cSQL;
            _Trans.Parameters = oValues;
        }
    }
}
