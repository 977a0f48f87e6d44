using System.Data;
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
    
        [Fact]
        public void ComboCellChosenByItsTextKeepsItsValue()
        {
            // ChartConfigDialog saves the channel's trace item from the combo cell's value
            MyDataGrid grid = new MyDataGrid();
            grid.Columns.Add("A", "A");
            grid.Rows.Add(1);
            DataTable items = new DataTable();
            items.Columns.Add("value");
            items.Columns.Add("name");
            items.Rows.Add("3", "[3] Torque");
            items.Rows.Add("4", "[4] Speed");
            grid.Rows[0].Cells[0] = new DataGridViewComboBoxCell { DataSource = items, ValueMember = "value", DisplayMember = "name" };

            grid[0, 0].Value = "[4] Speed";
            Assert.Equal("4", grid[0, 0].Value);
            grid[0, 0].Value = "3";
            Assert.Equal("3", grid[0, 0].Value);
        }
    }
}
