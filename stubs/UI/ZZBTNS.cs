// Stand-in for the framework's Ixlelin.Framework.UI (stubs/): the user and report buttons. A plain
// stand-in: the page never adds them, so it makes none.
using System;
using Dot.StreamObject;

namespace Ixlelin.Framework.UI
{
    public class ZZBTNS
    {
        public String BTNS_CODE { get; set; }
        public String UID_CODE { get; set; }
        public String BTN_CLASS_CODE { get; set; }
        public StreamContext Trans { get; set; }
        public String DATA_STATUS_CODE { get; set; }
        public String VIEW_STAGEU_CODE { get; set; }

        public void Process()
        {
        }
    }
}
