// Stand-in for the framework's Ixlelin.Framework.UI (stubs/): read-only text.
using System;
using System.Web;
using System.Web.UI;

namespace Ixlelin.Framework.UI
{
    public class WebCaption : AComponent
    {
        public override void Render(HtmlTextWriter objTextWriter, Boolean bEditable)
        {
            objTextWriter.Write("<span id=\"" + Encode(Name) + "\">" + HttpUtility.HtmlEncode(Text) + "</span>");
        }
    }
}
