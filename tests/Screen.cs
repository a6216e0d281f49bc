using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using Ixlelin.Framework.Util;
using Ixlelin.UserPanel;
using Mono.Data.Sqlite;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Ixlelin.Tests
{
    /// <summary>
    /// A fresh database for each test, and the page served as the host serves it.
    /// </summary>
    public static class Screen
    {
        public const String Rights = "INSERT INTO ZZLIVE (LIVE_BLOCK, LOGON_ID, SECURITY_CODE1, SECURITY_RIGHT) VALUES ('T', 'TESTER', 'HK', 70);"
            + "INSERT INTO ZZRIGHT VALUES ('UID02113A', 'TESTER', 'ACCESS'), ('UID02113A', 'TESTER', 'ADDNEW'), ('UID02113A', 'TESTER', 'UPDATE'),"
            + " ('UID02113A', 'TESTER', 'DELETE'), ('UID02113A', 'TESTER', 'SECURITY_CODE');";

        public static void Database(String cSQL)
        {
            String cDbName = ZZGeneral.DbName();
            File.Delete(cDbName);
            String cDir = AppDomain.CurrentDomain.BaseDirectory;
            Execute(File.ReadAllText(Path.Combine(cDir, "schema.sql")) + File.ReadAllText(Path.Combine(cDir, "framework.sql")) + cSQL);
        }

        public static void Execute(String cSQL)
        {
            using (SqliteConnection oConnection = new SqliteConnection("Data Source=" + ZZGeneral.DbName()))
            {
                oConnection.Open();
                using (SqliteCommand oCommand = oConnection.CreateCommand())
                {
                    oCommand.CommandText = cSQL;
                    oCommand.ExecuteNonQuery();
                }
            }
        }

        public static String Scalar(String cSQL)
        {
            using (SqliteConnection oConnection = new SqliteConnection("Data Source=" + ZZGeneral.DbName()))
            {
                oConnection.Open();
                using (SqliteCommand oCommand = oConnection.CreateCommand())
                {
                    oCommand.CommandText = cSQL;
                    return Convert.ToString(oCommand.ExecuteScalar());
                }
            }
        }

        public static String Suppliers(params String[] cCodes)
        {
            String cSQL = "";
            foreach (String cCode in cCodes)
            {
                cSQL += "INSERT INTO VENRTBM (VEN_CODE, ABBR_NAME, VEN_NAME01) VALUES ('" + cCode + "', 'S" + cCode + "', 'Supplier " + cCode + "');";
            }
            return cSQL;
        }

        public static String Page(String cQuery)
        {
            StringWriter oPage = new StringWriter();
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/", cQuery), new HttpResponse(oPage));
            UID02113AUI oAction = new UID02113AUI();
            oAction.OnInit(HttpContext.Current);
            oAction.Process();
            oAction.Render(new HtmlTextWriter(oPage));
            return oPage.ToString();
        }

        public static String Value(String cPage, String cName)
        {
            Match oMatch = Regex.Match(cPage, "name=\"" + cName + "\" value=\"([^\"]*)\"");
            return oMatch.Success ? HttpUtility.HtmlDecode(oMatch.Groups[1].Value) : null;
        }

        public static String Messages(String cPage)
        {
            return Regex.Match(cPage, "<ul class=\"exceptions\">(.*?)</ul>").Groups[1].Value;
        }

        public static String Marked(String cPage)
        {
            return Regex.Match(cPage, "<tr class=\"pointer\">.*?</td><td>([^<]*)</td>").Groups[1].Value;
        }
    }
}
