// Stand-in for the framework's Ixlelin.Framework.UI (stubs/): the page. It loads the posted values
// into the controls and writes one plain HTML page with one form: the status, the toolbar, the
// lookup, the messages, the form's controls, the auth captions and the grid.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using Dot.StreamObject;
using Ixlelin.Framework.Business;

namespace Ixlelin.Framework.UI
{
    public class Window
    {
        private WebPanels _Panels;
        private WebLookup _Lookup;
        private List<XForm> _Forms = new List<XForm>();
        private List<WebCellsPanel> _WxfPanels = new List<WebCellsPanel>();
        private List<WebBTNS> _ToolBars = new List<WebBTNS>();

        public StreamContext Trans { get; set; }
        public String ZZLiveBlock { get; set; }
        public String LOGON_LANG { get; set; }
        public String DbName { get; set; }
        public String UID_CODE { get; set; }
        public String Template { get; set; }
        public String VIEW_STATUS_CODE { get; set; }
        public String VIEW_STAGEU_CODE { get; set; }
        public XStatus WindowsStatus { get; set; }
        public List<LogisticException> Exceptions { get; set; }

        public void AddPanels(WebPanels oPanels)
        {
            _Panels = oPanels;
        }

        public void AddLookUp(WebLookup oLookup)
        {
            _Lookup = oLookup;
        }

        public void AddWebForm(XForm oForm)
        {
            _Forms.Add(oForm);
        }

        public void AddWxfPanel(WebCellsPanel oPanel)
        {
            _WxfPanels.Add(oPanel);
        }

        public void AddToolBar(WebBTNS oToolBar)
        {
            _ToolBars.Add(oToolBar);
        }

        public void OnInit(HttpContext objHttpContext)
        {
            List<AComponent> oComponents = _Forms.SelectMany(oForm => oForm.Objects).ToList();
            if (_Lookup != null)
            {
                oComponents.Add(_Lookup);
                if (_Lookup.XWebOption != null)
                {
                    oComponents.Add(_Lookup.XWebOption);
                }
            }
            foreach (AComponent oComponent in oComponents)
            {
                oComponent.Text = objHttpContext.Request[oComponent.Name];
            }
        }

        public void Render(HtmlTextWriter objTextWriter)
        {
            objTextWriter.Write("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + HttpUtility.HtmlEncode(UID_CODE)
                + "</title><style>.pointer{font-weight:bold;background:#ffd}.exceptions{color:#b00}</style></head><body>");
            objTextWriter.Write("<form method=\"post\" action=\"?\">");
            foreach (String cName in new String[] { "ZZLiveBlock", "ZZVIEW_STATUS_CODE", "ZZVIEW_STAGEU_CODE" })
            {
                Hidden(objTextWriter, cName, WindowsStatus[cName]);
            }
            Hidden(objTextWriter, "LOGON_LANG", LOGON_LANG);
            Hidden(objTextWriter, "IsPostBack", "YES");
            _ToolBars.ForEach(oToolBar => oToolBar.Render(objTextWriter));
            if (_Lookup != null)
            {
                _Lookup.Render(objTextWriter, true);
            }
            objTextWriter.Write("<ul class=\"exceptions\">");
            foreach (LogisticException oException in Exceptions ?? new List<LogisticException>())
            {
                objTextWriter.Write("<li>" + HttpUtility.HtmlEncode(oException.Name + " " + oException.Logistic + " " + oException.Refx) + "</li>");
            }
            objTextWriter.Write("</ul>");
            foreach (XForm oForm in _Forms)
            {
                objTextWriter.Write("<table class=\"form\"><tr>");
                foreach (AComponent oComponent in oForm.Objects.OrderBy(oObject => oObject.Index))
                {
                    if (oComponent is WebHideBox || oComponent.STATUS_CODE == "HIDDEN")
                    {
                        oComponent.Render(objTextWriter, true);
                        continue;
                    }
                    if (oComponent.NEW_LINE)
                    {
                        objTextWriter.Write("</tr><tr>");
                    }
                    objTextWriter.Write("<th>" + HttpUtility.HtmlEncode(oComponent.Caption) + (oComponent.Compulsory ? " *" : "")
                        + "</th><td colspan=\"" + Math.Max(1, oComponent.COLSPAN) + "\">");
                    oComponent.Render(objTextWriter, oComponent.Editable(VIEW_STATUS_CODE));
                    objTextWriter.Write("</td>");
                }
                objTextWriter.Write("</tr><tr>");
                foreach (WebCaption oCaption in oForm.AuthObjects)
                {
                    if (oCaption.NEW_LINE)
                    {
                        objTextWriter.Write("</tr><tr>");
                    }
                    objTextWriter.Write("<th>" + HttpUtility.HtmlEncode(oCaption.Caption) + "</th><td>");
                    oCaption.Render(objTextWriter, false);
                    objTextWriter.Write("</td>");
                }
                objTextWriter.Write("</tr></table>");
            }
            ZZCaptions oCaptions = new ZZCaptions();
            oCaptions.DbName = DbName;
            oCaptions.LoadCaption();
            _WxfPanels.ForEach(oPanel => oPanel.Render(objTextWriter, oCaptions));
            objTextWriter.Write("</form></body></html>");
        }

        private static void Hidden(HtmlTextWriter objTextWriter, String cName, String cValue)
        {
            objTextWriter.Write("<input type=\"hidden\" name=\"" + cName + "\" value=\"" + HttpUtility.HtmlAttributeEncode(cValue ?? "") + "\">");
        }
    }
}
