/*
 * Reads a fixed-width text file line by line, builds INCTF objects from selected record types,
 * looks up location, branch and card program for each one in Oracle, and writes all of them as
 * rows of a new Excel workbook. ReadFileINCTF drives the work. It picks a create method by the
 * two-character record id, then folds the detail lines that follow a "0" line ("5" for the fee,
 * "1" for the issuer charge) into that record until the next "0" line. After the file is closed,
 * getLocAndBrnCard runs once per record with a masked account number and its middle six digits.
 * ExportToExcel then writes a header row and one row per record through AddRowToGridViewTrans. The
 * settlement flag is mapped to "USD" or "VND" while parsing, so proccessFeeInterchange can round
 * VND fees to whole units.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Reflection;
using Microsoft.Office.Interop.Excel;
using System.Data;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Configuration;

namespace ServicesINCTF
{
    /// <summary>
    /// Stateless apart from the static logger, so every method is static and can be called without
    /// setup.
    /// </summary>
    class ProcessINCTF
    {
        /// <summary>
        /// Shared by the parser, the DB lookup and releaseObject for progress lines and failure
        /// messages.
        /// </summary>
        private static LogFiles _logger = new LogFiles();
        /// <summary>
        /// Settlement flags are replaced by these strings at parse time; proccessFeeInterchange
        /// compares against currencyVND to decide on rounding.
        /// </summary>
        static string currencyVND = "VND";
        static string currencyUSD = "USD";
        /// <summary>
        /// Splits the "loc|branch|program" string that getLocAndBrnCard builds.
        /// </summary>
        static char[] separators = new char[] { '|' };
        /// <summary>
        /// Only forwards the text to Library.writeErrorLog.
        /// </summary>
        public static void startServices(String text)
        {
            Library.writeErrorLog(text);
        }
        /*
         * Func. read INCTF file .dat 
         */
        public static void ReadFileINCTF(string fileName)
        {
            Library.writeErrorLog("FileName = " + fileName);
            List<INCTF> listINCTF = new List<INCTF>();
            // FileMode.Open throws if the file is absent, and nothing here catches it, so the
            // exception reaches the caller.
            FileStream myFileStream = new FileStream(fileName, FileMode.Open);
            // ASCII decoding maps each byte to one character, so the fixed column positions used
            // by the create methods line up with the bytes in the file.
            StreamReader myStreamReader = new StreamReader(myFileStream, Encoding.ASCII);
            // Priming read. Every branch of the loop below must leave the next unprocessed line in
            // `line`, or the loop would spin on the same line.
            String line = myStreamReader.ReadLine();
            while (line != null)
            {
                // A line is read as it stands, so fixed positions hold even when trailing fields
                // are blank. It must be at least 4 characters long, because positions 0-1 (record
                // id) and 3 (sequence digit) are read right away.
                string recordId = line.Substring(0, 2);
                // Only the first character is checked here, so any id beginning with "9" is
                // skipped before the id list below is consulted.
                string recordIndi = recordId.Substring(0, 1);
                string transCompSeqNumber = line.Substring(3, 1);
                INCTF inctf = null;
                // Such lines produce no record and are not added to the list.
                if (recordIndi.Equals("9"))
                {

                    line = myStreamReader.ReadLine();
                }
                else
                {
                    // The thirteen ids parsed by createINCTF. AddRowToGridViewTrans repeats the
                    // same list, and the two must stay in step or records are parsed but left as
                    // blank rows.
                    if (recordId.Equals("05") || recordId.Equals("06") || recordId.Equals("07") || recordId.Equals("15")
                    || recordId.Equals("16") || recordId.Equals("17") || recordId.Equals("25") || recordId.Equals("26")|| recordId.Equals("27")
                    || recordId.Equals("35") || recordId.Equals("36") || recordId.Equals("37")|| recordId.Equals("33"))
                    {
                        if (line.IndexOf("06") != -1)
                            _logger.WriteLog("Stop");
                        // Only a "0" line starts a record; a detail line with no "0" before it is
                        // read past by the else branch.
                        if (transCompSeqNumber.Equals("0"))
                        {
                            inctf = createINCTF(line);
                            // Reads ahead into the detail lines that belong to the record just
                            // created.
                            line = myStreamReader.ReadLine();
                            // Only the record id and sequence digit are logged, never the card number.
                            _logger.WriteLog(line == null ? line : line.Substring(0, 4));
                            // Consumes detail lines until the next "0" line or end of file. On "0"
                            // it breaks without reading, so the outer loop sees that line as the
                            // start of the next record.
                            while (line != null)
                            {
                                // Only position 3 is checked, so a detail line is attached to the
                                // current record whatever its record id; digits other than 0, 1
                                // and 5 are read past.
                                transCompSeqNumber = line.Substring(3, 1);
                                if (transCompSeqNumber.Equals("5"))
                                {
                                    // The detail line must be at least 107 characters: 15 amount
                                    // digits at 91 and the sign character at 106.
                                    string interchangeFeeAmount = line.Substring(91, 15);
                                    string interchangeFeeSign = line.Substring(106, 1);
                                    // Relies on the flag createINCTF has already turned into
                                    // "USD"/"VND"; a raw flag digit means no rounding.
                                    interchangeFeeAmount = proccessFeeInterchange(interchangeFeeAmount, interchangeFeeSign, inctf.getSettlementFlag());
                                    inctf.setInterchangeFeeAmount(interchangeFeeAmount);
                                }
                                else if (transCompSeqNumber.Equals("1"))
                                {
                                    // Single character at position 78 of the "1" detail line.
                                    string issuerCharge = line.Substring(78, 1);
                                    inctf.setIssuerCharge(issuerCharge);
                                }
                                else if (transCompSeqNumber.Equals("0"))
                                    break;
                                line = myStreamReader.ReadLine();
                            }
                        }
                        else
                            line = myStreamReader.ReadLine();
                    }
                    else
                        if (recordId.Equals("10"))
                    {
                        // Same grouping as above, but only "5" lines are folded in; "1" lines are
                        // read past.
                        if (transCompSeqNumber.Equals("0"))
                        {
                            // Record "10" uses its own layout, with BINs, reason code and message
                            // text in place of merchant fields.
                            inctf = createINCTF10(line);
                            line = myStreamReader.ReadLine();
                            while (line != null)
                            {
                                transCompSeqNumber = line.Substring(3, 1);
                                if (transCompSeqNumber.Equals("5"))
                                {
                                    string interchangeFeeAmount = line.Substring(91, 15);
                                    string interchangeFeeSign = line.Substring(106, 1);
                                    interchangeFeeAmount = proccessFeeInterchange(interchangeFeeAmount, interchangeFeeSign, inctf.getSettlementFlag());
                                    inctf.setInterchangeFeeAmount(interchangeFeeAmount);
                                }
                                else if (transCompSeqNumber.Equals("0"))
                                    break;
                                line = myStreamReader.ReadLine();
                            }
                        }
                        else
                            line = myStreamReader.ReadLine();

                    }
                    else if (recordId.Equals("20"))
                    {
                        // Each line with id "20" becomes its own record, whatever its sequence
                        // digit, and no detail lines are folded into it.
                        inctf = createINCTF20(line);
                        line = myStreamReader.ReadLine();
                    }
                    else if (recordId.Equals("91") || recordId.Equals("46"))
                    {

                        line = myStreamReader.ReadLine();
                    }
                    else
                        line = myStreamReader.ReadLine();

                    // inctf stays null on passes that only skip a line, so nothing is added for
                    // them.
                    if (inctf != null)
                        listINCTF.Add(inctf);
                }

            }

            // The file is closed before the DB lookups and the Excel export begin.
            myStreamReader.Close();
            myFileStream.Close();
            Library.writeErrorLog("listINCTF.Count = " + listINCTF.Count);
            // With no records the method ends here and no workbook is created.
            if (listINCTF.Count != 0)
            {


                // Numbers only the records that get a lookup, for matching log lines.
                int sno = 1;
                foreach (INCTF item in listINCTF)
                {
                    if (item.getAccountNumber() != null)
                    {
                        String accountNumber = item.getAccountNumber();
                        // The account is 16 characters from Substring, e.g. "4111112222223333"
                        // gives mask "411111XXXXXX3333" and middle "222222"; both keys feed the
                        // lookup.
                        String panMask = accountNumber.Substring(0, 6) + "XXXXXX" + accountNumber.Substring(12, 4);
                        String midPan = accountNumber.Substring(6, 6);
                        // Returns "loc|branch|program", "" when no row matches, or null when the
                        // query fails.
                        String locAndBranch = getLocAndBrnCard(panMask, midPan);
                        // When the lookup finds nothing ("") or fails (null), the three location
                        // fields are set to "" so the Excel row gets blanks instead of nulls.
                        if (locAndBranch != null && !locAndBranch.Equals(""))
                        {
                            // The three indexes exist because getLocAndBrnCard always joins three
                            // values with two separators.
                            String[] loc = locAndBranch.Split(separators);
                            if (loc[0] != null)
                                item.setLoc(loc[0]);
                            if (loc[1] != null)
                                item.setBranch(loc[1]);
                            if (loc[2] != null)
                                item.setCardPrg(loc[2]);
                        }
                        else
                        {
                            item.setLoc("");
                            item.setBranch("");
                            item.setCardPrg("");
                        }
                        // Logs the masked value and the lookup result, not the full account
                        // number.
                        _logger.WriteLog(sno + ": " + panMask + " result: " + locAndBranch);
                        sno++;
                    }

                }
                // Reached only when at least one record was parsed.
                ExportToExcel(listINCTF);
            }

        }

        /// <summary>
        /// Turns a 15-digit fee with six implied decimals into text. E.g. "000001234560000" splits
        /// into "000001234" and "560000", giving 1234.56; VND makes it "1235", and sign "D" gives
        /// "-1235".
        /// </summary>
        public static String proccessFeeInterchange(string interchangeFeeAmount, string interchangeFeeSign, string settlementFlag)
        {
            string integerPart = interchangeFeeAmount.Substring(0, 9);
            string fractionPart = interchangeFeeAmount.Substring(9, 6);
            interchangeFeeAmount = integerPart + "." + fractionPart;
            // Invariant culture makes "." the decimal point whatever the machine locale; a
            // non-digit character throws a FormatException that no caller here catches.
            double interchangeFeeAm = Convert.ToDouble(interchangeFeeAmount, System.Globalization.CultureInfo.InvariantCulture);
            // Only VND rounds. Math.Round with no mode rounds a midpoint to even, so 2.5 becomes 2
            // and 3.5 becomes 4.
            if (settlementFlag.Equals(ProcessINCTF.currencyVND))
                interchangeFeeAm = Math.Round(interchangeFeeAm, 0);
            // ToString uses the current culture, so the decimal separator in the output follows
            // the machine settings.
            interchangeFeeAmount = interchangeFeeAm.ToString();

            // Only "D" adds a minus; any other sign character leaves the value positive.
            if (interchangeFeeSign.Equals("D"))
                interchangeFeeAmount = "-" + interchangeFeeAmount;
            return interchangeFeeAmount;
        }

        /// <summary>
        /// Parses a "10" record; the line must be at least 168 characters, since the last field is
        /// read at position 167.
        /// </summary>
        private static INCTF createINCTF10(string line)
        {
            string transCode = line.Substring(0, 2);
            string transCdeQualifier = line.Substring(2, 1);
            string transCompSeqNumber = line.Substring(3, 1);
            string destBin = line.Substring(4, 6);
            string srcBin = line.Substring(10, 6);
            string reasonCode = line.Substring(16, 4);
            string originCountryCde = line.Substring(20, 3);

            string eventDate = line.Substring(23, 4);
            string accountNumber = line.Substring(27, 16);
            string accountNumExtension = line.Substring(43, 3);

            // Twelve digits with two implied decimals: "000000012345" becomes 123.45.
            string destAmount = line.Substring(46, 12);
            if (!(destAmount == null || destAmount.Equals("")))
            {
                double dest = Convert.ToDouble(destAmount) / 100;
                destAmount = Convert.ToString(dest);
            }
            string destCurrCode = line.Substring(58, 3);

            string srcAmount = line.Substring(61, 12);
            if (!(srcAmount == null || srcAmount.Equals("")))
            {
                double src = Convert.ToDouble(srcAmount) / 100;
                srcAmount = Convert.ToString(src);
            }
            string srcCurrCode = line.Substring(73, 3);
            string messageText = line.Substring(76, 70);
            string settlementFlag = line.Substring(146, 1);
            // Any flag other than "0" or "8" is kept as its raw digit, so a fee on this record is
            // not rounded.
            if (settlementFlag.Equals("0"))
                settlementFlag = ProcessINCTF.currencyUSD;
            else if (settlementFlag.Equals("8"))
                settlementFlag = ProcessINCTF.currencyVND;
            // The 15 digits at 147 are the transaction identifier. The fee comes only from a "5"
            // detail line.
            String transID = line.Substring(147, 15);

            // Passed to the constructor in the position that addRowINCTF10 later reads back
            // through getFundingSrc.
            string reserved = line.Substring(162, 1);
            string centralProcessDate = line.Substring(163, 4);
            String reimburAttribute = line.Substring(167, 1);


            // Uses the same 20-argument constructor as createINCTF20.
            INCTF inctf10 = new INCTF(transCode, transCdeQualifier,
                transCompSeqNumber, destBin, srcBin, reasonCode,
                originCountryCde, eventDate, accountNumber, accountNumExtension,
                destAmount, destCurrCode, srcAmount, srcCurrCode, messageText, settlementFlag,
                transID, reserved, centralProcessDate, reimburAttribute);
            return inctf10;
        }

        /// <summary>
        /// Parses the "0" line of the thirteen listed ids; the line must be at least 168 characters
        /// long.
        /// </summary>
        private static INCTF createINCTF(string line)
        {
            string transCode = line.Substring(0, 2);
            string transCdeQualifier = line.Substring(2, 1);
            string transCompSeqNumber = line.Substring(3, 1);
            string accountNumber = line.Substring(4, 16);
            string accountNumExtension = line.Substring(20, 3);
            string floorLimitIndi = line.Substring(23, 1);
            string crbExcepFileIndi = line.Substring(24, 1);
            string PCASIndicator = line.Substring(25, 1);
            string acqRefeNumber = line.Substring(26, 23);
            string acqBusinessId = line.Substring(49, 8);
            string purchaseDate = line.Substring(57, 4);
            String destAmount = line.Substring(61, 12);
            // checkNumber returns 0 for an unparsable or all-zero amount; then the raw
            // 12-character text is kept. E.g. "000000012345" becomes 123.45, but "000000000000"
            // stays as it is.
            if (destAmount != null && !destAmount.Equals("") && checkNumber(destAmount) != 0)
            {
                double dest = Convert.ToDouble(destAmount) / 100;
                destAmount = Convert.ToString(dest);
            }
            string destCurrCode = line.Substring(73, 3);
            String srcAmount = line.Substring(76, 12);
            if (srcAmount != null && !srcAmount.Equals("") && checkNumber(srcAmount) != 0)
            {
                double src = Convert.ToDouble(srcAmount) / 100;
                srcAmount = Convert.ToString(src);
            }

            // Fields from here on are single-character or short code fields at fixed positions up
            // to 167.
            string srcCurrCode = line.Substring(88, 3);
            string merchantName = line.Substring(91, 25);
            string merchantCity = line.Substring(116, 13);
            string merchantCountryCode = line.Substring(129, 3);
            string merchantCategoryCode = line.Substring(132, 4);

            string merchantZipCode = line.Substring(136, 5);
            String merchantProvinceCode = line.Substring(141, 3);
            string reqPayServices = line.Substring(144, 1);
            string numbOfPayForms = line.Substring(145, 1);
            string usageCode = line.Substring(146, 1);
            string reasonCode = line.Substring(147, 2);
            string settlementFlag = line.Substring(149, 1);
            // The fee conversion reads this flag. 0 maps to USD and 8 to VND.
            if (settlementFlag.Equals("0"))
                settlementFlag = ProcessINCTF.currencyUSD;
            else if (settlementFlag.Equals("8"))
                settlementFlag = ProcessINCTF.currencyVND;
            string authCharIndi = line.Substring(150, 1);
            string authCode = line.Substring(151, 6);
            string posTerminalCapa = line.Substring(157, 1);
            string internationalFeeIndi = line.Substring(158, 1);
            string cardholderID = line.Substring(159, 1);
            string collectionOnlyFlag = line.Substring(160, 1);
            string posEntryMode = line.Substring(161, 2);
            String centralProcessDate = line.Substring(163, 4);
            String reimburAttribute = line.Substring(167, 1);

            // The 35-argument constructor holds the merchant and authorisation fields that
            // addRowINCTF writes.
            INCTF inctf = new INCTF(transCode, transCdeQualifier, transCompSeqNumber,
accountNumber, accountNumExtension, floorLimitIndi, crbExcepFileIndi,
PCASIndicator, acqRefeNumber, acqBusinessId, purchaseDate,
destAmount, destCurrCode, srcAmount, srcCurrCode, merchantName,
merchantCity, merchantCountryCode, merchantCategoryCode, merchantZipCode,
merchantProvinceCode, reqPayServices, numbOfPayForms, usageCode, reasonCode,
settlementFlag, authCharIndi, authCode, posTerminalCapa, internationalFeeIndi, cardholderID,
collectionOnlyFlag, posEntryMode, centralProcessDate, reimburAttribute);
            return inctf;
        }
        /// <summary>
        /// Same layout and positions as createINCTF10, including the 168-character minimum.
        /// </summary>
        private static INCTF createINCTF20(string line)
        {
            string transCode = line.Substring(0, 2);
            string transCdeQualifier = line.Substring(2, 1);
            string transCompSeqNumber = line.Substring(3, 1);
            string destBin = line.Substring(4, 6);
            string srcBin = line.Substring(10, 6);
            string reasonCode = line.Substring(16, 4);
            string originCountryCde = line.Substring(20, 3);

            string eventDate = line.Substring(23, 4);
            string accountNumber = line.Substring(27, 16);
            string accountNumExtension = line.Substring(43, 3);

            string destAmount = line.Substring(46, 12);
            if (!(destAmount == null || destAmount.Equals("")))
            {
                double dest = Convert.ToDouble(destAmount) / 100;
                destAmount = Convert.ToString(dest);
            }
            string destCurrCode = line.Substring(58, 3);

            string srcAmount = line.Substring(61, 12);
            if (!(srcAmount == null || srcAmount.Equals("")))
            {
                double src = Convert.ToDouble(srcAmount) / 100;
                srcAmount = Convert.ToString(src);
            }
            string srcCurrCode = line.Substring(73, 3);
            string messageText = line.Substring(76, 70);
            string settlementFlag = line.Substring(146, 1);
            if (settlementFlag.Equals("0"))
                settlementFlag = ProcessINCTF.currencyUSD;
            else if (settlementFlag.Equals("8"))
                settlementFlag = ProcessINCTF.currencyVND;
            String transID = line.Substring(147, 15);

            string reserved = line.Substring(162, 1);
            string centralProcessDate = line.Substring(163, 4);
            String reimburAttribute = line.Substring(167, 1);


            INCTF inctf20 = new INCTF(transCode, transCdeQualifier,
                transCompSeqNumber, destBin, srcBin, reasonCode,
                originCountryCde, eventDate, accountNumber, accountNumExtension,
                destAmount, destCurrCode, srcAmount, srcCurrCode, messageText, settlementFlag,
                transID, reserved, centralProcessDate, reimburAttribute);
            return inctf20;
        }
        /// <summary>
        /// TryParse leaves 0 on failure, so a result of 0 means either an unparsable or a zero
        /// value.
        /// </summary>
        public static double checkNumber(string candidate)
        {
            double number;
            double.TryParse(candidate, out number);

            return number;
        }
        /// <summary>
        /// Opens a new connection for each call, so each record with an account number costs one
        /// connection and one query.
        /// </summary>
        public static String getLocAndBrnCard(string panMask, string midPan)
        {
            string result = "";
            OracleConnection conn = null;
            try
            {
                conn = OracleDBConnection.OpenConnection("IM_LIVE");
                // The subquery maps mask plus middle digits to the full PAN; if it matches more
                // than one row Oracle raises an error, which the catch turns into null.
                string query = " select F9_IR025_LOC_ACCT LOC, FX_IR025_BRCH_CDE BRCH_CDE, FX_IR025_CRD_PGM CRD_PGM "
                 + " from ccps.ir025 "
                 + " where PX_IR025_PAN = (select PX_IRPANMAP_PAN "
                  + "from ccps.ir_pan_map "
                 + " where PX_IRPANMAP_PANMASK = :panMask and PX_IRPANMAP_MID = :midPan)";
                OracleCommand cmd = new OracleCommand(query, conn);
                cmd.CommandType = CommandType.Text;
                // Parameter names are given without the colon and bind to :panMask and :midPan in
                // the query text.
                cmd.Parameters.AddWithValue("panMask", panMask);
                cmd.Parameters.AddWithValue("midPan", midPan);

                OracleDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        string loc = "";
                        // A NULL column comes back as DBNull, whose ToString is "", so it ends up
                        // as an empty part.
                        if (reader["LOC"] != null)
                            loc = reader["LOC"].ToString().Trim();
                        string branch = "";
                        if (reader["BRCH_CDE"] != null)
                            branch = reader["BRCH_CDE"].ToString().Trim();
                        string crdpgm = "";
                        if (reader["CRD_PGM"] != null)
                            crdpgm = reader["CRD_PGM"].ToString().Trim();

                        // Every row overwrites result, so with several rows only the last one is
                        // returned.
                        result = loc + "|" + branch + "|" + crdpgm;
                    }
                }
                // Closes on the success path; the catch closes it on failure.
                conn.Close();
            }
            catch (Exception e)
            {
                _logger.WriteLog("Connect DB failed: " + e.Message);
                if (conn != null)
                    conn.Close();
                // null marks a failure, while "" marks no match; the caller fills blanks in both
                // cases.
                return null;
            }
            return result;

        }
        /// <summary>
        /// Builds a workbook with a header row from HeaderExcel and one row per record, and saves
        /// it under the application directory.
        /// </summary>
        public static void ExportToExcel(List<INCTF> listINCTF)
        {
            try
            {
                if (listINCTF.Count <= 0)
                {
                    Library.writeErrorLog("Please, insert file INCTF before export file excel");
                    return;
                }
                // A missing PATH_FILE key makes ToString throw, which the catch below only logs.
                String parentPath = ConfigurationManager.AppSettings["PATH_FILE"].ToString();
                Library.writeErrorLog("ExportToExcel: parentPath " + parentPath);
                object missValue = System.Reflection.Missing.Value;               
                // Starts an Excel instance through COM, so Excel must be installed on the machine
                // running this.
                Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                Workbook xlWorkBook = xlApp.Workbooks.Add(missValue);
                Worksheet xlWorkSheet = (Worksheet)xlWorkBook.Worksheets.get_Item(1);
                // Create header       
                List<String> listHeader = HeaderExcel.getListHeader();
                // Excel cells are 1-based, so header item 0 goes to column 1 of row 1.
                for (int i = 1; i <= listHeader.Count; i++)
                {
                    xlWorkSheet.Cells[1, i] = listHeader[i - 1];
                }
                // Add each row
                int count = 0;        
                foreach (INCTF inctf in listINCTF)
                {
                    Library.writeErrorLog("i = " + count);
                    // Data starts at row 2, below the header: the first record goes to row 2, the
                    // second to row 3.
                    AddRowToGridViewTrans(inctf, xlWorkSheet, count + 2);
                    count++;
                }

                // Second-level timestamp; two exports in the same second produce the same file
                // name.
                String timeNow = DateTime.Now.ToString("yyyyMMddHHmmss");
                String pathFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory.Trim(), "INCTF" + timeNow + ".xls");
                Library.writeErrorLog("ExportToExcel: pathFile " + pathFile);
                // xlWorkbookNormal saves in the older .xls format, matching the extension.
                xlWorkBook.SaveAs(pathFile, XlFileFormat.xlWorkbookNormal, missValue, missValue, missValue, missValue, XlSaveAsAccessMode.xlExclusive, missValue, missValue, missValue, missValue, missValue);
                xlWorkBook.Close(true, missValue, missValue);
                // Excel is told to quit and the COM references are released so its process can
                // end.
                xlApp.Quit();

                releaseObject(xlWorkSheet);
                releaseObject(xlWorkBook);
                releaseObject(xlApp);

                Library.writeErrorLog("Excel file created , you can find the file: " + pathFile);
            }
            catch (Exception ex)
            {
                // Any failure is logged and not rethrown, so the caller cannot tell whether the
                // file was written.
                Library.writeErrorLog(ex.ToString());
            }
        }

        /// <summary>
        /// Chooses the column layout by trans code; a code outside the three groups leaves its row
        /// empty.
        /// </summary>
        private static void AddRowToGridViewTrans(INCTF inctf, Worksheet xlWorkSheet, int row)
        {
            if (inctf.getTransCode().Equals("10"))
            {
                addRowINCTF10(inctf, xlWorkSheet, row);
            }
            else if (inctf.getTransCode().Equals("20"))
            {
                addRowINCTF20(inctf, xlWorkSheet, row);
            }
            else if (inctf.getTransCode().Equals("05") || inctf.getTransCode().Equals("06") || inctf.getTransCode().Equals("07") || inctf.getTransCode().Equals("15")
 || inctf.getTransCode().Equals("16") || inctf.getTransCode().Equals("17") || inctf.getTransCode().Equals("25") || inctf.getTransCode().Equals("26") || inctf.getTransCode().Equals("27")
 || inctf.getTransCode().Equals("35") || inctf.getTransCode().Equals("36") || inctf.getTransCode().Equals("37") || inctf.getTransCode().Equals("33"))
            {
                addRowINCTF(inctf, xlWorkSheet, row);

            }

        }
        /// <summary>
        /// Columns 16 to 27 and 29 stay empty for a "10" record.
        /// </summary>
        private static void addRowINCTF10(INCTF inctf10, Worksheet xlWorkSheet, int row)
        {
            xlWorkSheet.Cells[row, 1] = inctf10.getTransCode();
            xlWorkSheet.Cells[row, 2] = inctf10.getTransCdeQualifier();
            xlWorkSheet.Cells[row, 3] = inctf10.getTransCompSeqNumber();
            xlWorkSheet.Cells[row, 4] = inctf10.getDesBIN();
            xlWorkSheet.Cells[row, 5] = inctf10.getSrcBIN();
            xlWorkSheet.Cells[row, 6] = inctf10.getReasonCode();
            xlWorkSheet.Cells[row, 7] = inctf10.getOriginCountryCde();
            xlWorkSheet.Cells[row, 8] = inctf10.getEventDate();
            String account = inctf10.getAccountNumber();
            String panMask = "";
            String panMid = "";
            if (!(account == null || account.Equals("")))
            {
                panMask = account.Substring(0, 6) + "XXXXXX" + account.Substring(12, 4);
                panMid = account.Substring(6, 6);

                // The leading apostrophe makes Excel store the value as text, so the six middle
                // digits keep any leading zeros.
                xlWorkSheet.Cells[row, 9] = "'" + panMask;
                xlWorkSheet.Cells[row, 54] = "'" + panMid;
            }
            else
            {
                // With no account, column 9 gets only the apostrophe and column 54 an empty text.
                xlWorkSheet.Cells[row, 9] = "'" + account;
                xlWorkSheet.Cells[row, 54] = "'" + panMid;

            }
            xlWorkSheet.Cells[row, 10] = inctf10.getAccountNumExtension();
            xlWorkSheet.Cells[row, 11] = inctf10.getDestAmount();
            xlWorkSheet.Cells[row, 12] = inctf10.getDestCurrCode();
            xlWorkSheet.Cells[row, 13] = inctf10.getSrcAmount();
            xlWorkSheet.Cells[row, 14] = inctf10.getSrcCurrCode();
            xlWorkSheet.Cells[row, 15] = inctf10.getMessageText();
            xlWorkSheet.Cells[row, 28] = inctf10.getSettlementFlag();
            xlWorkSheet.Cells[row, 30] = inctf10.getTransID();
            xlWorkSheet.Cells[row, 31] = inctf10.getFundingSrc();
            xlWorkSheet.Cells[row, 32] = inctf10.getCentralProcessDate();
            xlWorkSheet.Cells[row, 33] = inctf10.getReimburAttribute();
        }
        /// <summary>
        /// Same columns as addRowINCTF10, except that column 31 comes from getReserved.
        /// </summary>
        private static void addRowINCTF20(INCTF inctf20, Worksheet xlWorkSheet, int row)
        {
            xlWorkSheet.Cells[row, 1] = inctf20.getTransCode();
            xlWorkSheet.Cells[row, 2] = inctf20.getTransCdeQualifier();
            xlWorkSheet.Cells[row, 3] = inctf20.getTransCompSeqNumber();
            xlWorkSheet.Cells[row, 4] = inctf20.getDesBIN();
            xlWorkSheet.Cells[row, 5] = inctf20.getSrcBIN();
            xlWorkSheet.Cells[row, 6] = inctf20.getReasonCode();
            xlWorkSheet.Cells[row, 7] = inctf20.getOriginCountryCde();
            xlWorkSheet.Cells[row, 8] = inctf20.getEventDate();
            String account = inctf20.getAccountNumber();
            String panMask = "";
            String panMid = "";
            if (!(account == null || account.Equals("")))
            {
                panMask = account.Substring(0, 6) + "XXXXXX" + account.Substring(12, 4);
                panMid = account.Substring(6, 6);

                xlWorkSheet.Cells[row, 9] = "'" + panMask;
                xlWorkSheet.Cells[row, 54] = "'" + panMid;
            }
            else
            {
                xlWorkSheet.Cells[row, 9] = "'" + account;
                xlWorkSheet.Cells[row, 54] = "'" + panMid;

            }
            xlWorkSheet.Cells[row, 10] = inctf20.getAccountNumExtension();
            xlWorkSheet.Cells[row, 11] = inctf20.getDestAmount();
            xlWorkSheet.Cells[row, 12] = inctf20.getDestCurrCode();
            xlWorkSheet.Cells[row, 13] = inctf20.getSrcAmount();
            xlWorkSheet.Cells[row, 14] = inctf20.getSrcCurrCode();
            xlWorkSheet.Cells[row, 15] = inctf20.getMessageText();
            xlWorkSheet.Cells[row, 28] = inctf20.getSettlementFlag();
            xlWorkSheet.Cells[row, 30] = inctf20.getTransID();
            xlWorkSheet.Cells[row, 31] = inctf20.getReserved();
            xlWorkSheet.Cells[row, 32] = inctf20.getCentralProcessDate();
            xlWorkSheet.Cells[row, 33] = inctf20.getReimburAttribute();
        }
        /// <summary>
        /// Writes the thirteen-id layout; columns 4, 5, 7, 8, 15, 30 and 31 stay empty, and columns
        /// 51 to 53 hold the Oracle lookup values.
        /// </summary>
        private static void addRowINCTF(INCTF inctf, Worksheet xlWorkSheet, int row)
        {
            Library.writeErrorLog("addRowINCTF = " + inctf.getTransCode() + " " + inctf.getLoc() + " " + row);
            
            xlWorkSheet.Cells[row, 1] = inctf.getTransCode();
            xlWorkSheet.Cells[row, 2] = inctf.getTransCdeQualifier();
            xlWorkSheet.Cells[row, 3] = inctf.getTransCompSeqNumber();

            xlWorkSheet.Cells[row, 6] = inctf.getReasonCode();
            String account = inctf.getAccountNumber();
            String panMask = "";
            String panMid = "";
            if (!(account == null || account.Equals("")))
            {
                panMask = account.Substring(0, 6) + "XXXXXX" + account.Substring(12, 4);
                panMid = account.Substring(6, 6);

                xlWorkSheet.Cells[row, 9] = "'" + panMask;
                xlWorkSheet.Cells[row, 54] = "'" + panMid;
            }
            else
            {
                xlWorkSheet.Cells[row, 9] = "'" + account;
                xlWorkSheet.Cells[row, 54] = "'" + panMid;

            }
            xlWorkSheet.Cells[row, 10] = inctf.getAccountNumExtension();
            xlWorkSheet.Cells[row, 11] = inctf.getDestAmount();
            xlWorkSheet.Cells[row, 12] = inctf.getDestCurrCode();
            xlWorkSheet.Cells[row, 13] = inctf.getSrcAmount();
            xlWorkSheet.Cells[row, 14] = inctf.getSrcCurrCode();
            xlWorkSheet.Cells[row, 22] = inctf.getMerchantName();
            xlWorkSheet.Cells[row, 23] = inctf.getMerchantCity();
            xlWorkSheet.Cells[row, 24] = inctf.getMerchantCountryCode();
            xlWorkSheet.Cells[row, 25] = inctf.getMerchantCategoryCode();
            xlWorkSheet.Cells[row, 26] = inctf.getMerchantZipCode();
            xlWorkSheet.Cells[row, 27] = inctf.getMerchantProvinceCode();
            xlWorkSheet.Cells[row, 28] = inctf.getSettlementFlag();
            // Holds the text from proccessFeeInterchange, or whatever INCTF holds when no "5" line
            // was seen.
            xlWorkSheet.Cells[row, 29] = inctf.getInterchangeFeeAmount();
            xlWorkSheet.Cells[row, 32] = inctf.getCentralProcessDate();
            xlWorkSheet.Cells[row, 33] = inctf.getReimburAttribute();
            xlWorkSheet.Cells[row, 34] = inctf.getFloorLimitIndi();
            xlWorkSheet.Cells[row, 35] = inctf.getCRBExcepFileIndi();
            xlWorkSheet.Cells[row, 36] = inctf.getPCASIndicator();
            xlWorkSheet.Cells[row, 37] = inctf.getAcqRefeNumber();
            xlWorkSheet.Cells[row, 38] = inctf.getAcqBusinessId();
            xlWorkSheet.Cells[row, 39] = inctf.getPurchaseDate();
            xlWorkSheet.Cells[row, 40] = inctf.getReqPayServices();
            xlWorkSheet.Cells[row, 41] = inctf.getNumbOfPayForms();
            xlWorkSheet.Cells[row, 42] = inctf.getUsageCode();
            xlWorkSheet.Cells[row, 43] = inctf.getAuthCharIndi();
            xlWorkSheet.Cells[row, 44] = inctf.getAuthCode();
            xlWorkSheet.Cells[row, 45] = inctf.getPOSTerminalCapa();
            xlWorkSheet.Cells[row, 46] = inctf.getInternationalFeeIndi();
            xlWorkSheet.Cells[row, 47] = inctf.getCardholderID();
            xlWorkSheet.Cells[row, 48] = inctf.getCollectionOnlyFlag();
            xlWorkSheet.Cells[row, 49] = inctf.getPOSEntryMode();
            xlWorkSheet.Cells[row, 50] = inctf.getIssuerCharge();
            xlWorkSheet.Cells[row, 51] = inctf.getLoc();
            xlWorkSheet.Cells[row, 52] = inctf.getBranch();
            xlWorkSheet.Cells[row, 53] = inctf.getCardPrg();
        }

        /// <summary>
        /// Decrements the runtime wrapper count for a COM object so Excel can let go of it.
        /// </summary>
        private static void releaseObject(object obj)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                _logger.WriteLog("Exception Occured while releasing object " + ex.ToString());
            }
            finally
            {
                // Runs whether or not the release failed, so any wrappers left without references
                // can be collected.
                GC.Collect();
            }
        }
    }
}
