// Stand-in for the framework's Ixlelin.Framework.UI (stubs/): a number box of Decimal_Point decimals.
using System;
using System.Web.UI;

namespace Ixlelin.Framework.UI
{
    public class WebFloatBox : AComponent
    {
        public override void Render(HtmlTextWriter objTextWriter, Boolean bEditable)
        {
            String cStep = Decimal_Point > 0 ? "0." + new String('0', Decimal_Point - 1) + "1" : "1";
            Input(objTextWriter, "number", Text, bEditable, " step=\"" + cStep + "\"");
        }
    }
}
