// Stand-in for the framework's Ixlelin.Framework.UI (stubs/): a text area.
using System;
using System.Web;
using System.Web.UI;

namespace Ixlelin.Framework.UI
{
    public class WebMemoBox : AComponent
    {
        public override void Render(HtmlTextWriter objTextWriter, Boolean bEditable)
        {
            objTextWriter.Write("<textarea name=\"" + Encode(Name) + "\" cols=\"" + Length + "\"" + (bEditable ? "" : " readonly") + ">"
                + HttpUtility.HtmlEncode(Text) + "</textarea>");
        }
    }
}
