/*
 * Covers adding, editing, saving and deleting a supplier through the screen, checking both the
 * returned page and the stored rows, which are read back with Screen.Scalar. Each test seeds its
 * tables through Screen.Database. Some tests then change the database between pages with
 * Screen.Execute, so the stored data no longer matches what the page holds. Errors are checked as
 * text in Screen.Messages: a field name or the screen code, then an error code, and sometimes the
 * offending value.
 */
using Xunit;

namespace Ixlelin.Tests
{
    public class ChangeTest
    {
        /// <summary>
        /// Puts one row into each table that reference fields are checked against, so HK, SEA, FOB,
        /// TT30, HKD, LOCAL and AMY count as known values. NewSupplier relies on HK and HKD from
        /// this set.
        /// </summary>
        private const string References = "INSERT INTO CTRYTBM VALUES ('HK'); INSERT INTO SVIATBM VALUES ('SEA'); INSERT INTO PTERMTM VALUES ('FOB');"
            + "INSERT INTO PMTCDTM VALUES ('TT30'); INSERT INTO CCYRTBM VALUES ('HKD'); INSERT INTO VENTPTM VALUES ('LOCAL');"
            + "INSERT INTO BUYERTM VALUES ('AMY');";

        /// <summary>
        /// The posted fields for a complete new supplier, URL-encoded. '+' stands for a space, so
        /// VEN_NAME01 arrives as 'New Company', which is the name checked in the database after
        /// Add.
        /// </summary>
        private const string NewSupplier = "Txt_VENRTBM_VEN_CODE=N100&Txt_VENRTBM_ABBR_NAME=NEWCO&Txt_VENRTBM_VEN_NAME01=New+Company"
            + "&Txt_VENRTBM_CTRY_CODE=HK&Txt_VENRTBM_VEN_CCY=HKD&Txt_VENRTBM_XCHG_RATE=7.8";

        [Fact]
        public void NewGivesTheDefaultsAndOpensTheCode()
        {
            // Defaults are seeded for this screen's code, UID02113A, and for another code. Only
            // the UID02113A rows are expected on the New page, so VEN_CCY, which is set only under
            // OTHER, must stay empty.
            Screen.Database(Screen.Rights + "INSERT INTO ZZDEFAULT VALUES ('UID02113A', 'CTRY_CODE', 'HK'), ('UID02113A', 'XCHG_RATE', '7.8'),"
                + " ('OTHER', 'VEN_CCY', 'USD');");

            // New is expected to switch the view status to ADDNEW and to show an empty code box of
            // size 8.
            string cPage = Screen.Press(Screen.Page("ZZLiveBlock=T"), "New");

            Assert.Equal("ADDNEW", Screen.Value(cPage, "ZZVIEW_STATUS_CODE"));
            Assert.Contains("name=\"Txt_VENRTBM_VEN_CODE\" value=\"\" size=\"8\">", cPage);
            Assert.Equal("HK", Screen.Value(cPage, "Txt_VENRTBM_CTRY_CODE"));
            Assert.Equal("7.8", Screen.Value(cPage, "Txt_VENRTBM_XCHG_RATE"));
            Assert.Equal("", Screen.Value(cPage, "Txt_VENRTBM_VEN_CCY"));
        }

        [Fact]
        public void AddInsertsTheSupplierWithItsAuditAndSecurity()
        {
            Screen.Database(Screen.Rights + References);

            // Add is posted on the page that New returned, with NewSupplier as the typed values.
            string cPage = Screen.Press(Screen.Press(Screen.Page("ZZLiveBlock=T"), "New"), "Add", NewSupplier);

            Assert.Equal("", Screen.Messages(cPage));
            Assert.Equal("N100", Screen.Marked(cPage));
            // After Add, the adding user shown in the audit span is expected to be the logon
            // TESTER.
            Assert.Contains("<span id=\"Txt_VENRTBM_UZADD_USER\">TESTER</span>", cPage);
            // The query joins the stored fields with '|' so that one comparison covers them all.
            // It also requires ZADD_DATE to be set and ZCHG_DATE to be null, so an insert is
            // expected to fill only the add audit. The last two parts are the stored
            // ZSECURITY_CODE1 and ZSECURITY_RIGHT.
            Assert.Equal("New Company|7.8|TESTER|HK|70", Screen.Scalar("SELECT VEN_NAME01 || '|' || XCHG_RATE || '|' || ZADD_USER || '|' || ZSECURITY_CODE1"
                + " || '|' || ZSECURITY_RIGHT FROM VENRTBM WHERE VEN_CODE = 'N100' AND ZADD_DATE IS NOT NULL AND ZCHG_DATE IS NULL"));
        }

