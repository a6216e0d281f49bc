// Stand-in for the framework's Ixlelin.Framework.UI (stubs/): the toolbar of a screen; BASIC holds
// the buttons that browse, add, change and delete a record.
using System;
using Dot.StreamObject;

namespace Ixlelin.Framework.UI
{
    public class dbToolbar
    {
        private WebBTNS _XWebBTNS = new WebBTNS();

        public String BTNS_CODE { get; set; }
        public String UID_CODE { get; set; }
        public StreamContext Trans { get; set; }
        public String DATA_STATUS_CODE { get; set; }

        public WebBTNS XWebBTNS
        {
            get { return _XWebBTNS; }
        }

        public void Process()
        {
            if (Array.IndexOf((BTNS_CODE ?? "").Split(';'), "BASIC") < 0)
            {
                return;
            }
            _XWebBTNS.Add("First", "RETRIEVE,FIRST", "VIEW");
            _XWebBTNS.Add("Previous", "RETRIEVE,PREV", "VIEW");
            _XWebBTNS.Add("Next", "RETRIEVE,NEXT", "VIEW");
            _XWebBTNS.Add("Last", "RETRIEVE,LAST", "VIEW");
            _XWebBTNS.Add("New", "DEFAULT", "ADDNEW");
            _XWebBTNS.Add("Add", "ADDNEW", "VIEW");
            if (DATA_STATUS_CODE == "Verified")
            {
                _XWebBTNS.Add("Edit", "RETRIEVE", "UPDATE");
            }
            _XWebBTNS.Add("Save", "UPDATE", "VIEW");
            if (DATA_STATUS_CODE == "Verified")
            {
                _XWebBTNS.Add("Delete", "DELETE", "VIEW");
            }
            _XWebBTNS.Add("Cancel", "RETRIEVE,CANCEL", "VIEW");
        }
    }
}
