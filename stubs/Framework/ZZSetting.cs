// Stand-in for the framework's Ixlelin.Framework.Business (stubs/): the settings of ZZSETTING.
using System;
using System.Collections.Generic;
using Dot.StreamObject;

namespace Ixlelin.Framework.Business
{
    public class ZZSetting
    {
        public String ZZLOGON_ID { get; set; }
        public StreamContext Trans { get; set; }

        public Boolean getBoolean(String cSETTING_CODE, String cDefault)
        {
            List<Dictionary<String, Object>> oRows = Trans.Query("SELECT SETTING_VALUE FROM ZZSETTING WHERE SETTING_CODE = @p0",
                new List<Object> { cSETTING_CODE });
            String cValue = oRows.Count > 0 ? Convert.ToString(oRows[0]["SETTING_VALUE"]) : cDefault;
            return cValue.Trim().ToUpperInvariant() == "YES";
        }
    }
}