        [Fact]
        public void EditAndSaveChangeTheSupplier()
        {
            Screen.Database(Screen.Rights + Screen.Suppliers("A001", "B002"));

            // The opening page shows A001, so Edit and Save act on A001. Edit is expected to move
            // the view status to UPDATE.
            string cPage = Screen.Press(Screen.Page("ZZLiveBlock=T"), "Edit");
            Assert.Equal("UPDATE", Screen.Value(cPage, "ZZVIEW_STATUS_CODE"));
            cPage = Screen.Press(cPage, "Save", "Txt_VENRTBM_VEN_NAME01=Renamed");

            Assert.Equal("", Screen.Messages(cPage));
            Assert.Equal("Renamed", Screen.Value(cPage, "Txt_VENRTBM_VEN_NAME01"));
            // Save is expected to store the new name and to set ZCHG_USER and ZCHG_DATE on the
            // changed row.
            Assert.Equal("Renamed|TESTER", Screen.Scalar("SELECT VEN_NAME01 || '|' || ZCHG_USER FROM VENRTBM WHERE VEN_CODE = 'A001' AND ZCHG_DATE IS NOT NULL"));
        }

        [Fact]
        public void DeleteRemovesTheSupplierAndShowsTheNext()
        {
            Screen.Database(Screen.Rights + Screen.Suppliers("A001", "B002"));

            // Deleting the shown A001 is expected to leave B002 on screen and one row in the
            // table. A001 must no longer appear as a table cell on the page.
            string cPage = Screen.Press(Screen.Page("ZZLiveBlock=T"), "Delete");

            Assert.Equal("", Screen.Messages(cPage));
            Assert.Equal("B002", Screen.Value(cPage, "Txt_VENRTBM_VEN_CODE"));
            Assert.DoesNotContain("<td>A001</td>", cPage);
            Assert.Equal("1", Screen.Scalar("SELECT COUNT(*) FROM VENRTBM"));
        }

        [Fact]
        public void AddNeedsTheRequiredFieldsAndKnownReferences()
        {
            Screen.Database(Screen.Rights + References);
            string cNew = Screen.Press(Screen.Page("ZZLiveBlock=T"), "New");

            // '+' decodes to a space, so the code is posted as a single blank. It is expected to
            // be reported as missing, like the absent ABBR_NAME and VEN_NAME01, while the known HK
            // raises nothing for CTRY_CODE.
            string cPage = Screen.Press(cNew, "Add", "Txt_VENRTBM_VEN_CODE=+&Txt_VENRTBM_CTRY_CODE=HK");
            Assert.Contains("VEN_CODE DataMiss", Screen.Messages(cPage));
            Assert.Contains("ABBR_NAME DataMiss", Screen.Messages(cPage));
            Assert.Contains("VEN_NAME01 DataMiss", Screen.Messages(cPage));
            Assert.DoesNotContain("CTRY_CODE", Screen.Messages(cPage));

            // This second attempt starts from the same New page. It sets every required field and
            // gives every reference field an unknown value.
            cPage = Screen.Press(cNew, "Add", "Txt_VENRTBM_VEN_CODE=N100&Txt_VENRTBM_ABBR_NAME=NEWCO&Txt_VENRTBM_VEN_NAME01=New+Company"
                + "&Txt_VENRTBM_CTRY_CODE=XX&Txt_VENRTBM_VEN_VIA=XV&Txt_VENRTBM_VEN_PTERM=XP"
                + "&Txt_VENRTBM_VEN_TERM=XT&Txt_VENRTBM_VEN_CCY=XC&Txt_VENRTBM_VENTP_CODE=XY&Txt_VENRTBM_BUYER_CODE=XB");
            // Each unknown reference is expected to be reported on its own, as field, DataNotFd
            // and value, so checking does not stop at the first failure.
            foreach (string cRef in new[] { "CTRY_CODE DataNotFd XX", "VEN_VIA DataNotFd XV", "VEN_PTERM DataNotFd XP", "VEN_TERM DataNotFd XT",
                "VEN_CCY DataNotFd XC", "VENTP_CODE DataNotFd XY", "BUYER_CODE DataNotFd XB" })
            {
                Assert.Contains(cRef, Screen.Messages(cPage));
            }
            // A refused Add is expected to keep the ADDNEW status and the typed name, and to
            // insert nothing.
            Assert.Equal("ADDNEW", Screen.Value(cPage, "ZZVIEW_STATUS_CODE"));
            Assert.Equal("New Company", Screen.Value(cPage, "Txt_VENRTBM_VEN_NAME01"));
            Assert.Equal("0", Screen.Scalar("SELECT COUNT(*) FROM VENRTBM"));
        }

