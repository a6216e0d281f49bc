// Stand-in for the framework's Ixlelin.Framework.UI (stubs/): a check box; it posts Y when ticked.
using System;
using System.Web.UI;

namespace Ixlelin.Framework.UI
{
    public class WebCheckBox : AComponent
    {
        public override void Render(HtmlTextWriter objTextWriter, Boolean bEditable)
        {
            Boolean bChecked = Array.IndexOf(new String[] { "YES", "Y", "1", "TRUE" }, Text.ToUpperInvariant()) >= 0;
            objTextWriter.Write("<input type=\"checkbox\" name=\"" + Encode(Name) + "\" value=\"Y\"" + (bChecked ? " checked" : "")
                + (bEditable ? "" : " disabled") + ">");
            if (!bEditable && bChecked)
            {
                Input(objTextWriter, "hidden", "Y", true);
            }
        }
    }
}
