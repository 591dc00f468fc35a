// Stand-in for Microsoft.Office.Interop.Excel (Excel is a host program, driven over COM, which is
// not on this machine). It holds only the members that ReachSMS calls. It keeps the cells that the
// code sets and, at SaveAs, writes them to the file named: a line per row, cells separated by tabs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat
    {
        xlWorkbookNormal = -4143
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1
    }

    /// <summary>
    /// The Excel application: its Cells are those of the active workbook's first sheet.
    /// </summary>
    public class Application
    {
        public bool Visible { get; set; }

        public Workbooks Workbooks { get; } = new Workbooks();

        public Range Cells
        {
            get { return ((_Worksheet)Workbooks.Active.Sheets["Sheet1"]).Cells; }
        }

        /// <summary>
        /// No Excel process runs behind this stand-in, so there is nothing to end.
        /// </summary>
        public void Quit()
        {
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        internal _Workbook Active;

        public _Workbook Add(object template)
        {
            Active = new _Workbook();
            return Active;
        }
    }

    public class _Workbook
    {
        public Sheets Sheets { get; } = new Sheets();

        public object ActiveSheet
        {
            get { return Sheets["Sheet1"]; }
        }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            Range cells = ((_Worksheet)Sheets["Sheet1"]).Cells;
            StringBuilder text = new StringBuilder();
            for (int row = 1; row <= cells.LastRow; row++)
            {
                string[] line = new string[cells.LastColumn];
                for (int column = 1; column <= cells.LastColumn; column++)
                {
                    line[column - 1] = Convert.ToString(cells[row, column]);
                }
                text.Append(string.Join("\t", line)).Append(Environment.NewLine);
            }
            File.WriteAllText((string)Filename, text.ToString());
        }
    }

    /// <summary>
    /// A new workbook holds one sheet, named Sheet1 until the code renames it.
    /// </summary>
    public class Sheets
    {
        readonly _Worksheet first = new _Worksheet { Name = "Sheet1" };

        public object this[object index]
        {
            get { return first; }
        }
    }

    public class _Worksheet
    {
        public string Name { get; set; }

        public Range Cells { get; } = new Range();

        public Range Columns
        {
            get { return Cells; }
        }
    }

    /// <summary>
    /// The cells of a sheet, 1-based, as row and column.
    /// </summary>
    public class Range
    {
        readonly Dictionary<KeyValuePair<int, int>, object> values = new Dictionary<KeyValuePair<int, int>, object>();

        internal int LastRow;
        internal int LastColumn;

        public object this[object row, object column]
        {
            get
            {
                object value;
                values.TryGetValue(new KeyValuePair<int, int>(Convert.ToInt32(row), Convert.ToInt32(column)), out value);
                return value;
            }
            set
            {
                int r = Convert.ToInt32(row);
                int c = Convert.ToInt32(column);
                values[new KeyValuePair<int, int>(r, c)] = value;
                LastRow = Math.Max(LastRow, r);
                LastColumn = Math.Max(LastColumn, c);
            }
        }

        /// <summary>
        /// Column widths are not kept in a text file, so there is nothing to fit.
        /// </summary>
        public object AutoFit()
        {
            return null;
        }
    }
}
