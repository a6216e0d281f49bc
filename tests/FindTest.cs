/*
 * Tests the supplier screen's quick lookup and its fifteen-row grid against twenty seeded
 * suppliers. Each test reseeds the database through TwentySuppliers and renders the screen with
 * Screen.Page. It then chains Screen.Press calls, each posting the previous page's form back as a
 * new request, and reads results with Screen.Value and Screen.Marked. A settings row passed to the
 * seeding changes which columns the lookup searches, so the same text can find a different
 * supplier.
 */
using System;
using Xunit;

namespace Ixlelin.Tests
{
    public class FindTest
    {
        /// <summary>
        /// Seeds V001 to V020, then puts lookup text into one column each: V013 and V002 in
        /// ABBR_NAME, V017 in VEN_NAME01, V003 in ALIAS_NAME. cSetting runs after the inserts and
        /// before the updates.
        /// </summary>
        private static void TwentySuppliers(string cSetting)
        {
            string[] cCodes = new string[20];
            for (int i = 0; i < 20; i++)
            {
                // Pads to three digits: i = 0 gives V001, i = 19 gives V020.
                cCodes[i] = "V" + (i + 1).ToString("000");
            }
            Screen.Database(Screen.Rights + Screen.Suppliers(cCodes) + cSetting
                + "UPDATE VENRTBM SET ABBR_NAME = 'ACME' WHERE VEN_CODE = 'V013';"
                + "UPDATE VENRTBM SET VEN_NAME01 = 'Northwind Metals' WHERE VEN_CODE = 'V017';"
                + "UPDATE VENRTBM SET ABBR_NAME = 'wind Mx' WHERE VEN_CODE = 'V002';"
                + "UPDATE VENRTBM SET ALIAS_NAME = 'x019' WHERE VEN_CODE = 'V003';");
        }

        private static string Lookup(string cPage, string cText)
        {
            // Press parses cFields as a query string, so the text is percent-encoded: "wind M"
            // travels as wind%20M and arrives as wind M.
            return Screen.Press(cPage, "Search", "Txt_ZZLookup=" + Uri.EscapeDataString(cText));
        }

        [Fact]
        public void LookupSeeksInAnyColumnTheChosenColumnOrTheCode()
        {
            TwentySuppliers("");
            string cPage = Screen.Page("ZZLiveBlock=T");
            Assert.Equal("ZZLOOKUP_ANY_COLUMN", Screen.Value(cPage, "Txt_Quick_Field"));
            Assert.DoesNotContain("<select name=\"Txt_Quick_Field\"", cPage);
            Assert.Equal("V013", Screen.Value(Lookup(cPage, "ACME"), "Txt_VENRTBM_VEN_CODE"));
            // "wind M" is also inside V017's 'Northwind Metals', yet V002, the lower code, is
            // expected.
            Assert.Equal("V002", Screen.Value(Lookup(cPage, "wind M"), "Txt_VENRTBM_VEN_CODE"));
            // '019' is also in V019's code, yet V003, found through its alias x019, is expected.
            Assert.Equal("V003", Screen.Value(Lookup(cPage, "019"), "Txt_VENRTBM_VEN_CODE"));
            Assert.Equal("V001", Screen.Value(Lookup(Screen.Press(cPage, "Last"), ""), "Txt_VENRTBM_VEN_CODE"));
            // From the last supplier, an empty lookup is expected to give V001, while text that
            // matches nothing leaves V020 shown.
            Assert.Equal("V020", Screen.Value(Lookup(Screen.Press(cPage, "Last"), "NOSUCH"), "Txt_VENRTBM_VEN_CODE"));

            TwentySuppliers("INSERT INTO ZZSETTING VALUES ('ZZLOOKUP_ANY_COLUMN', 'NO');");
            cPage = Screen.Page("ZZLiveBlock=T");
            // With ZZLOOKUP_ANY_COLUMN set to NO, a column select appears with VEN_CODE
            // preselected.
            Assert.Contains("<select name=\"Txt_Quick_Field\"><option value=\"VENRTBM.VEN_CODE\" selected>", cPage);
            // Searching only VEN_NAME01 passes over V002, whose 'wind Mx' is in ABBR_NAME.
            Assert.Equal("V017", Screen.Value(Screen.Press(cPage, "Search", "Txt_ZZLookup=wind+M&Txt_Quick_Field=VENRTBM.VEN_NAME01"),
                "Txt_VENRTBM_VEN_CODE"));
            // An empty column choice searches the code alone, so V019 is found rather than V003.
            Assert.Equal("V019", Screen.Value(Screen.Press(cPage, "Search", "Txt_ZZLookup=019&Txt_Quick_Field="), "Txt_VENRTBM_VEN_CODE"));
        }

