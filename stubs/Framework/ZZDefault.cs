// Stand-in for the framework's Ixlelin.Framework.Business (stubs/): the defaults of ZZDEFAULT.
using System;
using System.Collections.Generic;
using System.Globalization;
using Dot.StreamObject;

namespace Ixlelin.Framework.Business
{
    public class ZZDefault
    {
        public String UID_CODE { get; set; }
        public String ZZLiveBlock { get; set; }
        public StreamContext Trans { get; set; }
        public String ZZLOGON_ID { get; set; }

        public String getDefault(String cColumn, String cValue)
        {
            return String.IsNullOrEmpty(cValue) ? DefaultValue(cColumn) : cValue;
        }

        public Decimal getDefault(String cColumn, Decimal dValue)
        {
            Decimal dDefault;
            if (dValue == 0 && Decimal.TryParse(DefaultValue(cColumn), NumberStyles.Number, CultureInfo.InvariantCulture, out dDefault))
            {
                return dDefault;
            }
            return dValue;
        }

        private String DefaultValue(String cColumn)
        {
            List<Dictionary<String, Object>> oRows = Trans.Query("SELECT DEFAULT_VALUE FROM ZZDEFAULT WHERE UID_CODE = @p0 AND COLUMN_NAME = @p1",
                new List<Object> { UID_CODE, cColumn });
            return oRows.Count > 0 ? Convert.ToString(oRows[0]["DEFAULT_VALUE"], CultureInfo.InvariantCulture) : "";
        }
    }
}
