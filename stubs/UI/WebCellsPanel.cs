// Stand-in for the framework's Ixlelin.Framework.UI (stubs/): the grid. It runs its ZZUSQL query and
// keeps the rows of its page; each row picks its record (RETRIEVE,PICKUP), and the row whose key is
// Pointer_Value is marked.
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using Dot.StreamObject;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.UI
{
    public class WebCellsPanel
    {
        private List<String[]> _Clauses = new List<String[]>();
        private Wxf _Wxf = new Wxf();
        private Int32 _Pages = 1;

        public String Name { get; set; }
        public String UID_CODE { get; set; }
        public String USQL_CODE { get; set; }
        public String STATUS_CODE { get; set; }
        public Boolean IsRender { get; set; }
        public String DbName { get; set; }
        public Int32 PageSize { get; set; }
        public String ZZMUKI_EDITION { get; set; }
        public Boolean WxfLook_Up { get; set; }
        public StreamContext Trans { get; set; }
        public VContexts VIEW_STATUS { get; set; }
        public String VIEW_STATUS_CODE { get; set; }
        public String VIEW_STAGEU_CODE { get; set; }
        public String ZZEventArgs { get; set; }
        public String Pointer_Value { get; set; }

        public WebCellsPanel()
        {
            VIEW_STATUS = new VContexts();
        }

        public void OnInit(HttpContext objHttpContext)
        {
            VIEW_STATUS["PAGE"] = objHttpContext.Request[Name + "_Page"];
        }

        public void AddXWhereClause(String cKind, String cColumns, String cText)
        {
            _Clauses.Add(new String[] { cKind, cColumns, cText });
        }

        public void Process()
        {
            ZZSQLStatement oZZSQLStatement = new ZZSQLStatement();
            oZZSQLStatement.Trans = Trans;
            oZZSQLStatement.UID_CODE = UID_CODE;
            oZZSQLStatement.Process(USQL_CODE);
            ZZQLite oZZQLite = oZZSQLStatement.oZZQLite;
            foreach (String[] cClause in _Clauses)
            {
                oZZQLite.AddXWhereClause(cClause[0], cClause[1], cClause[2]);
            }
            oZZQLite.Make();

            QueryRows oQueryRows = new QueryRows(Trans);
            oQueryRows.CommandText = oZZQLite.SQLStatement;
            oQueryRows.Open();
            ZZCOLUMN oZZCOLUMN = new ZZCOLUMN();
            oZZCOLUMN.Trans = Trans;
            _Wxf = new Wxf();
            _Wxf.XDeclareStart();
            oZZQLite.AttributeMappings.ForEach(_Wxf.XDeclare);
            _Wxf.XDeclareFinal();
            Int32 iRow = 0;
            Int32 iPage = Math.Max(1, VIEW_STATUS.getInteger("PAGE"));
            for (; !oQueryRows.EOF; oQueryRows.MoveNext(), iRow++)
            {
                if (PageSize > 0 && iRow / PageSize + 1 != iPage)
                {
                    continue;
                }
                _Wxf.AddNew();
                List<String> oKeys = new List<String>();
                for (Int32 i = 0; i < oZZQLite.AttributeMappings.Count; i++)
                {
                    AttributeMapping oMapping = oZZQLite.AttributeMappings[i];
                    _Wxf[oMapping.Name] = oQueryRows[i];
                    oZZCOLUMN.getDefault(oMapping.TableName, oMapping.ColumnName);
                    if (oZZCOLUMN.PK_COLUMN_BIT)
                    {
                        oKeys.Add(ZZGeneral.Base64Encoder(oMapping.ColumnName + "=" + oQueryRows[i]));
                    }
                }
                _Wxf.PK_DATA = String.Join("|", oKeys);
                _Wxf.Update();
            }
            oQueryRows.Close();
            _Pages = PageSize > 0 ? Math.Max(1, (iRow + PageSize - 1) / PageSize) : 1;
            VIEW_STATUS["PAGE"] = Math.Min(iPage, _Pages).ToString();
        }

        public void Render(HtmlTextWriter objTextWriter, ZZCaptions oCaptions)
        {
            if (!IsRender)
            {
                return;
            }
            objTextWriter.Write("<table class=\"grid\"><tr><th></th>");
            foreach (AttributeMapping oMapping in _Wxf.Columns)
            {
                objTextWriter.Write("<th>" + HttpUtility.HtmlEncode(oCaptions.Caption(UID_CODE, "lbl_" + oMapping.ColumnName)) + "</th>");
            }
            objTextWriter.Write("</tr>");
            for (Int32 i = 0; i < _Wxf.Rows.Count; i++)
            {
                Boolean bPointer = _Wxf.Keys[i] == Pointer_Value;
                objTextWriter.Write("<tr" + (bPointer ? " class=\"pointer\"" : "") + "><td>"
                    + WebBTNS.Button(bPointer ? ">" : "Pick", "RETRIEVE,PICKUP", "VIEW", _Wxf.Keys[i], "") + "</td>");
                foreach (AttributeMapping oMapping in _Wxf.Columns)
                {
                    objTextWriter.Write("<td>" + HttpUtility.HtmlEncode(Convert.ToString(_Wxf.Rows[i][oMapping.Name])) + "</td>");
                }
                objTextWriter.Write("</tr>");
            }
            Int32 iPage = VIEW_STATUS.getInteger("PAGE");
            objTextWriter.Write("</table><div class=\"pages\">");
            if (iPage > 1)
            {
                objTextWriter.Write(WebBTNS.Button("Previous page", "RETRIEVE", "VIEW", "", "name=\"" + Name + "_Page\" value=\"" + (iPage - 1) + "\""));
            }
            objTextWriter.Write(" Page " + iPage + " of " + _Pages + " ");
            if (iPage < _Pages)
            {
                objTextWriter.Write(WebBTNS.Button("Next page", "RETRIEVE", "VIEW", "", "name=\"" + Name + "_Page\" value=\"" + (iPage + 1) + "\""));
            }
            objTextWriter.Write("</div>");
        }
    }
}
