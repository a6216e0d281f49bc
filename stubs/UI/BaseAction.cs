// Stand-in for the framework's Ixlelin.Framework.UI (stubs/): the base of the page actions; Process
// hands the event of the request (ZZEventArgs) to its handler.
using System;
using System.Web;
using System.Web.UI;
using Dot.StreamObject;

namespace Ixlelin.Framework.UI
{
    public class BaseAction
    {
        public StreamContext Trans { get; set; }
        public String DbName { get; set; }
        public String ZZEventArgs { get; set; }
        public String ZZVIEW_STATUS_CODE { get; set; }

        public virtual void OnInit(HttpContext objHttpContext)
        {
        }

        public virtual void Process()
        {
            String cArgs = ZZEventArgs ?? "";
            Int32 iComma = cArgs.IndexOf(',');
            String cAction = iComma < 0 ? cArgs : cArgs.Substring(0, iComma);
            String cCode = iComma < 0 ? "" : cArgs.Substring(iComma + 1);
            switch (cAction)
            {
                case "":
                case "RETRIEVE":
                    OnRetrieve(cCode);
                    break;
                case "DEFAULT":
                    OnDefault();
                    break;
                case "ADDNEW":
                    OnAddNew();
                    break;
                case "UPDATE":
                    OnUpdate();
                    break;
                case "DELETE":
                    OnDelete();
                    break;
                default:
                    OnUserDef(cAction, cCode);
                    break;
            }
        }

        public virtual void Render(HtmlTextWriter objTextWriter)
        {
        }

        public virtual void OnRetrieve(String cDefined_Code)
        {
        }

        public virtual void OnDefault()
        {
        }

        public virtual void OnAddNew()
        {
        }

        public virtual void OnUpdate()
        {
        }

        public virtual void OnDelete()
        {
        }

        public virtual void OnUserDef(String cAction_Code, String cDefined_Code)
        {
        }
    }
}
