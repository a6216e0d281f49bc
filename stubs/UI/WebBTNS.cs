// Stand-in for the framework's Ixlelin.Framework.UI (stubs/): a bar of buttons. A button posts the
// form with its event (ZZEventArgs, ZZEventStatus, ZZEventStage) in the address it posts to.
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;

namespace Ixlelin.Framework.UI
{
    public class WebBTNS
    {
        private List<String[]> _Buttons = new List<String[]>();

        public void Add(String cCaption, String cEventArgs, String cEventStatus)
        {
            _Buttons.Add(new String[] { cCaption, cEventArgs, cEventStatus });
        }

        public void Render(HtmlTextWriter objTextWriter)
        {
            objTextWriter.Write("<div class=\"toolbar\">");
            foreach (String[] cButton in _Buttons)
            {
                objTextWriter.Write(Button(cButton[0], cButton[1], cButton[2], "", ""));
            }
            objTextWriter.Write("</div>");
        }

        internal static String Button(String cCaption, String cEventArgs, String cEventStatus, String cEventOpts, String cAttributes)
        {
            String cQuery = "?ZZEventArgs=" + HttpUtility.UrlEncode(cEventArgs) + "&ZZEventStatus=" + cEventStatus + "&ZZEventStage=" + cEventStatus;
            if (cEventOpts != "")
            {
                cQuery += "&ZZEventOpts=" + HttpUtility.UrlEncode(cEventOpts);
            }
            return "<button type=\"submit\" formaction=\"" + HttpUtility.HtmlAttributeEncode(cQuery) + "\""
                + (cAttributes != "" ? " " + cAttributes : "") + ">" + HttpUtility.HtmlEncode(cCaption) + "</button>";
        }
    }
}
