/*
 * Checks the supplier screen's extensions: user-defined buttons from ZZBTNS, custom fields from
 * ZZCDF, and the Search, Default and Verify methods of the UID02113AM model called directly. The
 * page checks go through Screen like the other test classes. The model checks build a new
 * UID02113AM on the test database with Model, which sets the transaction, ZZLiveBlock T and logon
 * TESTER and then calls Initialize.
 */
using System.Collections.Generic;
using System.Text;
using Dot.StreamObject;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.Util;
using Ixlelin.UserPanel;
using Xunit;

namespace Ixlelin.Tests
{
    public class ExtendTest
    {
        /// <summary>
        /// Each call gives a new model, so every Search below starts from its own initialized
        /// instance. Initialize runs only after Trans, ZZLiveBlock and ZZLOGON_ID are set.
        /// </summary>
        private static UID02113AM Model()
        {
            UID02113AM oModel = new UID02113AM();
            oModel.Trans = new StreamContext(ZZGeneral.DbName());
            oModel.ZZLiveBlock = "T";
            oModel.ZZLOGON_ID = "TESTER";
            oModel.Initialize();
            return oModel;
        }

        /// <summary>
        /// The Wxf keys are Base64 text of UTF-8 bytes. Codes decodes each key to plain text, such
        /// as 'VEN_CODE=V005', and keeps the order in which Wxf gives them.
        /// </summary>
        private static List<string> Codes(UID02113AE oEntity)
        {
            List<string> cCodes = new List<string>();
            foreach (string cKey in oEntity.Wxf.Keys)
            {
                cCodes.Add(Encoding.UTF8.GetString(System.Convert.FromBase64String(cKey)));
            }
            return cCodes;
        }

        [Fact]
        public void AUserDefinedActionKeepsTheSupplier()
        {
            // Of the two ADVANCE rows, only Print is expected on the page; Other must not appear.
            // Mark comes from the row under UID02113A_FUNS.
            Screen.Database(Screen.Rights + Screen.Suppliers("A001", "B002") + "INSERT INTO ZZBTNS VALUES ('UID02113A_FUNS', 'FUNS', 'Mark', 'MARK,X', 'UPDATE', 1),"
                + " ('ADVANCE', 'PRINT', 'Print', 'PRINT,UID02113A', 'VIEW', 1), ('ADVANCE', 'FUNS', 'Other', 'OTHER,X', 'VIEW', 1);");
            // lnk_VENRTBM_VEN_CODE=B002 is expected to open the page on B002 rather than on the
            // first supplier.
            string cPage = Screen.Page("ZZLiveBlock=T&lnk_VENRTBM_VEN_CODE=B002");
            Assert.Contains(">Print</button>", cPage);
            Assert.DoesNotContain(">Other</button>", cPage);

            // Mark, pressed with a typed name, is expected to keep B002 and the typed text on
            // screen, move the status to UPDATE, report nothing and write nothing: the stored name
            // stays 'Supplier B002'.
            cPage = Screen.Press(cPage, "Mark", "Txt_VENRTBM_VEN_NAME01=Typed");

            Assert.Equal("B002", Screen.Value(cPage, "Txt_VENRTBM_VEN_CODE"));
            Assert.Equal("Typed", Screen.Value(cPage, "Txt_VENRTBM_VEN_NAME01"));
            Assert.Equal("UPDATE", Screen.Value(cPage, "ZZVIEW_STATUS_CODE"));
            Assert.Equal("", Screen.Messages(cPage));
            Assert.Equal("Supplier B002", Screen.Scalar("SELECT VEN_NAME01 FROM VENRTBM WHERE VEN_CODE = 'B002'"));
        }

        [Fact]
        public void CustomFieldsJoinTheFormInTheirOrder()
        {
            // Two custom fields are seeded for UID02113A and one for OTHER, which must not appear.
            // ZZCAPTION gives lbl_OPEN the caption 'Opened on' for this screen.
            Screen.Database(Screen.Rights + Screen.Suppliers("A001")
                + "INSERT INTO ZZCDF VALUES ('UID02113A', 'OPEN', 'D', 10, 0, 'ADDNEW,UPDATE', '', 'lbl_OPEN', 'Open', 2),"
                + " ('UID02113A', 'WEIGHT', 'N', 12, 2, 'UPDATE', 'Y', '', 'Weight', 1), ('OTHER', 'X', 'L', 1, 0, '', '', '', 'Other', 0);"
                + "INSERT INTO ZZCAPTION VALUES ('UID02113A', 'lbl_OPEN', 'Opened on');");

            string cPage = Screen.Press(Screen.Page("ZZLiveBlock=T"), "Edit");

            // On the Edit page, WEIGHT is expected to come first as a number input with step 0.01.
            // OPEN follows on a new row as a date input captioned 'Opened on *'. Both inputs are
            // editable here.
            Assert.Contains("<th>Weight</th><td colspan=\"1\"><input type=\"number\" name=\"Txt_CDF_WEIGHT\" value=\"\" size=\"12\" step=\"0.01\">"
                + "</td></tr><tr><th>Opened on *</th><td colspan=\"1\"><input type=\"date\" name=\"Txt_CDF_OPEN\" value=\"\" size=\"10\">", cPage);
            Assert.DoesNotContain("Txt_CDF_X", cPage);
            // After Cancel, the same WEIGHT input is expected to be readonly, so its editability
            // depends on the page's status.
            Assert.Contains("name=\"Txt_CDF_WEIGHT\" value=\"\" size=\"12\" step=\"0.01\" readonly>", Screen.Press(cPage, "Cancel"));
        }

