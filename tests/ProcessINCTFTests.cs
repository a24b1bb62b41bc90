using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace ServicesINCTF.Tests
{
    public class ProcessINCTFTests
    {
        private static readonly string baseDir = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly string sample = Path.Combine(baseDir, "INCTF.001");

        /// <summary>
        /// Runs the batch job on a clearing file and returns the sheet of the workbook it wrote
        /// beside the program.
        /// </summary>
        private static ISheet Run(string fileName)
        {
            foreach (string old in Directory.GetFiles(baseDir, "INCTF*.xls"))
                File.Delete(old);
            // Bounded, so that a parser that stops moving through the file fails the test.
            Assert.True(Task.Run(() => ProcessINCTF.ReadFileINCTF(fileName)).Wait(TimeSpan.FromSeconds(30)), "ReadFileINCTF did not finish");
            using (FileStream stream = File.OpenRead(Directory.GetFiles(baseDir, "INCTF*.xls").Single()))
                return new HSSFWorkbook(stream).GetSheetAt(0);
        }

        /// <summary>
        /// Row and column are 1-based, as the program writes them.
        /// </summary>
        private static string Cell(ISheet sheet, int row, int column)
        {
            ICell cell = sheet.GetRow(row - 1).GetCell(column - 1);
            return cell == null ? null : cell.StringCellValue;
        }

        [Fact]
        public void ReadFileINCTF_WritesARowForEachRecordOfTheSample()
        {
            Run(sample);
            ISheet sheet = Run(sample);

            // The second export in the same process still has one heading per column.
            Assert.Equal(54, sheet.GetRow(0).LastCellNum);
            Assert.Equal("Transaction Code", Cell(sheet, 1, 1));
            Assert.Equal("Sequence TXN", Cell(sheet, 1, 54));
            // 05 with its 1 and 5 detail lines: VND settlement, debit fee 1234.56789.
            Assert.Equal("411111XXXXXX1234", Cell(sheet, 2, 9));
            Assert.Equal("234567", Cell(sheet, 2, 54));
            Assert.Equal("-1235", Cell(sheet, 2, 29));
            Assert.Equal("2", Cell(sheet, 2, 50));
            Assert.Equal("MONTHLY FEE COLLECTION", Cell(sheet, 3, 15).Trim());
            Assert.Equal("123.45", Cell(sheet, 3, 11));
            Assert.Equal("1", Cell(sheet, 4, 31));
            // The 90, 91 and 92 lines get no row.
            Assert.Equal(3, sheet.LastRowNum);
        }

        [Fact]
        public void getLocAndBrnCard_ReturnsNullWhenTheConnectionCannotBeOpened()
        {
            string log = Path.Combine(baseDir, "LogFile.txt");
            int FailedLookups() => File.ReadAllLines(log).Count(line => line.Contains("Connect DB failed"));

            Assert.Null(ProcessINCTF.getLocAndBrnCard("411111XXXXXX1234", "234567"));
            int before = FailedLookups();
            ISheet sheet = Run(sample);

            // One failed lookup for each of the sample's three records with an account number.
            Assert.Equal(3, FailedLookups() - before);
            for (int column = 51; column <= 53; column++)
                Assert.Equal("", Cell(sheet, 2, column));
        }

        [Theory]
        [InlineData("C", "VND", "1235", "vi-VN")]
        [InlineData("D", "5", "-1234.56789", "")]
        public void proccessFeeInterchange_RoundsVNDOnlyAndSignsDebits(string sign, string settlementFlag, string expected, string culture)
        {
            CultureInfo before = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            try
            {
                Assert.Equal(expected, ProcessINCTF.proccessFeeInterchange("000001234567890", sign, settlementFlag));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = before;
            }
        }

        [Fact]
        public void ReadFileINCTF_ReadsA33RecordSkipsUnknownIdsAndKeepsBlankTrailingFields()
        {
            string[] lines = File.ReadAllLines(sample);
            string[] file =
            {
                lines[0],
                // A purchase detail line that no opening line comes before.
                lines[2],
                // A 33 record with no detail lines, straight before the sample's 05 record.
                "33" + lines[1].Substring(2),
                lines[1], lines[2], lines[3],
                // A record id that no branch handles.
                "52" + lines[4].Substring(2),
                lines[4], lines[5],
                // A 20 record whose last field is blank.
                lines[6].Substring(0, 167) + " ",
                // A 10 detail line after a record that takes none.
                lines[5],
                lines[7], lines[8]
            };
            string fileName = Path.Combine(baseDir, "layouts.001");
            File.WriteAllLines(fileName, file);
            string log = Path.Combine(baseDir, "LogFile.txt");
            File.Delete(log);

            ISheet sheet = Run(fileName);

            Assert.Equal("33", Cell(sheet, 2, 1));
            Assert.Equal("411111XXXXXX1234", Cell(sheet, 2, 9));
            Assert.Equal("05", Cell(sheet, 3, 1));
            Assert.Equal("20", Cell(sheet, 5, 1));
            Assert.Equal("411111XXXXXX4444", Cell(sheet, 5, 9));
            Assert.Equal(4, sheet.LastRowNum);
            // The card number is never written to the log in clear.
            Assert.DoesNotContain("4111112345671234", File.ReadAllText(log));
        }

        [Fact]
        public void ReadFileINCTF_KeepsAZeroPurchaseAmountAsItsRawText()
        {
            string[] lines = File.ReadAllLines(sample);
            lines[1] = lines[1].Substring(0, 61) + "000000000000" + lines[1].Substring(73);
            string fileName = Path.Combine(baseDir, "zero-amount.001");
            File.WriteAllLines(fileName, lines);

            ISheet sheet = Run(fileName);

            Assert.Equal("000000000000", Cell(sheet, 2, 11));
            Assert.Equal("1500", Cell(sheet, 2, 13));
        }
    }
}
