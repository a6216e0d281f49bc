// Stand-in for the framework's Ixlelin.Framework.UI (stubs/): the options of ZZOPTION.
using System;
using System.Collections.Generic;
using Dot.StreamObject;

namespace Ixlelin.Framework.UI
{
    public class XOption
    {
        private List<KeyValuePair<String, String>> _Option = new List<KeyValuePair<String, String>>();

        public String UID_CODE { get; set; }
        public StreamContext Trans { get; set; }
        public String OPT_CODE { get; set; }

        public List<KeyValuePair<String, String>> Option
        {
            get { return _Option; }
        }

        public void Process()
        {
            _Option = new List<KeyValuePair<String, String>>();
            foreach (Dictionary<String, Object> oRow in Trans.Query("SELECT OPT_VALUE, CAPTION FROM ZZOPTION WHERE OPT_CODE = @p0 ORDER BY ORDINAL",
                new List<Object> { OPT_CODE }))
            {
                _Option.Add(new KeyValuePair<String, String>(Convert.ToString(oRow["OPT_VALUE"]), Convert.ToString(oRow["CAPTION"])));
            }
        }
    }
}
