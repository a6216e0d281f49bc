// Stand-in for the framework's Ixlelin.Framework.UI (stubs/): a hidden field.
using System;
using System.Web.UI;

namespace Ixlelin.Framework.UI
{
    public class WebHideBox : AComponent
    {
        public override void Render(HtmlTextWriter objTextWriter, Boolean bEditable)
        {
            Input(objTextWriter, "hidden", Text, true);
        }
    }
}
