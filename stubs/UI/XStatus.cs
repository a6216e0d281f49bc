// Stand-in for the framework's Ixlelin.Framework.UI (stubs/): the status of the page and the event
// of the request.
using System;
using System.Web;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.UI
{
    public class XStatus
    {
        private static readonly String[] _Names = { "ZZLiveBlock", "LOGON_LANG", "ZZVIEW_STATUS_CODE", "ZZVIEW_STAGEU_CODE",
            "IsPostBack", "ZZEventArgs", "ZZEventStatus", "ZZEventStage", "ZZEventOpts" };
        private VContexts _Values = new VContexts();

        public void OnInit(HttpContext objHttpContext)
        {
            foreach (String cName in _Names)
            {
                _Values[cName] = objHttpContext.Request[cName];
            }
        }

        public String this[String cName]
        {
            get { return _Values[cName]; }
            set { _Values[cName] = value; }
        }
    }
}
