// Stand-in for the framework's Ixlelin.Framework.UI (stubs/): a select. It posts its first option
// when none is chosen, also when it is not shown (STATUS_CODE HIDDEN) or not editable.
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;

namespace Ixlelin.Framework.UI
{
    public class WebOption : AComponent
    {
        private List<KeyValuePair<String, String>> _Option = new List<KeyValuePair<String, String>>();

        public String VIEW_STATUS_CODE { get; set; }
        public String VIEW_STAGEU_CODE { get; set; }

        public List<KeyValuePair<String, String>> Option
        {
            get { return _Option; }
            set { _Option = value; }
        }

        public void Add(String cValue, String cCaption)
        {
            _Option.Add(new KeyValuePair<String, String>(cValue, cCaption));
        }

        public override void Render(HtmlTextWriter objTextWriter, Boolean bEditable)
        {
            String cValue = Text != "" || _Option.Count == 0 ? Text : _Option[0].Key;
            if (STATUS_CODE != "HIDDEN")
            {
                objTextWriter.Write("<select name=\"" + Encode(Name) + "\"" + (bEditable ? "" : " disabled") + ">");
                foreach (KeyValuePair<String, String> oOption in _Option)
                {
                    objTextWriter.Write("<option value=\"" + Encode(oOption.Key) + "\"" + (oOption.Key == cValue ? " selected" : "") + ">"
                        + HttpUtility.HtmlEncode(oOption.Value) + "</option>");
                }
                objTextWriter.Write("</select>");
            }
            if (STATUS_CODE == "HIDDEN" || !bEditable)
            {
                Input(objTextWriter, "hidden", cValue, true);
            }
        }
    }
}
