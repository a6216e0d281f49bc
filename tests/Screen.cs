/*
 * Gives each test a fresh SQLite database and runs the UID02113AUI screen in-process. Database
 * rebuilds the file from schema.sql, framework.sql and the test's SQL. Page serves one request and
 * returns its HTML, and Press turns that HTML back into the next request by collecting the form's
 * fields. Value, Marked and Messages read results out of the HTML with regular expressions. Every
 * helper shares the one file named by ZZGeneral.DbName() and the static HttpContext.Current, so
 * parallel test runs are turned off.
 */
using System;
using System.Collections.Specialized;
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
        /// <summary>
        /// Logs TESTER into live block T, the block the tests pass as ZZLiveBlock=T, and grants
        /// five rights on UID02113A, the id in the screen class's name.
        /// </summary>
        public const String Rights = "INSERT INTO ZZLIVE (LIVE_BLOCK, LOGON_ID, SECURITY_CODE1, SECURITY_RIGHT) VALUES ('T', 'TESTER', 'HK', 70);"
            + "INSERT INTO ZZRIGHT VALUES ('UID02113A', 'TESTER', 'ACCESS'), ('UID02113A', 'TESTER', 'ADDNEW'), ('UID02113A', 'TESTER', 'UPDATE'),"
            + " ('UID02113A', 'TESTER', 'DELETE'), ('UID02113A', 'TESTER', 'SECURITY_CODE');";

        public static void Database(String cSQL)
        {
            String cDbName = ZZGeneral.DbName();
            // Deleting first leaves no rows from an earlier test; opening the connection then
            // creates an empty file.
            File.Delete(cDbName);
            String cDir = AppDomain.CurrentDomain.BaseDirectory;
            // Schema, framework rows and the test's SQL run as one script, so the test's inserts
            // meet fresh tables.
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
                    // Convert.ToString turns a null or DBNull result into an empty string.
                    return Convert.ToString(oCommand.ExecuteScalar());
                }
            }
        }

        public static String Suppliers(params String[] cCodes)
        {
            String cSQL = "";
            foreach (String cCode in cCodes)
            {
                // For V001 this inserts ABBR_NAME SV001 and VEN_NAME01 'Supplier V001'.
                cSQL += "INSERT INTO VENRTBM (VEN_CODE, ABBR_NAME, VEN_NAME01) VALUES ('" + cCode + "', 'S" + cCode + "', 'Supplier " + cCode + "');";
            }
            return cSQL;
        }

        public static String Page(String cQuery)
        {
            StringWriter oPage = new StringWriter();
            // The response writes into oPage, the same writer Render uses, so the returned text
            // holds all the screen wrote.
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/", cQuery), new HttpResponse(oPage));
            UID02113AUI oAction = new UID02113AUI();
            // Init, Process and Render run in that order, as in one served request.
            oAction.OnInit(HttpContext.Current);
            oAction.Process();
            oAction.Render(new HtmlTextWriter(oPage));
            return oPage.ToString();
        }

        /// <summary>
        /// Presses the iNth button of that caption on the page, as a browser posts the form: the
        /// button's event and each field's value, changed by cFields (name=value&amp;...).
        /// </summary>
        public static String Press(String cPage, String cButton, String cFields = "", Int32 iNth = 0)
        {
            // Matches only submit buttons whose caption equals cButton after HTML-encoding;
            // indexing throws when the page has fewer than iNth + 1 of them.
            Match oButton = Regex.Matches(cPage, "<button type=\"submit\" formaction=\"\\?([^\"]*)\"(?: name=\"([^\"]*)\" value=\"([^\"]*)\")?>"
                + Regex.Escape(HttpUtility.HtmlEncode(cButton)) + "</button>")[iNth];
            NameValueCollection oForm = HttpUtility.ParseQueryString(HttpUtility.HtmlDecode(oButton.Groups[1].Value));
            foreach (Match oInput in Regex.Matches(cPage, "<input type=\"(\\w+)\" name=\"([^\"]*)\" value=\"([^\"]*)\"([^>]*)>"))
            {
                // Unchecked checkboxes are left out, as a browser leaves them out; inputs are read
                // only when type, name and value come in that order.
                if (oInput.Groups[1].Value != "checkbox" || oInput.Groups[4].Value.Contains("checked"))
                {
                    oForm[oInput.Groups[2].Value] = HttpUtility.HtmlDecode(oInput.Groups[3].Value);
                }
            }
            foreach (Match oArea in Regex.Matches(cPage, "<textarea name=\"([^\"]*)\"[^>]*>(.*?)</textarea>"))
            {
                oForm[oArea.Groups[1].Value] = HttpUtility.HtmlDecode(oArea.Groups[2].Value);
            }
            foreach (Match oSelect in Regex.Matches(cPage, "<select name=\"([^\"]*)\">(.*?)</select>"))
            {
                Match oOption = Regex.Match(oSelect.Groups[2].Value, "value=\"([^\"]*)\" selected");
                // Posts the selected option, else the first; this pattern and the textarea one
                // need the element on one line, since . skips newlines.
                oForm[oSelect.Groups[1].Value] = HttpUtility.HtmlDecode(oOption.Success ? oOption.Groups[1].Value
                    : Regex.Match(oSelect.Groups[2].Value, "value=\"([^\"]*)\"").Groups[1].Value);
            }
            if (oButton.Groups[2].Success)
            {
                // The button's name and value are set after the fields, so they win on a clash.
                oForm[oButton.Groups[2].Value] = oButton.Groups[3].Value;
            }
            NameValueCollection oFields = HttpUtility.ParseQueryString(cFields);
            foreach (String cName in oFields.AllKeys)
            {
                // cFields overrides all else; '+' decodes to a space, so Txt_ZZLookup=wind+M posts
                // 'wind M'.
                oForm[cName] = oFields[cName];
            }
            String cQuery = "";
            foreach (String cName in oForm.AllKeys)
            {
                cQuery += "&" + HttpUtility.UrlEncode(cName) + "=" + HttpUtility.UrlEncode(oForm[cName]);
            }
            return Page(cQuery.TrimStart('&'));
        }

        public static String Value(String cPage, String cName)
        {
            Match oMatch = Regex.Match(cPage, "name=\"" + cName + "\" value=\"([^\"]*)\"");
            // Returns the first element whose name is followed directly by its value,
            // HTML-decoded, or null when none matches.
            return oMatch.Success ? HttpUtility.HtmlDecode(oMatch.Groups[1].Value) : null;
        }

        public static String Messages(String cPage)
        {
            // Empty, not null, when the page has no exceptions list.
            return Regex.Match(cPage, "<ul class=\"exceptions\">(.*?)</ul>").Groups[1].Value;
        }

        public static String Marked(String cPage)
        {
            // Second cell of the first pointer row, the supplier code in these tests; empty when
            // no row is marked.
            return Regex.Match(cPage, "<tr class=\"pointer\">.*?</td><td>([^<]*)</td>").Groups[1].Value;
        }
    }
}
