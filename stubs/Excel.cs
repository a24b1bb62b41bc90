// Stand-in for Excel's COM interop assembly (Microsoft.Office.Interop.Excel): Excel is a host
// program that is not on this machine. It holds only what ProcessINCTF calls; SaveAs writes the
// cells that were set to a real .xls file through NPOI.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat
    {
        xlWorkbookNormal = -4143
    }

    public enum XlSaveAsAccessMode
    {
        xlExclusive = 3
    }

    public interface Application
    {
        Workbooks Workbooks { get; }
        void Quit();
    }

    public class ApplicationClass : Application
    {
        private readonly Workbooks workbooks = new Workbooks();

        public Workbooks Workbooks
        {
            get { return workbooks; }
        }

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Workbook Add(object template)
        {
            return new Workbook();
        }
    }

    public class Workbook
    {
        private readonly Sheets worksheets = new Sheets();

        public Sheets Worksheets
        {
            get { return worksheets; }
        }

        /// <summary>
        /// Writes every sheet's cells as text. A leading apostrophe is Excel's text marker and is
        /// not part of the value.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            foreach (Worksheet worksheet in worksheets.items)
            {
                ISheet sheet = book.CreateSheet();
                foreach (KeyValuePair<Tuple<int, int>, object> cell in worksheet.Cells.values)
                {
                    string text = Convert.ToString(cell.Value);
                    if (text.StartsWith("'"))
                        text = text.Substring(1);
                    IRow row = sheet.GetRow(cell.Key.Item1 - 1) ?? sheet.CreateRow(cell.Key.Item1 - 1);
                    row.CreateCell(cell.Key.Item2 - 1).SetCellValue(text);
                }
            }
            using (FileStream stream = new FileStream((string)Filename, FileMode.Create))
            {
                book.Write(stream);
            }
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
        }
    }

    public class Sheets
    {
        internal readonly List<Worksheet> items = new List<Worksheet> { new Worksheet() };

        /// <summary>
        /// Index is 1-based, as in Excel.
        /// </summary>
        public object get_Item(object Index)
        {
            return items[Convert.ToInt32(Index) - 1];
        }
    }

    public class Worksheet
    {
        private readonly Range cells = new Range();

        public Range Cells
        {
            get { return cells; }
        }
    }

    public class Range
    {
        internal readonly Dictionary<Tuple<int, int>, object> values = new Dictionary<Tuple<int, int>, object>();

        /// <summary>
        /// Row and column are 1-based. Setting null clears the cell.
        /// </summary>
        public object this[int RowIndex, int ColumnIndex]
        {
            set
            {
                Tuple<int, int> key = Tuple.Create(RowIndex, ColumnIndex);
                if (value == null)
                    values.Remove(key);
                else
                    values[key] = value;
            }
        }
    }
}
