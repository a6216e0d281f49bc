// Stand-in for the framework's Dot.StreamObject (stubs/): a where clause. Its own terms are ANDed;
// its sub-conditions are ORed together, and that group is ANDed with the terms.
using System;
using System.Collections.Generic;

namespace Dot.StreamObject
{
    public class Condition
    {
        private List<String[]> _Terms = new List<String[]>();
        private List<Condition> _Conditions = new List<Condition>();

        public void Equals(String cColumn, String cValue)
        {
            _Terms.Add(new String[] { cColumn, "{0} = {1}", cValue });
        }

        public void GreaterThan(String cColumn, String cValue)
        {
            _Terms.Add(new String[] { cColumn, "{0} > {1}", cValue });
        }

        public void LessThan(String cColumn, String cValue)
        {
            _Terms.Add(new String[] { cColumn, "{0} < {1}", cValue });
        }

        public void Expression(String cColumn, String cText)
        {
            _Terms.Add(new String[] { cColumn, "{0} LIKE '%' || {1} || '%'", cText });
        }

        public Condition NewCondition()
        {
            Condition oCondition = new Condition();
            _Conditions.Add(oCondition);
            return oCondition;
        }

        /// <summary>
        /// The SQL of this condition over the given columns, "" when it has no term. A term whose
        /// column is not one of them is ignored; values are added to oValues as parameters.
        /// </summary>
        internal String Where(List<String> oColumns, List<Object> oValues)
        {
            List<String> oParts = new List<String>();
            foreach (String[] cTerm in _Terms)
            {
                String cColumn = Column(oColumns, cTerm[0]);
                if (cColumn != null)
                {
                    oParts.Add(String.Format(cTerm[1], cColumn, "@p" + oValues.Count));
                    oValues.Add(cTerm[2]);
                }
            }
            List<String> oOrs = new List<String>();
            foreach (Condition oCondition in _Conditions)
            {
                String cWhere = oCondition.Where(oColumns, oValues);
                if (cWhere != "")
                {
                    oOrs.Add("(" + cWhere + ")");
                }
            }
            if (oOrs.Count > 0)
            {
                oParts.Add("(" + String.Join(" OR ", oOrs) + ")");
            }
            return String.Join(" AND ", oParts);
        }

        /// <summary>
        /// The real column that TABLE.COLUMN or COLUMN names, or null.
        /// </summary>
        internal static String Column(List<String> oColumns, String cName)
        {
            String cColumn = (cName ?? "").Substring((cName ?? "").LastIndexOf('.') + 1).Trim();
            foreach (String cReal in oColumns)
            {
                if (String.Equals(cReal, cColumn, StringComparison.OrdinalIgnoreCase))
                {
                    return cReal;
                }
            }
            return null;
        }
    }
}
