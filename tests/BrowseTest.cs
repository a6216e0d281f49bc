/*
 * Drives the supplier screen through its browse buttons and checks which supplier code each
 * returned page shows, which code Screen.Marked reports and which messages appear. Each test first
 * seeds the database through Screen.Database, opens a page with ZZLiveBlock=T, and feeds every
 * returned page into the next Screen.Press, so each step starts from the page before it.
 */
using Xunit;

namespace Ixlelin.Tests
{
    public class BrowseTest
    {
        [Fact]
        public void FirstNextLastAndCancelMoveThroughTheSuppliers()
        {
            // The codes are inserted out of order, so the expected sequence A001, B002, C003 below
            // shows that browsing follows the codes, not the order of insertion.
            Screen.Database(Screen.Rights + Screen.Suppliers("C003", "A001", "B002"));

            // Last from the opening page is expected to land on the highest code, C003, and
            // Screen.Marked is expected to give that same code.
            string cPage = Screen.Press(Screen.Page("ZZLiveBlock=T"), "Last");
            Assert.Equal("C003", Screen.Value(cPage, "Txt_VENRTBM_VEN_CODE"));
            Assert.Equal("C003", Screen.Marked(cPage));

            cPage = Screen.Press(cPage, "First");
            Assert.Equal("A001", Screen.Value(cPage, "Txt_VENRTBM_VEN_CODE"));
            cPage = Screen.Press(cPage, "Next");
            Assert.Equal("B002", Screen.Value(cPage, "Txt_VENRTBM_VEN_CODE"));
            // The name is checked as well as the code, so the whole record is expected to move,
            // not only the key. The expected name is 'Supplier ' followed by the code.
            Assert.Equal("Supplier B002", Screen.Value(cPage, "Txt_VENRTBM_VEN_NAME01"));
            Assert.Equal("B002", Screen.Marked(cPage));
            cPage = Screen.Press(cPage, "Previous");
            Assert.Equal("A001", Screen.Value(cPage, "Txt_VENRTBM_VEN_CODE"));

            // Cancel is pressed on the C003 page that Last returned, and is expected to show A001
            // with no message.
            cPage = Screen.Press(Screen.Press(cPage, "Last"), "Cancel");
            Assert.Equal("A001", Screen.Value(cPage, "Txt_VENRTBM_VEN_CODE"));
            Assert.Equal("", Screen.Messages(cPage));
        }

        [Fact]
        public void TheEndsKeepTheSupplierAndSaySo()
        {
            // With only two suppliers, Last followed by Next runs past the end.
            Screen.Database(Screen.Rights + Screen.Suppliers("A001", "C003"));

            // Next past the last record is expected to keep C003 on screen and report VEN_CODE
            // DataEOF. Previous before the first record is expected to keep A001 and report
            // DataBOF.
            string cPage = Screen.Press(Screen.Press(Screen.Page("ZZLiveBlock=T"), "Last"), "Next");
            Assert.Equal("C003", Screen.Value(cPage, "Txt_VENRTBM_VEN_CODE"));
            Assert.Contains("VEN_CODE DataEOF", Screen.Messages(cPage));

            cPage = Screen.Press(Screen.Press(cPage, "First"), "Previous");
            Assert.Equal("A001", Screen.Value(cPage, "Txt_VENRTBM_VEN_CODE"));
            Assert.Contains("VEN_CODE DataBOF", Screen.Messages(cPage));

            // With the table emptied, First and Last are each pressed from the same A001 page, and
            // both are expected to report DataBlank.
            Screen.Execute("DELETE FROM VENRTBM");
            Assert.Contains("VEN_CODE DataBlank", Screen.Messages(Screen.Press(cPage, "First")));
            Assert.Contains("VEN_CODE DataBlank", Screen.Messages(Screen.Press(cPage, "Last")));
        }

        [Fact]
        public void OrderByAscNoTurnsTheDirectionsRound()
        {
            // A ZZSETTING row with ZZOrderByAsc set to NO is expected to reverse browsing: First
            // gives the highest code, C003, Next moves down to B002, and Last gives A001.
            Screen.Database(Screen.Rights + Screen.Suppliers("A001", "B002", "C003")
                + "INSERT INTO ZZSETTING VALUES ('ZZOrderByAsc', 'NO');");

            string cPage = Screen.Press(Screen.Page("ZZLiveBlock=T"), "First");
            Assert.Equal("C003", Screen.Value(cPage, "Txt_VENRTBM_VEN_CODE"));
            cPage = Screen.Press(cPage, "Next");
            Assert.Equal("B002", Screen.Value(cPage, "Txt_VENRTBM_VEN_CODE"));
            Assert.Equal("A001", Screen.Value(Screen.Press(cPage, "Last"), "Txt_VENRTBM_VEN_CODE"));
        }
    }
}
