/*
 * Shared static helpers. They look up localized strings and cut substrings out between text
 * markers. They also parse HTML tables from pages into DataTable rows, pull hidden PC and PE
 * values from a page, convert a 16-digit hex card code and add user rows. For tables, parseTable
 * finds the header row, nextLine and nextValue step one int position forward through each row's
 * cells, and parseLine turns the cells into a row, column by column.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Data;

namespace CardControler
{
    internal class Helper
    {
        /// <summary>
        /// Created on the first getLocale call and kept for all later lookups, with no locking.
        /// </summary>
        private static ResourceManager LocRM;


        /// <summary>
        /// Vráti preklad textu zo záznamov
        /// </summary>
        /// <param name="key">kód reťazca</param>
        /// <returns>správa uložená v zázname alebo parameter</returns>
        public static string getLocale(string key)
        {
            string result = null;
            if (LocRM == null)
            {
                LocRM = new ResourceManager("CardControler.LocaleStrings", typeof(MainForm).Assembly);
            }
            result = LocRM.GetString(key);
            // A key with no entry comes back unchanged, so the caller shows the key text rather
            // than null.
            if (result == null)
            {
                result = key;
            }
            return result;
        }

        /// <summary>
        /// vráti podreťazec ohraničený znakmi before a after 
        /// </summary>
        /// <param name="source">reťazec</param>
        /// <param name="before">raťazec znakov v poradí ukončenia začiatku, napr (">")</param>
        /// <param name="after">raťazec znakov v poradí začiatku ukončenia, napr ("<")</param>
        /// <param name="startFrom">index znaku v source, od ktorého hľadať</param>
        public static string subString(string source, string before, string after, int startFrom)
        {
            int posLeft;
            int posRight;
            string result = null;


            // For source "a<b>c</b>", before ">", after "<" and startFrom 0, posLeft is 3 and then
            // 4, posRight is 5, and the result is "c". The result is null if either marker is not
            // found.
            posLeft = source.IndexOf(before, startFrom);
            if (posLeft >= 0)
            {
                posLeft += before.Length;
                posRight = source.IndexOf(after, posLeft);
                if (posRight >= 0)
                {
                    result = source.Substring(posLeft, (posRight - posLeft));
                }
            }

            return result;

        }


        /// <summary>
        /// Vráti podreťazec ohraničený znakmi before a after 
        /// </summary>
        /// <param name="source">reťazec</param>
        /// <param name="before">raťazec začiatku</param>
        /// <param name="after">reťazec konca</param>
        /// <param name="startFrom">index znaku v source, od ktorého hľadať (taktiež hodnota na ktorej sa index po použití nastaví</param>
        public static string subStringNbsp(string source, string before, string after, ref int startFrom)
        {
            int posLeft;
            int posRight;
            string result = null;


            posLeft = source.IndexOf(before, startFrom);
            if (posLeft >= 0)
            {
                posLeft += before.Length;
                posRight = source.IndexOf(after, posLeft);
                if (posRight >= 0)
                {
                    // Moves startFrom just past the closing marker, so repeated calls walk along
                    // successive values. It stays unchanged when nothing is found.
                    startFrom = posRight + after.Length;
                    result = source.Substring(posLeft, (posRight - posLeft));
                    // A cell holding only a non-breaking space counts as empty.
                    if (result == "&nbsp;")
                    {
                        result = string.Empty;
                    }

                }
            }

            return result;
        }

        /// <summary>
        /// prevod int na string v jazyku invariant
        /// </summary>
        public static string intToString(int imput)
        {
            // The invariant culture gives the same digits on every machine locale, for example
            // 1234 becomes "1234".
            return imput.ToString("G", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// prevod uint na string v jazyku invariant
        /// </summary>
        public static string uintToString(uint imput)
        {
            return imput.ToString("G", System.Globalization.CultureInfo.InvariantCulture);
        }

        private static bool nextLine(string htmlCode, ref int position, int endOfTable)
        {
            bool result = false;
            int pos = htmlCode.IndexOf("<tr", position);
            // A row counts only if its "<tr" starts before endOfTable. Position then moves 4
            // characters past that start, for example from 100 to 104.
            if (pos > 0 && endOfTable > pos)
            {
                result = true;
                position = pos + 4;
            }
            return result;
        }
        private static bool nextValue(string htmlCode, ref int position, out string strValue)
        {
            // Skips the "<td" tag and any attributes up to its ">", so the cell text starts right
            // after the tag.
            int startPosition = htmlCode.IndexOf("<td", position) + 3;
            startPosition = htmlCode.IndexOf(">", startPosition) + 1;
            int endOfCell = htmlCode.IndexOf("</td", startPosition);
            // Points position just past "</td>", so the next call finds the following cell.
            position = endOfCell + 5;
            if (endOfCell >= startPosition)    //>= preto, aby mohlo byt aj prazdne
            {
                strValue = htmlCode.Substring(startPosition, endOfCell - startPosition);
                return true;
            }

            strValue = null;
            return false;
        }


        /// <summary>
        /// Fills table from the rows of one HTML table. newLines counts the rows added, and the
        /// method returns true only if every row parsed and at least one was added. The table's
        /// columns must follow the order and types in dType.
        /// </summary>
        public static bool parseTable(out int newLines, string htmlCode, DataTable table, ControllerTable tableID, int startPosition, int countDoors)
        {
            ControllerDataType[] dType = new ControllerDataType[6];
            short fieldCount;
            string endTemplate;
            int endOfTable = 0;
            bool noError;
            int position;

            newLines = 0;
            switch (tableID)
            {
                case ControllerTable.Departments:
                    fieldCount = 2;
                    dType[0] = ControllerDataType.tInteger;
                    dType[1] = ControllerDataType.tString;
                    // endTemplate is the end of the header row. The rows are read only after it.
                    endTemplate = "<th>Department Name</th><th>Operation</th></tr>";   //pre FW2.5x
                    break;
                case ControllerTable.Events:
                    fieldCount = 5;
                    dType[0] = ControllerDataType.tInteger;
                    dType[1] = ControllerDataType.tString;
                    dType[2] = ControllerDataType.tString;
                    dType[3] = ControllerDataType.tAllowIn;
                    dType[4] = ControllerDataType.tDateTimeYMD;
                    endTemplate = "</th><th>Status</th><th>DateTime</th></tr>";
                    break;
                case ControllerTable.Users:
                    fieldCount = 3;
                    dType[0] = ControllerDataType.tInteger;
                    dType[1] = ControllerDataType.tString;
                    dType[2] = ControllerDataType.tString;
                    endTemplate = "<th>Card NO</th><th>Name</th><th>Operation</th></tr>";
                    break;
                default:
                    throw new ArgumentException("Neplatné číslo tabuľky.", "tableID");
            }

            // A header at index 0 or not found stops parsing at once, with newLines 0.
            noError = (position = htmlCode.IndexOf(endTemplate, startPosition)) > 0;

            if (noError)
            {
                // The "</table>" position limits the row search, so rows of any later table on the
                // page are not read.
                noError = (endOfTable = htmlCode.IndexOf("</table>", position)) > 0;
            }
            // Parsing stops at the first row that fails. Rows added before it stay in the table
            // and are counted, but the method then returns false.
            while (noError && nextLine(htmlCode, ref position, endOfTable))
            {
                noError = parseLine(htmlCode, ref position, table, fieldCount, dType, countDoors);
                if (noError)
                {
                    newLines++;
                }
            }
            return (noError && newLines > 0);
        }


        /// <summary>
        /// Fills one new row from countFields cells in order. It returns false, and leaves no row
        /// in the table, if a cell is missing or a date cell is empty.
        /// </summary>
        private static bool parseLine(string htmlCode, ref int position, DataTable table, int countFields, ControllerDataType[] dType, int countDoors)
        {
            short i = 0;
            bool result = true;
            string strTemp;
            uint intTemp;
            DateTime dtTemp;

            DataRow row = table.NewRow();
            for (; result && i < countFields; i++)
            {
                result = nextValue(htmlCode, ref position, out strTemp);
                // A missing cell ends the row at once, so the remaining columns are not read.
                if (!result) break;
                switch (dType[i])
                {
                    case ControllerDataType.tString:
                        if (strTemp == "&nbsp;")
                        {
                            strTemp = string.Empty;
                        }
                        row[i] = strTemp;
                        break;
                    case ControllerDataType.tInteger:
                        if (string.IsNullOrEmpty(strTemp))
                        {
                            row[i] = 0;
                        }
                        else
                        {
                            // Text that does not parse as uint stores 0, since TryParse sets
                            // intTemp to 0 on failure. Values that do parse are stored as uint.
                            uint.TryParse(strTemp, out intTemp);
                            row[i] = intTemp;
                        }
                        break;
                    case ControllerDataType.tBoolean:
                        if (strTemp == "YES")
                        {
                            row[i] = true;
                        }
                        else
                        {
                            row[i] = false;
                        }
                        break;
                    case ControllerDataType.tAllowIn:
                        // With more than one door, the text becomes IN or OUT with the first door
                        // mark found among #1 to #4. If the text has none of these marks, the
                        // column gets no value here.
                        if (strTemp.Contains("Allow IN"))
                        {
                            if (countDoors > 1)
                            {
                                if (strTemp.Contains("#1"))
                                {
                                    row[i] = "IN #1";
                                }
                                else if (strTemp.Contains("#2"))
                                {
                                    row[i] = "IN #2";
                                }
                                else if (strTemp.Contains("#3"))
                                {
                                    row[i] = "IN #3";
                                }
                                else if (strTemp.Contains("#4"))
                                {
                                    row[i] = "IN #4";
                                }
                            }
                            else
                            {
                                row[i] = "IN";
                            }
                        }
                        else if (strTemp.Contains("Allow OUT"))
                        {
                            if (countDoors > 1)
                            {
                                if (strTemp.Contains("#1"))
                                {
                                    row[i] = "OUT #1";

                                }
                                else if (strTemp.Contains("#2"))
                                {
                                    row[i] = "OUT #2";
                                }
                                else if (strTemp.Contains("#3"))
                                {
                                    row[i] = "OUT #3";
                                }
                                else if (strTemp.Contains("#4"))
                                {
                                    row[i] = "OUT #4";
                                }
                            }
                            else
                            {
                                row[i] = "OUT";
                            }
                        }
                        else if (strTemp.Length < 33)
                        {
                            row[i] = strTemp;
                        }
                        else
                        {
                            row[i] = strTemp.Substring(0, 32);
                        }
                        break;
                    case ControllerDataType.tDateTimeYMD:
                        if (string.IsNullOrEmpty(strTemp))
                        {
                            result = false;
                        }
                        else
                        {
                            // Text in any other layout makes ParseExact throw a FormatException,
                            // which leaves this method with the new row not added to the table.
                            dtTemp = DateTime.ParseExact(strTemp, "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                            row[i] = dtTemp;
                        }
                        break;
                }
            }

            // The row is added and then removed again when a cell failed, so the table keeps only
            // complete rows.
            table.Rows.Add(row);
            if (!result)
            {
                table.Rows.Remove(row);
            }

            return result;
        }

        public static bool getPcPe(out string PC, out string PE, out int startPosition, string htmlPage)
        {
            // startPosition returns where the PC field was found, moved forward past each marker
            // that was read. It is -1 if the PC marker is not found, and the method then returns
            // false.
            startPosition = htmlPage.IndexOf("<input type=hidden name=PC value='");
            if (startPosition > 0)
            {
                PC = subString(htmlPage, "<input type=hidden name=PC value='", "'>", startPosition);
                // Moves past the PC marker so the PE search starts after it.
                startPosition += 36;

                PE = subString(htmlPage, "<input type=hidden name=PE value='", "'>", startPosition);
                startPosition += 36;
            }
            else
            {
                PC = null;
                PE = null;
            }
            // True only when both values were found and are non-empty.
            return (!string.IsNullOrEmpty(PC) && !string.IsNullOrEmpty(PE));
        }

        /// <summary>
        /// Konverzia hexadecimalneho čísla na čislo oddelene lomkou
        /// </summary>
        public static bool convert16RTo10(string code16, out string code10)
        {
            code10 = null;
            // Only a code of exactly 16 characters is converted. Hex characters 4–5 and 6–9 are
            // used, and the rest are ignored.
            if (!string.IsNullOrEmpty(code16) && code16.Length == 16)
            {
                int cod1, cod2;
                if (int.TryParse(code16.Substring(4, 2), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out cod1)
                    && int.TryParse(code16.Substring(6, 4), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out cod2))
                {
                    // The first part is not padded, and the second is padded to 5 digits. For
                    // "00001A2B3C000000", 0x1A is 26 and 0x2B3C is 11068, giving "2611068".
                    code10 = cod1.ToString(System.Globalization.CultureInfo.InvariantCulture) + cod2.ToString(System.Globalization.CultureInfo.InvariantCulture).PadLeft(5, '0');
                    return true;
                }
            }

            return false;
        }



        /// <summary>
        /// Returns false, with the conflicting row's colID, when the card number is already stored.
        /// Otherwise it appends the row and returns true. It throws if the table or door array is
        /// missing or doors does not hold exactly 4 entries.
        /// </summary>
        public static bool AddRowToTbllUser(ControllerData.tblUserDataTable tblUser, string userName, string cardNr, bool[] doors, out int conflictLine)
        {
            if (tblUser == null || doors == null || doors.Length != 4)
            {
                throw new ArgumentException("Neplatné argumenty.");
            }
            ControllerData.tblUserRow dRow;
            conflictLine = 0;

            // Doubling apostrophes keeps a card number such as O'1 from breaking the Select filter
            // expression. A null card number is looked up as an empty string.
            string cardFilter = (cardNr ?? string.Empty).Replace("'", "''");
            // A stored card number equal to cardNr is a conflict, and the first match's colID is
            // reported.
            ControllerData.tblUserRow[] conflictRows = (ControllerData.tblUserRow[])tblUser.Select("colCardNo = '" + cardFilter + "'");
            if (conflictRows.Length > 0)
            {
                conflictLine = (int)conflictRows[0].colID;
                return false;
            }
            dRow = (ControllerData.tblUserRow)tblUser.NewRow();
            // The new index is the current row count plus one, so a table with 3 rows gives 4.
            dRow[0] = tblUser.Rows.Count + 1;   // index
            dRow[1] = cardNr;                   //cardNo
            dRow[2] = userName;                 //name
            dRow[3] = doors[0];                 // 1st door
            dRow[4] = doors[1];                 // 2nd door
            dRow[5] = doors[2];                 // 3rd door
            dRow[6] = doors[3];                 // 4th door
            tblUser.AddtblUserRow(dRow);
            return true;
        }

        /// <summary>
        /// Tells parseTable which table layout to expect. The values start at 1.
        /// </summary>
        public enum ControllerTable : byte
        {
            Users = 1, Departments, Events
        }

        /// <summary>
        /// Tells parseLine how to convert each cell's text.
        /// </summary>
        public enum ControllerDataType : byte
        {
            tString = 1, tInteger, tDateTimeYMD, tBoolean, tAllowIn
        }

    }
}
