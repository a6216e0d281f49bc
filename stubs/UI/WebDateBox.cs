// Stand-in for the framework's Ixlelin.Framework.UI (stubs/): a date box.
using System;
using System.Web.UI;

namespace Ixlelin.Framework.UI
{
    public class WebDateBox : AComponent
    {
        public override void Render(HtmlTextWriter objTextWriter, Boolean bEditable)
        {
            Input(objTextWriter, "date", Text, bEditable);
        }
    }
}
