// Stand-in for the framework's Ixlelin.Framework.UI (stubs/): the user and report buttons of ZZBTNS,
// by the sets of BTNS_CODE (';' list) and the class BTN_CLASS_CODE.
using System;
using System.Collections.Generic;
using Dot.StreamObject;

namespace Ixlelin.Framework.UI
{
    public class ZZBTNS
    {
        private WebBTNS _XWebBTNS = new WebBTNS();

        public String BTNS_CODE { get; set; }
        public String UID_CODE { get; set; }
        public String BTN_CLASS_CODE { get; set; }
        public StreamContext Trans { get; set; }
        public String DATA_STATUS_CODE { get; set; }
        public String VIEW_STAGEU_CODE { get; set; }

        public WebBTNS XWebBTNS
        {
            get { return _XWebBTNS; }
        }

        public void Process()
        {
            _XWebBTNS = new WebBTNS();
            foreach (String cBtns_Code in (BTNS_CODE ?? "").Split(';'))
            {
                foreach (Dictionary<String, Object> oRow in Trans.Query("SELECT CAPTION, EVENT_ARGS, EVENT_STATUS FROM ZZBTNS"
                    + " WHERE BTNS_CODE = @p0 AND BTN_CLASS_CODE = @p1 ORDER BY ORDINAL", new List<Object> { cBtns_Code, BTN_CLASS_CODE }))
                {
                    _XWebBTNS.Add(Convert.ToString(oRow["CAPTION"]), Convert.ToString(oRow["EVENT_ARGS"]), Convert.ToString(oRow["EVENT_STATUS"]));
                }
            }
        }
    }
}
