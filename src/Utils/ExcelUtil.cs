using System;
using System.Data;
using System.Linq;
using Zalvalix.MelveTec.Software.DriveScan.Logs;
using Excel = Microsoft.Office.Interop.Excel;

namespace Zalvalix.MelveTec.Software.DriveScan.Utils
{
    /// <summary>
    /// Exports a DataTable to an Excel file (column names in the first row) and imports one back
    /// </summary>
    public class ExcelUtil
    {
        /// <summary>
        /// The first sheet of the file as a table named tableName, its rows unchanged as read from a source (true/false columns typed bool, the others untyped so that the screens can write any value back), null when it can't be read
        /// </summary>
        /// <param name="hasTitle">the first row holds the column names</param>
        public DataTable OpenExcel(string fileName, bool hasTitle, string tableName)
        {
            Excel.Application objExcel = new Excel.ApplicationClass();
            try
            {
                var oSheet = (Excel.Worksheet)objExcel.Workbooks.Open(fileName).Sheets[1];
                var cells = (object[,])oSheet.UsedRange.Value2;
                var dt = new DataTable(tableName);
                var first = hasTitle ? 2 : 1;
                for (var c = 1; c <= cells.GetLength(1); c++)
                {
                    var values = Enumerable.Range(first, cells.GetLength(0) - first + 1).Select(r => cells[r, c]).Where(v => v != null).ToList();
                    var flags = values.Count > 0 && values.All(v => v is bool);
                    dt.Columns.Add(hasTitle ? Convert.ToString(cells[1, c]) : null, flags ? typeof(bool) : typeof(object));
                }
                for (var r = first; r <= cells.GetLength(0); r++)
                {
                    var values = new object[cells.GetLength(1)];
                    for (var c = 1; c <= values.Length; c++) values[c - 1] = cells[r, c];
                    dt.Rows.Add(values);
                }
                dt.AcceptChanges();
                return dt;
            }
            catch (Exception ex)
            {
                LogUtils.SetErrLog(ex);
                return null;
            }
            finally
            {
                objExcel.Quit();
            }
        }

        /// <summary>
        /// Writes the column names and the rows chosen by filter (all when "") to the sheet sheetName of fileName
        /// </summary>
        public void SaveExcel(DataTable dt, string filter, string fileName, string sheetName)
        {
            Excel.Application objExcel = new Excel.ApplicationClass();
            try
            {
                var oBook = objExcel.Workbooks.Add(Type.Missing);
                var oSheet = (Excel.Worksheet)oBook.Sheets[1];
                oSheet.Name = sheetName;
                for (var c = 0; c < dt.Columns.Count; c++) oSheet.Cells[1, c + 1] = dt.Columns[c].ColumnName;
                var rows = dt.Select(filter);
                for (var r = 0; r < rows.Length; r++)
                {
                    for (var c = 0; c < dt.Columns.Count; c++) oSheet.Cells[r + 2, c + 1] = rows[r][c];
                }
                oBook.SaveAs(fileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            finally
            {
                objExcel.Quit();
            }
        }
    }
}