        [Fact]
        public void TheGridShowsFifteenRowsAPageFilteredAsTheLookup()
        {
            TwentySuppliers("");
            string cPage = Screen.Page("ZZLiveBlock=T");
            // V015 shown and V016 not means a page holds fifteen rows.
            Assert.Contains("<td>V015</td>", cPage);
            Assert.DoesNotContain("<td>V016</td>", cPage);

            cPage = Screen.Press(cPage, "Next page");
            Assert.Contains("<td>V016</td>", cPage);
            Assert.Contains("<td>V020</td>", cPage);
            Assert.DoesNotContain("<td>V015</td>", cPage);
            Assert.Contains("<td>V001</td>", Screen.Press(cPage, "Previous page"));

            cPage = Lookup(cPage, "wind");
            Assert.Contains("<td>V002</td>", cPage);
            Assert.Contains("<td>V017</td>", cPage);
            Assert.DoesNotContain("<td>V001</td>", cPage);
            // Next moves the record, but the grid keeps the lookup's filter.
            Assert.DoesNotContain("<td>V001</td>", Screen.Press(cPage, "Next"));
        }

        [Fact]
        public void PickingAGridRowShowsItsSupplier()
        {
            TwentySuppliers("");
            // Index 5 selects the sixth matching Pick button in page order.
            string cPage = Screen.Press(Screen.Page("ZZLiveBlock=T"), "Pick", "", 5);

            Assert.Equal("V007", Screen.Value(cPage, "Txt_VENRTBM_VEN_CODE"));
            Assert.Equal("V007", Screen.Marked(cPage));
        }

        [Fact]
        public void ComingBackToTheTabRestoresTheLookupAndTheSupplier()
        {
            TwentySuppliers("");
            // Lookup lands on V002; Next steps by code to V003, which holds no 'wind'.
            string cPage = Screen.Press(Lookup(Screen.Page("ZZLiveBlock=T"), "wind"), "Next");
            Assert.Equal("V003", Screen.Value(cPage, "Txt_VENRTBM_VEN_CODE"));

            // This request carries no form fields, so the supplier, the lookup text and the
            // filtered grid come from what the screen kept from earlier requests.
            cPage = Screen.Page("ZZLiveBlock=T&ZZEventArgs=RETRIEVE,ACTIVETAB&ZZEventStatus=VIEW");
            Assert.Equal("V003", Screen.Value(cPage, "Txt_VENRTBM_VEN_CODE"));
            Assert.Equal("wind", Screen.Value(cPage, "Txt_ZZLookup"));
            Assert.DoesNotContain("<td>V001</td>", cPage);

            cPage = Screen.Press(cPage, "Search", "Txt_ZZLookup=V01&Txt_Quick_Field=");
            Assert.Equal("V010", Screen.Value(cPage, "Txt_VENRTBM_VEN_CODE"));
            cPage = Screen.Page("ZZLiveBlock=T&ZZEventArgs=RETRIEVE,ACTIVETAB&ZZEventStatus=VIEW");
            Assert.Equal("V010", Screen.Value(cPage, "Txt_VENRTBM_VEN_CODE"));
            Assert.Contains("<td>V019</td>", cPage);
            Assert.DoesNotContain("<td>V003</td>", cPage);
        }
    }
}
