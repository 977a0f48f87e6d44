// Stand-in for Microsoft.Office.Interop.Excel, written from the program's calls (only the members it uses).
// Cells keep what is written; Workbook.SaveAs writes the used cells of the first sheet as tab-separated text,
// Workbooks.Open reads such a file back (numbers as double, TRUE/FALSE as bool). Formatting members only keep their values.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlVAlign { xlVAlignCenter = -4108 }
    public enum XlSaveAsAccessMode { xlNoChange = 1 }
    public enum XlBorderWeight { xlThin = 2 }

    public interface Application
    {
        Workbooks Workbooks { get; }
        void Quit();
    }

    public class ApplicationClass : Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();
        public void Quit() { } // no Excel process to end
    }

    public class Workbooks
    {
        public Workbook Add(object Template)
        {
            var book = new Workbook();
            book.Sheets.list.Add(new Worksheet { Name = "Sheet1" });
            return book;
        }

        public Workbook Open(string Filename)
        {
            var sheet = new Worksheet { Name = Path.GetFileNameWithoutExtension(Filename) };
            var lines = File.ReadAllLines(Filename);
            for (int r = 0; r < lines.Length; r++)
            {
                var values = lines[r].Split('\t');
                for (int c = 0; c < values.Length; c++)
                {
                    double number; // numbers and TRUE/FALSE are read as numbers and booleans, as Excel does
                    bool flag;
                    sheet.Cells[r + 1, c + 1] = double.TryParse(values[c], NumberStyles.Float, CultureInfo.InvariantCulture, out number)
                        ? (object)number : bool.TryParse(values[c], out flag) ? (object)flag : values[c];
                }
            }
            var book = new Workbook();
            book.Sheets.list.Add(sheet);
            return book;
        }
    }

    public class Workbook
    {
        public Sheets Sheets { get; } = new Sheets();

        /// <summary>
        /// Every argument except Filename is ignored here.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            var used = ((Worksheet)Sheets[1]).UsedRange;
            var lines = new List<string>();
            for (int r = 1; r <= used.Row2; r++)
                lines.Add(string.Join("\t", Enumerable.Range(1, used.Col2).Select(c =>
                    Convert.ToString(((Range)used[r, c]).Value2, CultureInfo.InvariantCulture))));
            File.WriteAllLines((string)Filename, lines);
        }
    }

    public class Sheets
    {
        internal readonly List<Worksheet> list = new List<Worksheet>();
        /// <summary>
        /// The index must be a number here, because a sheet name throws in Convert.ToInt32. Excel's
        /// Sheets also accepts a name.
        /// </summary>
        public object this[object Index] => list[Convert.ToInt32(Index) - 1];
    }

    public class Worksheet
    {
        internal readonly Dictionary<Tuple<int, int>, object> values = new Dictionary<Tuple<int, int>, object>();

        public string Name { get; set; }
        public Range Cells => new Range(this, 1, 1, 1048576, 16384);

        public Range UsedRange
        {
            get
            {
                // The range always starts at A1 and reaches the largest used row and column.
                // Excel's UsedRange starts at the first used cell instead.
                var keys = values.Keys.ToList();
                return new Range(this, 1, 1, keys.Select(k => k.Item1).DefaultIfEmpty(1).Max(),
                    keys.Select(k => k.Item2).DefaultIfEmpty(1).Max());
            }
        }

        public Range get_Range(object Cell1, object Cell2)
        {
            int r1, c1, r2, c2;
            Parse((string)Cell1, out r1, out c1);
            if (Cell2 is string) Parse((string)Cell2, out r2, out c2); else { r2 = r1; c2 = c1; }
            return new Range(this, r1, c1, r2, c2);
        }

        // "B12" -> row 12, column 2
        private static void Parse(string address, out int row, out int column)
        {
            int i = 0;
            for (column = 0; char.IsLetter(address[i]); i++) column = column * 26 + char.ToUpper(address[i]) - 'A' + 1;
            row = int.Parse(address.Substring(i));
        }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        internal readonly int Row1, Col1, Row2, Col2;

        internal Range(Worksheet sheet, int row1, int col1, int row2, int col2)
        {
            this.sheet = sheet; Row1 = row1; Col1 = col1; Row2 = row2; Col2 = col2;
        }

        /// <summary>The cell at (row, column) counted from the range's top-left cell; setting it sets its value</summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int r = Row1 + Convert.ToInt32(RowIndex) - 1, c = Col1 + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(sheet, r, c, r, c);
            }
            set { ((Range)this[RowIndex, ColumnIndex]).Value2 = value; }
        }

        public Range Cells => this;
        public Range EntireColumn => new Range(sheet, 1, Col1, 1048576, Col2);

        /// <summary>One cell: its value; several: a 1-based [row, column] array. Setting sets the top-left (single or merged) cell.</summary>
        public object Value2
        {
            get
            {
                object v;
                if (Row1 == Row2 && Col1 == Col2) return sheet.values.TryGetValue(Tuple.Create(Row1, Col1), out v) ? v : null;
                var all = (object[,])Array.CreateInstance(typeof(object), new[] { Row2 - Row1 + 1, Col2 - Col1 + 1 }, new[] { 1, 1 });
                for (int r = Row1; r <= Row2; r++)
                    for (int c = Col1; c <= Col2; c++) all[r - Row1 + 1, c - Col1 + 1] = ((Range)this[r - Row1 + 1, c - Col1 + 1]).Value2;
                return all;
            }
            set
            {
                // Only the top-left cell is set. Excel fills every cell of a multi-cell range with
                // a single value and spreads an array across the range.
                var key = Tuple.Create(Row1, Col1);
                if (value == null || value is DBNull || "".Equals(value)) sheet.values.Remove(key); else sheet.values[key] = value;
            }
        }

        /// <summary>Joins the cells into one: only the top-left cell keeps its value</summary>
        public void Merge(object Across)
        {
            // Across is ignored. When it is true, Excel merges each row separately, while here
            // only the range's top-left value survives.
            foreach (var key in sheet.values.Keys.Where(k => k.Item1 >= Row1 && k.Item1 <= Row2 && k.Item2 >= Col1
                && k.Item2 <= Col2 && !(k.Item1 == Row1 && k.Item2 == Col1)).ToList()) sheet.values.Remove(key);
        }

        public object ColumnWidth { get; set; }
        public object WrapText { get; set; }
        public object HorizontalAlignment { get; set; }
        public object NumberFormatLocal { get; set; }
        public Borders Borders { get; } = new Borders();
        public Interior Interior { get; } = new Interior();
        public Font Font { get; } = new Font();
    }

    public class Borders { public object LineStyle { get; set; } public object Weight { get; set; } }
    public class Interior { public object ColorIndex { get; set; } }
    public class Font { public object Size { get; set; } public object Bold { get; set; } }
}
