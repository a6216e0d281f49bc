// Stand-in for the framework's Ixlelin.Framework.UI (stubs/): the base of the controls; a text box.
using System;
using System.Web;
using System.Web.UI;

namespace Ixlelin.Framework.UI
{
    public class AComponent
    {
        private String _Text = "";

        public String Name { get; set; }
        public String Caption { get; set; }
        public Int32 Length { get; set; }
        public Int32 Height { get; set; }
        public Int32 Decimal_Point { get; set; }
        public String STATUS_CODE { get; set; }
        public Boolean Compulsory { get; set; }
        public Int32 COLSPAN { get; set; }
        public Int32 ROWSPAN { get; set; }
        public Int32 Index { get; set; }
        public Boolean NEW_LINE { get; set; }
        public Boolean NEW_CELL { get; set; }
        public Boolean LINE_REVEAL { get; set; }
        public String OnBlurEvents { get; set; }

        public String Text
        {
            get { return _Text; }
            set { _Text = value ?? ""; }
        }

        /// <summary>
        /// Whether the comma list STATUS_CODE names the view status.
        /// </summary>
        public Boolean Editable(String cVIEW_STATUS_CODE)
        {
            return Array.IndexOf((STATUS_CODE ?? "").Split(','), cVIEW_STATUS_CODE) >= 0;
        }

        public virtual void Render(HtmlTextWriter objTextWriter, Boolean bEditable)
        {
            Input(objTextWriter, "text", Text, bEditable);
        }

        protected void Input(HtmlTextWriter objTextWriter, String cType, String cValue, Boolean bEditable, String cAttributes = "")
        {
            objTextWriter.Write("<input type=\"" + cType + "\" name=\"" + Encode(Name) + "\" value=\"" + Encode(cValue) + "\""
                + (Length > 0 ? " size=\"" + Length + "\"" : "") + cAttributes + (bEditable ? "" : " readonly") + ">");
        }

        protected static String Encode(String cText)
        {
            return HttpUtility.HtmlAttributeEncode(cText ?? "");
        }
    }
}
