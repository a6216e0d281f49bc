// Stand-in for the framework's Ixlelin.Framework.Util (stubs/): conversions between values and text.
using System;
using System.Globalization;
using Dot.StreamObject;

namespace Ixlelin.Framework.Util
{
    public class XConvert
    {
        public String ZZLiveBlock { get; set; }
        public StreamContext Trans { get; set; }

        public String ToString(Object oValue)
        {
            return Convert.ToString(oValue, CultureInfo.InvariantCulture) ?? "";
        }

        public Decimal ToDecimal(String cText)
        {
            Decimal dValue;
            return Decimal.TryParse(cText, NumberStyles.Number, CultureInfo.InvariantCulture, out dValue) ? dValue : 0;
        }

        public String ToDateTimeString(DateTime dValue)
        {
            return dValue == DateTime.MinValue ? "" : dValue.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
