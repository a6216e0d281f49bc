// Stand-in for the framework's Ixlelin.Framework.UI (stubs/): the tab manager. It keeps the panels of
// each screen in memory for the life of the process.
using System;
using System.Collections.Generic;
using Dot.StreamObject;

namespace Ixlelin.Framework.UI
{
    public class dbTab
    {
        private static Dictionary<String, WebPanels> _Panels = new Dictionary<String, WebPanels>();

        public String UID_CODE { get; set; }
        public StreamContext Trans { get; set; }
        public WebPanels Panels { get; private set; }

        public void Create()
        {
            lock (_Panels)
            {
                if (!_Panels.ContainsKey(UID_CODE))
                {
                    _Panels[UID_CODE] = new WebPanels();
                }
                Panels = _Panels[UID_CODE];
            }
        }
    }
}
