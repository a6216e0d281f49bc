// Stand-in for the framework's Ixlelin.Framework.UI (stubs/): the search box, its column select and
// a Search button (RETRIEVE,LOOKUP).
using System;
using System.Web.UI;
using Dot.StreamObject;

namespace Ixlelin.Framework.UI
{
    public class WebLookup : AComponent
    {
        public WebLookup()
        {
            Name = "Txt_ZZLookup";
        }

        public String UGET_CODE { get; set; }
        public StreamContext Trans { get; set; }
        public String DbName { get; set; }
        public WebOption XWebOption { get; set; }

        public override void Render(HtmlTextWriter objTextWriter, Boolean bEditable)
        {
            objTextWriter.Write("<div class=\"lookup\">");
            Input(objTextWriter, "search", Text, true);
            if (XWebOption != null)
            {
                XWebOption.Render(objTextWriter, XWebOption.Editable(XWebOption.VIEW_STATUS_CODE));
            }
            objTextWriter.Write(WebBTNS.Button("Search", "RETRIEVE,LOOKUP", "VIEW", "", "") + "</div>");
        }
    }
}
