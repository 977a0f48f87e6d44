/*
 * Shows application folders in three list views, one per application type, and opens edit forms
 * from them. On load the form takes its MDI parent, splits the panel widths into thirds of the
 * primary screen width, then queries every folder group with its item count and routes each row to
 * a list by AppType. A header button opens a modal group dialog for that type and reloads the
 * lists when it closes. Double-clicking a row opens a maximized MDI child for that folder, tracked
 * in instancedForms.
 */
using Zalvalix.MelveTec.Software.DriveScan.Database;
using Zalvalix.MelveTec.Software.DriveScan.Logs;
using Zalvalix.MelveTec.Software.DriveScan.Utils;
using Zalvalix.MelveTec.Software.DriveScan.Controls;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Zalvalix.MelveTec.Software.DriveScan
{
    public partial class ProjectSelection : BaseForm
    {
        /// <summary>
        /// 父画面
        /// </summary>
        private MmainForm mainForm;

        /// <summary>
        /// 参数種類マスタ
        /// </summary>
        private DataTable dtparameter;

        /// <summary>
        /// Builds only the designer controls; the overload below chains here and then sets the
        /// connection string.
        /// </summary>
        public ProjectSelection()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 構築関数
        /// </summary>
        /// <param name="strDatabase"></param>
        public ProjectSelection(string strDatabase) : this()
        {
            // GetInitData and both click handlers read this string to reach the database and pass
            // it to the forms they open.
            this.DataBaseConnecteString = strDatabase;
        }

        /// <summary>
        /// 画面読み込み
        /// </summary>
        private void ProjectSelection_Load(object sender, EventArgs e)
        {
            // The parent is kept so that ApplicationMaster forms opened later can be given the
            // same MDI parent.
            mainForm = (MmainForm)MdiParent;
            InitForm();
            GetInitData();
        }

        /// <summary>
        /// 初期化データ取得
        /// </summary>
        private void GetInitData()
        {
            var connection = new HiConnection().GetConnection(this.DataBaseConnecteString);
            var OleDbObj = new HIOleDBAdapter(connection);
            // The left outer join keeps folders that have no ApplicationMaster rows, and
            // Count(b.ParNo) counts only matched rows, so an empty folder shows 0 while one with
            // three matches shows 3.
            string strsql = " select  a.AppType,a.FolderNo,a.FolderName, Count(b.ParNo) as   Count_T  " + 
                            " from ( ApplicationGroup a left outer join ApplicationMaster b " + 
                                    "on a.AppType = b.AppType and a.FolderNo = b.FolderNo) ";
            dtparameter = new DataTable();
            dtparameter.Clear();
            string strWhere = "";
            // strWhere is empty, so every group is read; ordering by AppType then FolderNo fixes
            // the row order inside each list.
            dtparameter = OleDbObj.Select(strsql, strWhere, " Group by a.AppType,a.FolderNo,a.FolderName order by a.AppType, a.FolderNo");
            connection.Close();

            this.SetListViewData(this.dtparameter);
        }

        /// <summary>
        /// 画面初始化
        /// </summary>
        private void InitForm()
        {
            // The first layout uses screen width, for example 1920 / 3 = 640 per panel; later
            // resizes use the form width instead.
            int screenWidth = Screen.PrimaryScreen.Bounds.Width;
            //獲取顯示器寬，并計算每個控件的寬  
            int everyWidth = screenWidth / 3;
            this.pnlBasicFunction.Width = everyWidth;
            this.pnlSystemControl.Width = everyWidth;
            this.pnlUserProject.Width = everyWidth;
        }

        /// <summary>
        /// 设置listView数据
        /// </summary>
        private void SetListViewData(DataTable dtparameter)
        {
            ListView lstView = null;
            
            // All three lists are cleared because this runs again after each group dialog, and
            // re-adding would otherwise duplicate rows.
            this.listViewBasicFunc.Items.Clear();
            this.listViewSystemControl.Items.Clear();
            this.listViewUserProject.Items.Clear();

            // Each row's AppType picks its target list: "0" basic, "1" system, "2" user.
            for (int i = 0; i < dtparameter.Rows.Count; i++)
            {
                if (dtparameter.Rows[i]["AppType"].ToString() == "0")
                {
                    lstView = this.listViewBasicFunc;
                }
                else if (dtparameter.Rows[i]["AppType"].ToString() == "1")

                {
                    lstView = this.listViewSystemControl;
                }
                else if (dtparameter.Rows[i]["AppType"].ToString() == "2")
                {
                    lstView = this.listViewUserProject;
                }

                // Only two columns exist, so FolderNo and AppType ride along as hidden sub-items 2
                // and 3 for the double-click handler; image index 0 is the first image of the
                // shared imageList1.
                lstView.Items.Add(new ListViewItem
                        (new String[] {dtparameter.Rows[i]["FolderName"].ToString(),  
                                        dtparameter.Rows[i]["Count_T"].ToString(),
                                        dtparameter.Rows[i]["FolderNo"].ToString(),
                                        dtparameter.Rows[i]["AppType"].ToString()},0)
                    );
            }
        }

        /// <summary>
        /// 按钮点击打开对应页签
        /// </summary>
        private void btnBasic_Click(object sender, EventArgs e)
        {
            // All three header buttons share this handler; the button's Name maps to the same "0",
            // "1", "2" codes that SetListViewData routes on.
            MyButton btn = sender as MyButton;
            string strAppType = "";
            if (btn.Name == btnBasic.Name)
            {
                strAppType = "0";
            }
            else if (btn.Name == btnSystem.Name)
            {
                strAppType = "1";
            }
            else if (btn.Name == btnUser.Name)
            {
                strAppType = "2";
            }
            ApplicationGroup appG = new ApplicationGroup(this.DataBaseConnecteString, strAppType);
            // ShowDialog blocks until the dialog closes, so the reload below picks up any names or
            // counts changed there.
            appG.ShowDialog(this);
            this.GetInitData();
        }

        /// <summary>
        /// 画面大小改变时
        /// </summary>
        private void ProjectSelection_Resize(object sender, EventArgs e)
        {
            // pnlSystemControl is docked Fill, so it takes whatever width remains between the left
            // and right panels; for a 1200-wide form each side panel gets 400.
            int everyWidth =this.Width / 3;
            this.pnlBasicFunction.Width = everyWidth;
            this.pnlSystemControl.Width = everyWidth;
            this.pnlUserProject.Width = everyWidth;
        }

        /// <summary>
        /// listview双击打开画面
        /// </summary>
        private void listViewBasicFunc_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // All three list views share this handler, and MultiSelect is off, so only the first
            // selected item matters.
            ListView lstView = sender as ListView;
            if (lstView.SelectedItems.Count > 0)
            {
                // Sub-items 3 and 2 are the hidden AppType and FolderNo columns stored by
                // SetListViewData.
                string appType = lstView.SelectedItems[0].SubItems[3].Text.ToString();
                string folderNo = lstView.SelectedItems[0].SubItems[2].Text.ToString();
                try
                {
                    Cursor = Cursors.WaitCursor;
                    ApplicationMaster appMst = null;
                    // Both branches build a new form; an existing entry is overwritten, otherwise
                    // one is added, keyed by the form's Name.
                    if (this.instancedForms.Keys.Contains("ApplicationMaster"))
                    {
                        appMst = new ApplicationMaster(this.DataBaseConnecteString, appType, folderNo);
                        instancedForms[appMst.Name] = appMst;
                    }
                    else
                    {
                        appMst = new ApplicationMaster(this.DataBaseConnecteString, appType, folderNo);
                        instancedForms.Add(appMst.Name, appMst);
                    }
                    appMst.MdiParent = mainForm;
                    appMst.WindowState = FormWindowState.Maximized;
                    ActivateMdiChild(appMst);
                    appMst.Show();
                }
                catch (Exception ex)
                {
                    // Any failure is logged and shown under code E99999; the finally block still
                    // restores the cursor after this return.
                    LogUtils.SetErrLog(ex, "E99999");
                    MessageBoxUtils.ShowErrMsg("E99999");
                    return;
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
        }
    }
}
