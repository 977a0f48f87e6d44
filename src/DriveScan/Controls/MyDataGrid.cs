using System;
using System.ComponentModel;
using System.Data;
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
            PropertyInfo p = this.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            p.SetValue(this, true, null);
        }

        /// <summary>
        /// 表格
        /// </summary>
        /// <param name="container"></param>
        public MyDataGrid(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            this.RowPostPaint += new DataGridViewRowPostPaintEventHandler(MyDataGrid_RowPostPaint);
            CellEnter += new DataGridViewCellEventHandler(MyDataGrid_CellEnter);
            CellLeave += new DataGridViewCellEventHandler(MyDataGrid_CellLeave);
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            if (IsCurrentCellInEditMode && CurrentCellAddress == new Point(e.ColumnIndex, e.RowIndex))
                RefreshEdit();
            // Mono keeps what an edited combo cell shows (its text or list row) instead of its ValueMember value
            DataGridViewComboBoxCell combo = e.RowIndex < 0 || e.ColumnIndex < 0 ? null : this[e.ColumnIndex, e.RowIndex] as DataGridViewComboBoxCell;
            DataTable items = combo == null ? null : combo.DataSource as DataTable;
            if (items == null || combo.Value == null || string.IsNullOrEmpty(combo.ValueMember))
                return;
            DataRowView chosen = combo.Value as DataRowView;
            string text = Convert.ToString(combo.Value);
            object value = chosen != null ? chosen[combo.ValueMember] : null;
            foreach (DataRow item in items.Rows)
            {
                if (Convert.ToString(item[combo.ValueMember]) == text)
                    return;
                if (value == null && Convert.ToString(item[combo.DisplayMember]) == text)
                    value = item[combo.ValueMember];
            }
            if (value != null)
                combo.Value = value;
        }

        // Mono's DataGridViewCellCollection inserts a cell set by index instead of replacing the one there:
        // the replaced cell that now follows it is taken out, so each column keeps one cell
        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
        {
            base.OnRowsAdded(e);
            for (int i = e.RowIndex; i < e.RowIndex + e.RowCount; i++)
            {
                DataGridViewRow row = Rows[i];
                row.Cells.CollectionChanged += delegate(object sender, CollectionChangeEventArgs change)
                {
                    if (change.Action == CollectionChangeAction.Add && row.Cells.Count > ColumnCount)
                        row.Cells.RemoveAt(((DataGridViewCell)change.Element).ColumnIndex + 1);
                };
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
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
            base.Dispose(disposing);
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
