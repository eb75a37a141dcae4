/*
 * Checks Helper's static functions with hand-written input and no device: the locale text,
 * parseTable on HTML tables of users and events, convert16RTo10, and AddRowToTbllUser. parseTable
 * fills a ControllerData table and gives the number of rows it read through lines. A failed parse
 * leaves the rows added before the failure in the table.
 */
using System;
using Xunit;

namespace CardControler.Tests
{
    public class HelperTests
    {
        /// <summary>
        /// The header row of an event table, with the ID, card, name, status and date columns in
        /// that order; each test adds its own rows.
        /// </summary>
        private const string EVENTS_HEAD = "<table><tr><th>ID</th><th>Card NO</th><th>Name</th><th>Status</th><th>DateTime</th></tr>";

        [Fact]
        public void GetLocaleReturnsTheProgramsText()
        {
            Assert.Equal("Wrong name or password. Please try again.", Helper.getLocale("msgBadNameOrPwd"));
        }

        [Fact]
        public void ParseTableReadsUsersIntoTheTypedTable()
        {
            string html = "<table><tr><th>ID</th><th>Card NO</th><th>Name</th><th>Operation</th></tr>"
                + "<tr><td>1</td><td>1000255</td><td>Ann</td><td>x</td></tr>"
                + "<tr><td>2</td><td>42</td><td>&nbsp;</td><td>x</td></tr></table>";
            ControllerData data = new ControllerData();
            int lines;

            // "&nbsp;" as the name becomes an empty string. All four door flags come out true
            // although the HTML has no door columns.
            Assert.True(Helper.parseTable(out lines, html, data.tblUser, Helper.ControllerTable.Users, 0, 2));
            Assert.Equal(2, lines);
            ControllerData.tblUserRow row = (ControllerData.tblUserRow)data.tblUser.Rows[1];
            Assert.Equal(2u, row.colID);
            Assert.Equal("42", row.colCardNo);
            Assert.Equal(string.Empty, row.colName);
            Assert.True(row.Door1 && row.Door2 && row.Door3 && row.Door4);
        }

        [Fact]
        public void ParseTableLabelsEventStatusByDoorCount()
        {
            string html = EVENTS_HEAD
                + "<tr><td>7</td><td>42</td><td>Ann</td><td>Allow IN #2</td><td>2026-12-17 08:30:05</td></tr></table>";
            ControllerData single = new ControllerData();
            ControllerData several = new ControllerData();
            int lines;

            // The same row is parsed with 1 and with 4 as the last argument: 1 gives a bare "IN"
            // and 4 keeps "IN #2", and "Allow " is dropped in both.
            Assert.True(Helper.parseTable(out lines, html, single.tblEvent, Helper.ControllerTable.Events, 0, 1));
            Assert.True(Helper.parseTable(out lines, html, several.tblEvent, Helper.ControllerTable.Events, 0, 4));
            Assert.Equal("IN", single.tblEvent.Rows[0]["colStatus"]);
            Assert.Equal("IN #2", several.tblEvent.Rows[0]["colStatus"]);
            ControllerData.tblEventRow row = (ControllerData.tblEventRow)several.tblEvent.Rows[0];
            Assert.Equal(7u, row.colID);
            // The date cell "2026-12-17 08:30:05" is read as year, month, day, then hours,
            // minutes, seconds.
            Assert.Equal(new DateTime(2026, 12, 17, 8, 30, 5), row.colDateTime);
        }

        [Fact]
        public void ParseTableFailsOnAnEventWithoutDateOrWithAnUnclosedStatus()
        {
            string html = EVENTS_HEAD
                + "<tr><td>8</td><td>42</td><td>Ann</td><td>Allow IN</td><td>2026-12-17 08:30:05</td></tr>"
                + "<tr><td>7</td><td>42</td><td>Ann</td><td>Allow IN</td><td></td></tr></table>";
            ControllerData data = new ControllerData();
            int lines;

            Assert.False(Helper.parseTable(out lines, html, data.tblEvent, Helper.ControllerTable.Events, 0, 1));
            Assert.Equal(1, lines);
            Assert.Single(data.tblEvent.Rows);

            string truncated = EVENTS_HEAD + "<tr><td>9</td><td>42</td><td>Ann</td><td>Allow IN</tr></table>";
            // The status cell is never closed with "</td>", so nothing is read. The table still
            // holds the one row from the parse before, as it is not cleared.
            Assert.False(Helper.parseTable(out lines, truncated, data.tblEvent, Helper.ControllerTable.Events, 0, 1));
            Assert.Equal(0, lines);
            Assert.Single(data.tblEvent.Rows);
        }

        [Fact]
        public void CardCodeIsConvertedAndAddedOnlyWhenItsNumberIsNew()
        {
            ControllerData data = new ControllerData();
            bool[] doors = { true, false, true, true };
            string cardNo;
            int conflictLine;

            Assert.True(Helper.AddRowToTbllUser(data.tblUser, "Old", "10002551", doors, out conflictLine));
            // The test expects this code to convert to "1000255".
            Assert.True(Helper.convert16RTo10("00000A00FF000000", out cardNo));
            Assert.Equal("1000255", cardNo);

            // Adding "1000255" succeeds although "10002551" begins with it, so a card clashes only
            // on the whole number. It gets ID 2, and Door2 comes from the second entry of doors.
            Assert.True(Helper.AddRowToTbllUser(data.tblUser, "Test", cardNo, doors, out conflictLine));
            ControllerData.tblUserRow row = (ControllerData.tblUserRow)data.tblUser.Rows[1];
            Assert.Equal(2u, row.colID);
            Assert.Equal("Test", row.colName);
            Assert.False(row.Door2);

            // The same card again is refused: conflictLine is 2, the existing row, and no row is
            // added.
            Assert.False(Helper.AddRowToTbllUser(data.tblUser, "Again", cardNo, doors, out conflictLine));
            Assert.Equal(2, conflictLine);
            Assert.Equal(2, data.tblUser.Rows.Count);
        }

        [Fact]
        public void CardCodeThatIsNotHexOrNotSixteenLongIsRefused()
        {
            string cardNo;

            // A code with non-hex characters fails and leaves cardNo null, and a code only ten
            // characters long fails as well.
            Assert.False(Helper.convert16RTo10("0000XY00FF000000", out cardNo));
            Assert.Null(cardNo);
            Assert.False(Helper.convert16RTo10("00000A00FF", out cardNo));
        }
    }
}
