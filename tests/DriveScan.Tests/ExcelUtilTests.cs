/*
 * Round-trips a parameter table through ExcelUtil: SaveExcel writes it to a uniquely named
 * temporary .xls file, OpenExcel reads it back with the first row as titles, and the test compares
 * column names, row count and every cell.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;
using Zalvalix.MelveTec.Software.DriveScan.Utils;

namespace DriveScan.Tests
{
    public class ExcelUtilTests
    {
        [Fact]
        public void ParameterListExportedAndImportedBack()
        {
            DataTable dtparameter = new DataTable("ParameterMaster");
            dtparameter.Columns.Add("Seq", typeof(int));
            dtparameter.Columns.Add("ParNo", typeof(string));
            dtparameter.Columns.Add("ParName", typeof(string));
            dtparameter.Columns.Add("ParName_cn", typeof(string));
            dtparameter.Columns.Add("GroupNo", typeof(int));
            dtparameter.Columns.Add("istable", typeof(bool));
            dtparameter.Columns.Add("Default_v", typeof(string));
            dtparameter.Rows.Add(9, "1000", "Control mode", "控制模式", 0, true, "1");
            dtparameter.Rows.Add(10, "1001", "Speed limit", "速度限制", 0, false, null);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");

            new ExcelUtil().SaveExcel(dtparameter, "", file, dtparameter.TableName);
            DataTable back = new ExcelUtil().OpenExcel(file, true, "ParameterMaster");
            File.Delete(file);

            Assert.Equal(dtparameter.Columns.Cast<DataColumn>().Select(c => c.ColumnName),
                back.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(2, back.Rows.Count);
            // Cells are compared as text: Excel gives 9 back as a double that still prints "9",
            // and the null Default_v reads back empty, as the original DBNull prints.
            for (int r = 0; r < 2; r++)
                for (int c = 0; c < dtparameter.Columns.Count; c++)
                    Assert.Equal(dtparameter.Rows[r][c].ToString(), back.Rows[r][c].ToString());
            Assert.Equal("Control mode", back.Select("Seq=9")[0]["ParName"]);
            // istable holds only booleans, so OpenExcel types it bool; Default_v mixes a value and
            // an empty cell and stays object, so assigning "" must not throw.
            Assert.Equal(typeof(bool), back.Columns["istable"].DataType);
            back.Rows[0]["Default_v"] = "";
        }
    }
}
