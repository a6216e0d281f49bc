// Stand-in for the framework's Ixlelin.Framework.Util (stubs/): named values.
using System;
using System.Collections.Generic;

namespace Ixlelin.Framework.Util
{
    public class VContexts
    {
        private Dictionary<String, String> _Values = new Dictionary<String, String>(StringComparer.OrdinalIgnoreCase);

        public String this[String cName]
        {
            get { return getValue(cName); }
            set { _Values[cName] = value ?? ""; }
        }

        public Int32 Count
        {
            get { return _Values.Count; }
        }

        public String getValue(String cName)
        {
            return _Values.ContainsKey(cName) ? _Values[cName] : "";
        }

        public Int32 getInteger(String cName)
        {
            Int32 iValue;
            return Int32.TryParse(getValue(cName), out iValue) ? iValue : 0;
        }

        internal static VContexts From(Dictionary<String, Object> oRow)
        {
            VContexts oVContexts = new VContexts();
            foreach (KeyValuePair<String, Object> oValue in oRow)
            {
                oVContexts[oValue.Key] = Convert.ToString(oValue.Value, System.Globalization.CultureInfo.InvariantCulture);
            }
            return oVContexts;
        }

        public Boolean getBoolean(String cName)
        {
            String cValue = getValue(cName).ToUpperInvariant();
            return cValue == "YES" || cValue == "Y" || cValue == "1" || cValue == "TRUE";
        }
    }
}