        [Fact]
        public void SearchListsTheMatchingSuppliersWithTheirKeys()
        {
            // Twenty suppliers are made, V001 to V020. The four codes below V005 are renamed
            // 'Other', so 16 names still contain 'pplier V'.
            string[] cCodes = new string[20];
            for (int i = 0; i < 20; i++)
            {
                cCodes[i] = "V" + (i + 1).ToString("000");
            }
            Screen.Database(Screen.Rights + Screen.Suppliers(cCodes) + "UPDATE VENRTBM SET VEN_NAME01 = 'Other' WHERE VEN_CODE < 'V005';");
            // 'pplier V' is a fragment from inside 'Supplier Vnnn', so the search is expected to
            // match anywhere in the text, not only at the start.
            XEventArgs oArgs = new XEventArgs();
            oArgs.Data["T1"] = "VEN_NAME01";
            oArgs.Data["V1"] = "pplier V";
            // Top is 5, yet six keys are expected, V005 to V010: one row more than Top.
            oArgs.Top = 5;

            UID02113AE oEntity = Model().Search(oArgs, new UID02113AE());

            Assert.Equal(new List<string> { "VEN_CODE=V005", "VEN_CODE=V006", "VEN_CODE=V007", "VEN_CODE=V008", "VEN_CODE=V009", "VEN_CODE=V010" },
                Codes(oEntity));
            Assert.Equal("Supplier V005", oEntity.Wxf.Rows[0]["VEN_NAME01"]);

            // With Top at 50, which is above the 16 matches, all 16 rows are expected.
            oArgs.Top = 50;
            Assert.Equal(16, Model().Search(oArgs, new UID02113AE()).Wxf.Rows.Count);

            // Without the ACCESS right, Search is expected to return no rows and to put
            // NotAccessRight first in Exceptions.
            Screen.Execute("DELETE FROM ZZRIGHT WHERE RIGHT_CODE = 'ACCESS'");
            oEntity = Model().Search(oArgs, new UID02113AE());
            Assert.Equal("NotAccessRight", oEntity.Exceptions[0].Logistic);
            Assert.Empty(oEntity.Wxf.Rows);
        }

        [Fact]
        public void SearchClausesAreAndedAndAnUnknownColumnIsIgnored()
        {
            // A001 keeps its seeded short name, and the other three suppliers get ACME.
            Screen.Database(Screen.Rights + Screen.Suppliers("A001", "A002", "B001", "B002")
                + "UPDATE VENRTBM SET ABBR_NAME = 'ACME' WHERE VEN_CODE IN ('A002', 'B001', 'B002');");
            XEventArgs oArgs = new XEventArgs();
            // The column is named with its table prefix, VENRTBM.ABBR_NAME, and is still expected
            // to work.
            oArgs.Data["T1"] = "VENRTBM.ABBR_NAME";
            oArgs.Data["V1"] = "CM";
            oArgs.Data["T2"] = "VEN_NAME01";
            oArgs.Data["V2"] = "2";
            oArgs.Data["T3"] = "NO_SUCH_COLUMN";
            oArgs.Data["V3"] = "x";
            oArgs.Top = 9;

            // ABBR_NAME containing CM gives A002, B001 and B002. VEN_NAME01 containing 2 narrows
            // this to A002 and B002, so the clauses are ANDed. NO_SUCH_COLUMN is expected to be
            // skipped without an error.
            Assert.Equal(new List<string> { "VEN_CODE=A002", "VEN_CODE=B002" }, Codes(Model().Search(oArgs, new UID02113AE())));

            // With T2 blanked, its clause is expected to drop out, leaving the three ACME
            // suppliers.
            oArgs.Data["T2"] = "";
            Assert.Equal(3, Model().Search(oArgs, new UID02113AE()).Wxf.Rows.Count);
        }

        [Fact]
        public void VerifyAndDefaultOfAListDoEachEntity()
        {
            // Only HKD is seeded, both as the VEN_CCY default and as a known currency.
            Screen.Database(Screen.Rights + "INSERT INTO ZZDEFAULT VALUES ('UID02113A', 'VEN_CCY', 'HKD'); INSERT INTO CCYRTBM VALUES ('HKD');");
            UID02113AE oGiven = new UID02113AE();
            oGiven.VEN_CODE = "A001";
            oGiven.ABBR_NAME = "A";
            oGiven.VEN_NAME01 = "Name";
            oGiven.VEN_CCY = "USD";
            // An empty entity and a filled one whose currency, USD, is unknown.
            List<UID02113AE> oEntitys = new List<UID02113AE> { new UID02113AE(), oGiven };

            // Default is expected to fill HKD only where VEN_CCY is empty and to keep the given
            // USD.
            List<UID02113AE> oDefaults = Model().Default(oEntitys);
            Assert.Equal("HKD", oDefaults[0].VEN_CCY);
            Assert.Equal("USD", oDefaults[1].VEN_CCY);

            // Verify, on a new model, is expected to raise three exceptions for the empty entity.
            // For the filled one, it is expected to report 'VEN_CCY DataNotFd USD' as its first
            // exception.
            List<UID02113AE> oVerified = Model().Verify(oEntitys);
            Assert.Equal(3, oVerified[0].Exceptions.Count);
            Assert.Equal("VEN_CCY DataNotFd USD", oVerified[1].Exceptions[0].Message);
        }
    }
}
