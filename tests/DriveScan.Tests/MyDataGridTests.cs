using System.Windows.Forms;
using Xunit;
using Zalvalix.MelveTec.Software.DriveScan.Controls;

namespace DriveScan.Tests
{
    public class MyDataGridTests
    {
        [Fact]
        public void ReplacedCellKeepsTheCellsAfterItInTheirColumns()
        {
            // ApplicationMaster puts a new cell into a row, then saves the parameter's group from a later column
            MyDataGrid grid = new MyDataGrid();
            grid.Columns.Add("A", "A");
            grid.Columns.Add("B", "B");
            grid.Columns.Add("C", "C");
            grid.Rows.Add("a", "b", "c");
            grid.Rows[0].Cells[1] = new DataGridViewComboBoxCell();
            grid[0, 0] = new DataGridViewTextBoxCell();

            Assert.Equal(3, grid.Rows[0].Cells.Count);
            Assert.IsType<DataGridViewComboBoxCell>(grid[1, 0]);
            Assert.Null(grid[0, 0].Value);
            Assert.Equal("c", grid[2, 0].Value);
        }
    }
}
