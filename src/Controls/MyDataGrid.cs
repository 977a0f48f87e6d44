/*
 * Extends DataGridView with numbered row headers, a highlight on the current editable cell, Enter
 * acting as Tab, and cleanup of text cells after an edit. Several overrides cover ways Mono's grid
 * differs from .NET's: a commit that skips validation, combo box cells that show DisplayMember and
 * keep ValueMember, an indexed cell set that replaces rather than inserts, and no SelectionChanged
 * during disposal. ComboRow is the lookup that formatting and editor setup use to map a cell value
 * to its DataTable row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using Zalvalix.MelveTec.Software.DriveScan.Logs;
using Zalvalix.MelveTec.Software.DriveScan.Properties;
using Zalvalix.MelveTec.Software.DriveScan.Const;

namespace Zalvalix.MelveTec.Software.DriveScan.Controls
{
    public class MyDataGrid : DataGridView
    {
        private System.ComponentModel.IContainer components;

        private bool rowHeaderVisbleNumber = true;
        /// <summary>
        /// 行头是否显示数字
        /// </summary>
        public bool RowHeaderVisbleNumber
        {
            get { return rowHeaderVisbleNumber; }
            set { rowHeaderVisbleNumber = value; }
        }
        /// <summary>
        /// 表格
        /// </summary>
        public MyDataGrid()
        {
            // This assignment must come before InitializeComponent, which sets font, selection
            // colours and height on RowTemplate; a template set later would replace those
            // settings.
            RowTemplate = new Row();
            InitializeComponent();
            this.RowPostPaint += new DataGridViewRowPostPaintEventHandler(MyDataGrid_RowPostPaint);
            this.CellEnter += new DataGridViewCellEventHandler(MyDataGrid_CellEnter);
            this.CellLeave += new DataGridViewCellEventHandler(MyDataGrid_CellLeave);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.FixedWidth, true);
            this.SetStyle(ControlStyles.Opaque, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            // DoubleBuffered is protected, so it is set by reflection on the runtime type.
            PropertyInfo p = this.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            p.SetValue(this, true, null);
        }

        /// <summary>
        /// 表格
        /// </summary>
        /// <param name="container"></param>
        public MyDataGrid(IContainer container)
        {
            // The grid is registered with the container first, then gets the same template and
            // handlers as the parameterless constructor, without its style and double-buffer
            // settings.
            container.Add(this);
            RowTemplate = new Row();
            InitializeComponent();
            this.RowPostPaint += new DataGridViewRowPostPaintEventHandler(MyDataGrid_RowPostPaint);
            CellEnter += new DataGridViewCellEventHandler(MyDataGrid_CellEnter);
            CellLeave += new DataGridViewCellEventHandler(MyDataGrid_CellLeave);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter is turned into a queued Tab keystroke and reported as handled, so the grid
            // moves to the next cell instead of the next row; every other key goes to the base.
            if (keyData == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// True only while EndEdit's CommitEdit runs, so that OnCellValidating skips validation for
        /// that commit.
        /// </summary>
        private bool committing;

        /// <summary>
        /// As .NET does in EditOnEnter mode (Mono ends the edit): commits the cell being edited, unvalidated, and keeps it in edit mode
        /// </summary>
        public new bool EndEdit()
        {
            // Outside EditOnEnter, or when no cell is in edit mode, the base behaviour applies.
            // This method hides the base one rather than overriding it, so it runs only when
            // called through a MyDataGrid reference.
            if (EditMode != DataGridViewEditMode.EditOnEnter || !IsCurrentCellInEditMode) return base.EndEdit();
            committing = true;
            // The finally block clears the flag even if CommitEdit throws, so later validations
            // are not skipped.
            try { return CommitEdit(DataGridViewDataErrorContexts.Commit); } finally { committing = false; }
        }

        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            if (!committing) base.OnCellValidating(e);
        }

        /// <summary>
        /// Mono's combo box cells neither show the name (DisplayMember) of their value nor keep the value (ValueMember)
        /// of the chosen item, as .NET's do: show the name, select the value's item when edited, keep the chosen value
        /// </summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            // For example, a value of 3 and a table row whose ValueMember column holds 3 and whose
            // DisplayMember column holds Drive A make the cell show Drive A.
            DataRow row = ComboRow(e.ColumnIndex, e.RowIndex, e.Value);
            if (row != null)
            {
                e.Value = row[((DataGridViewComboBoxCell)this[e.ColumnIndex, e.RowIndex]).DisplayMember];
                e.FormattingApplied = true;
            }
            base.OnCellFormatting(e);
        }

        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox combo = e.Control as ComboBox;
            if (combo != null && combo.DataSource != null && !string.IsNullOrEmpty(combo.ValueMember))
            {
                DataRow row = ComboRow(CurrentCell.ColumnIndex, CurrentCell.RowIndex, CurrentCell.Value);
                // The editor selects the matching row by its position in the cell's DataTable, or
                // clears its selection with -1 when no row matches the current value.
                combo.SelectedIndex = row == null ? -1 : row.Table.Rows.IndexOf(row);
            }
            base.OnEditingControlShowing(e);
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            ComboBox combo = EditingControl as ComboBox;
            // When the editor's chosen value differs from the current cell's value, the chosen
            // value is written into the cell and the base is skipped. That write raises this
            // method again, now with equal values, so the second pass reaches the base.
            if (combo != null && !string.IsNullOrEmpty(combo.ValueMember) && combo.SelectedValue != null && IsCurrentCellInEditMode && CurrentCell.RowIndex == e.RowIndex
                && CurrentCell.ColumnIndex == e.ColumnIndex && !combo.SelectedValue.Equals(CurrentCell.Value))
            {
                CurrentCell.Value = combo.SelectedValue;
                return;
            }
            base.OnCellValueChanged(e);
            // Mono edits the current cell of an EditOnEnter grid at once: a value set on it in code (not committed from the editor) reaches its editor
            if (IsCurrentCellInEditMode && EditingControl != null && CurrentCellAddress == new Point(e.ColumnIndex, e.RowIndex)
                && EditingControl.Text != Convert.ToString(CurrentCell.FormattedValue))
                RefreshEdit();
        }

        /// <summary>
        /// Row whose cells collection replaces a cell set by index (cells[i] = cell), which Mono's inserts
        /// </summary>
        private class Row : DataGridViewRow
        {
            protected override DataGridViewCellCollection CreateCellsInstance()
            {
                return new Cells(this);
            }
        }

        private class Cells : DataGridViewCellCollection
        {
            private readonly DataGridViewRow row;

            public Cells(DataGridViewRow row) : base(row)
            {
                this.row = row;
            }

            public override void Insert(int index, DataGridViewCell dataGridViewCell)
            {
                // Once the row belongs to a grid and already holds one cell per column, the cell
                // at index is removed first, so the new cell replaces it. With 3 columns and 3
                // cells, Insert(1, c) leaves 3 cells with c at position 1. Rows outside a grid
                // insert normally.
                if (row.DataGridView != null && Count >= row.DataGridView.ColumnCount)
                {
                    RemoveAt(index);
                }
                base.Insert(index, dataGridViewCell);
            }
        }

        private DataRow ComboRow(int column, int row, object value)
        {
            // Header positions (negative indices) and cells that are not combo box cells yield
            // null.
            DataGridViewComboBoxCell cell = row < 0 || column < 0 ? null : this[column, row] as DataGridViewComboBoxCell;
            DataTable table = cell == null || string.IsNullOrEmpty(cell.ValueMember) ? null : cell.DataSource as DataTable;
            // Returns the first row whose ValueMember column, as text, equals the value as text,
            // so the number 3 and the text 3 both match. A null value becomes an empty string and
            // matches a row whose key prints as empty.
            return table == null ? null : table.Rows.Cast<DataRow>().FirstOrDefault(r => r[cell.ValueMember].ToString() == Convert.ToString(value));
        }

        ///<summary>
        /// 对象转成string类型
        ///</summary>
        ///<param name="obj"></param>
        ///<returns>string</returns>
        private string GetText(object obj)
        {
            if (obj == null)
            {
                return "";
            }
            else
            {
                return obj.ToString();
            }
        }

        /// <summary>
        /// 单元格离开背景颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MyDataGrid_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Read-only cells and checkbox columns keep their own colour; other cells get the
            // Current colour in CellEnter and the Default colour back here.
            if (!CurrentCell.ReadOnly&&Columns[e.ColumnIndex].CellType!=typeof(DataGridViewCheckBoxCell))
            {
                CurrentCell.Style.BackColor = Const.Const.BackColor.Default;
            }
        }
        /// <summary>
        /// 单元格获取背景颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MyDataGrid_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (!CurrentCell.ReadOnly && Columns[e.ColumnIndex].CellType != typeof(DataGridViewCheckBoxCell))
            {
                CurrentCell.Style.BackColor = Const.Const.BackColor.Current;
            }
        }

        /// <summary>
        /// 画行索引
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MyDataGrid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws RowIndex + 1, so the first row shows 1. The number is right-aligned and
            // vertically centred in a box the width of the row header less 4 pixels. Both
            // RowHeadersVisible and RowHeaderVisbleNumber must be true.
            if (RowHeadersVisible && RowHeaderVisbleNumber)
            {
                Rectangle rctBlock = e.RowBounds;
                rctBlock = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, RowHeadersWidth - 4, e.RowBounds.Height);
                TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(),
                    RowHeadersDefaultCellStyle.Font, rctBlock,
                    RowHeadersDefaultCellStyle.ForeColor,
                    TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
            }
        }

        /// <summary>
        /// Wired in InitializeComponent. For editable text box cells, a lone minus sign or -0
        /// becomes 0 and the handler stops; a value ending in a dot has every dot removed, so 12.
        /// becomes 12.
        /// </summary>
        private void MyDataGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (CurrentCell != null && CurrentCell.EditType == typeof(DataGridViewTextBoxEditingControl) &&
           !CurrentCell.ReadOnly && CurrentCell.EditedFormattedValue != null)
            {
                if (CurrentCell.EditedFormattedValue.ToString() == "-" || CurrentCell.EditedFormattedValue.ToString() == "-0")
                {
                    this[e.ColumnIndex, e.RowIndex].Value = "0";
                    return;
                }
                if (CurrentCell.EditedFormattedValue.ToString().EndsWith("."))
                {
                    this[e.ColumnIndex, e.RowIndex].Value = CurrentCell.EditedFormattedValue.ToString().Replace(".", "");
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The flag is set before base disposal so that OnSelectionChanged swallows selection
            // changes raised while the base grid disposes; it is never cleared.
            isDisposing = true;
            base.Dispose(disposing);
        }

        private bool isDisposing;

        /// <summary>
        /// Mono's grid clears its selection when disposed, which .NET's does not: no SelectionChanged then
        /// </summary>
        protected override void OnSelectionChanged(EventArgs e)
        {
            if (!isDisposing) base.OnSelectionChanged(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.AllowUserToResizeRows = false;
            this.BackgroundColor = System.Drawing.Color.Wheat;
            this.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Wheat;
            this.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.RowTemplate.Height = 18;
            this.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.MyDataGrid_CellEndEdit);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