        [Fact]
        public void AddOfAnExistingCodeSaysDataExist()
        {
            // N100 already exists, named 'Supplier N100', before NewSupplier is added with the
            // same code.
            Screen.Database(Screen.Rights + References + Screen.Suppliers("N100"));

            string cPage = Screen.Press(Screen.Press(Screen.Page("ZZLiveBlock=T"), "New"), "Add", NewSupplier);

            Assert.Contains("VEN_CODE DataExist N100", Screen.Messages(cPage));
            // The existing row must keep its name, so the refused Add overwrites nothing.
            Assert.Equal("Supplier N100", Screen.Scalar("SELECT VEN_NAME01 FROM VENRTBM"));
        }

        [Fact]
        public void SaveAndDeleteOfAGoneSupplierSayDataNotFd()
        {
            Screen.Database(Screen.Rights + Screen.Suppliers("A001", "B002"));
            // The Edit page is kept while A001 is deleted behind it, so Save and Delete, each
            // pressed from that same cEdit page, act on a code that no longer exists.
            string cEdit = Screen.Press(Screen.Page("ZZLiveBlock=T"), "Edit");
            Screen.Execute("DELETE FROM VENRTBM WHERE VEN_CODE = 'A001'");

            Assert.Contains("VEN_CODE DataNotFd", Screen.Messages(Screen.Press(cEdit, "Save")));
            Assert.Contains("VEN_CODE DataNotFd", Screen.Messages(Screen.Press(cEdit, "Delete")));
            // group_concat lists the codes that remain. Only B002 is expected, so Save did not
            // re-create A001 and Delete removed nothing else.
            Assert.Equal("B002", Screen.Scalar("SELECT group_concat(VEN_CODE) FROM VENRTBM"));
        }

        [Fact]
        public void ADatabaseFailureIsShownAndSavesNothing()
        {
            Screen.Database(Screen.Rights + Screen.Suppliers("A001"));
            string cEdit = Screen.Press(Screen.Page("ZZLiveBlock=T"), "Edit");
            // BUYERTM is one of the reference tables. Dropping it while a buyer code is posted is
            // expected to make Save report SystemError under the screen code and leave the stored
            // name unchanged.
            Screen.Execute("DROP TABLE BUYERTM");

            Assert.Contains("UID02113A SystemError", Screen.Messages(Screen.Press(cEdit, "Save", "Txt_VENRTBM_VEN_NAME01=Renamed&Txt_VENRTBM_BUYER_CODE=AMY")));
            Assert.Equal("Supplier A001", Screen.Scalar("SELECT VEN_NAME01 FROM VENRTBM"));
        }

        [Fact]
        public void EachMissingRightStopsItsJob()
        {
            // cPage and cNew are taken while all rights exist. The rights are removed afterwards,
            // so the refusals below are expected to follow the rights at the time of the press,
            // not when the page was made.
            Screen.Database(Screen.Rights + References + Screen.Suppliers("A001"));
            string cPage = Screen.Page("ZZLiveBlock=T");
            string cNew = Screen.Press(cPage, "New");

            Screen.Execute("DELETE FROM ZZRIGHT WHERE RIGHT_CODE IN ('ADDNEW', 'UPDATE', 'DELETE', 'SECURITY_CODE')");
            Assert.Contains("UID02113A NotAddnewRight", Screen.Messages(Screen.Press(cNew, "Add", NewSupplier)));
            Assert.Contains("UID02113A NotUpdateRight", Screen.Messages(Screen.Press(cPage, "Save", "Txt_VENRTBM_VEN_NAME01=Renamed")));
            string cDelete = Screen.Press(cPage, "Delete");
            Assert.Contains("UID02113A NotDeleteRight", Screen.Messages(cDelete));
            // A refused Delete is expected to return a page without the Txt_VENRTBM_UZADD_USER
            // audit field.
            Assert.DoesNotContain("Txt_VENRTBM_UZADD_USER", cDelete);
            Assert.Equal("A001|Supplier A001", Screen.Scalar("SELECT group_concat(VEN_CODE || '|' || VEN_NAME01) FROM VENRTBM"));

            // With every right gone, even a fresh page is expected to say NotAccessRight and to
            // show no supplier code.
            Screen.Execute("DELETE FROM ZZRIGHT");
            cPage = Screen.Page("ZZLiveBlock=T");
            Assert.Contains("UID02113A NotAccessRight", Screen.Messages(cPage));
            Assert.Equal("", Screen.Value(cPage, "Txt_VENRTBM_VEN_CODE"));
        }
    }
}
