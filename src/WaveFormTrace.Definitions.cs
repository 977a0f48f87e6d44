using System.Windows.Forms;
using log4net;
using ICSharpCode.SharpZipLib.Zip;
using ZedGraph;
using Excel = Microsoft.Office.Interop.Excel;

using Zalvalix.MelveTec.Software.DriveScan.Controls;
using Zalvalix.MelveTec.Software.DriveScan.Properties;

namespace Zalvalix.MelveTec.Software.DriveScan
{
	public partial class WaveFormTrace : BaseForm
	{
        #region --- データ配列項目番号定義 ---
        /// <summary>
        /// パラメータ選択項目
        /// </summary>
        public enum PARAMSELECT_INDEX
        {
            /// <summary>
            /// パラメータ
            /// </summary>
            PAR = 0,
            /// <summary>
            /// ひとつ前のパラメータ
            /// </summary>
            PAR_BACK,
            /// <summary>
            /// パラメータ名称
            /// </summary>
            NAME,
            /// <summary>
            /// パラメータの値
            /// </summary>
            VALUE,
            /// <summary>
            /// スケール単位
            /// </summary>
            UNIT,
            /// <summary>
            /// スケール変換の小数点
            /// </summary>
            UNIT_H,
            /// <summary>
            /// readonlyの有無
            /// </summary>
            READONLY,
            /// <summary>
            /// 入力値の種別
            /// </summary>
            TYPE,
            /// <summary>
            /// パラメータ番号
            /// </summary>
            PARNO,
            /// <summary>
            /// グループ番号
            /// </summary>
            GROUPNO,
            /// <summary>
            /// 入力下限
            /// </summary>
            MIN,
            /// <summary>
            /// 入力上限
            /// </summary>
            MAX,
            /// <summary>
            /// スケール横幅
            /// </summary>
            SCALE,
            /// <summary>
            /// テーブル番号
            /// </summary>
            TABLE_NO,
            /// <summary>
            /// 参照モード
            /// </summary>
            MODE,
            /// <summary>
            /// HEXアドレス下限
            /// </summary>
            ADDR,
        }
        /// <summary>
        /// グラフ化選出項目
        /// </summary>
        public enum PARAM_INDEX
        {
            /// <summary>
            /// パラメータ
            /// </summary>
            PAR = 0,
            /// <summary>
            /// パラメータ名称
            /// </summary>
            NAME,
            /// <summary>
            /// パラメータの値
            /// </summary>
            VALUE,
            /// <summary>
            /// トレース線の色
            /// </summary>
            COLOR,
            /// <summary>
            /// パラメータ番号
            /// </summary>
            FONTPARNO,
            /// <summary>
            /// グループ番号
            /// </summary>
            GROUPNO,
            /// <summary>
            /// トレース表示
            /// </summary>
            SHOW,
            /// <summary>
            /// 最大値
            /// </summary>
            LOADMAX,
            /// <summary>
            /// トレースの比
            /// </summary>
            SCALE,
            /// <summary>
            /// トレースの表示モード
            /// </summary>
            TYPE,
            /// <summary>
            /// テーブル番号
            /// </summary>
            TABLENO,
            /// <summary>
            /// 目盛り０値調整
            /// </summary>
            DIVMIN,
            /// <summary>
            /// 切片値調整
            /// </summary>
            OFFSETUNIT,
            /// <summary>
            /// トレースの表示モード
            /// </summary>
            MODE,
        }

        /// <summary>
        /// The three trace states, in the order of the rbt_trace_on, rbt_trace_onOff and
        /// rbt_trace_off radio buttons, which all share the rbt_trace_Click handler. ON is 0, ONOFF
        /// is 1 and OFF is 2, so reordering changes their numeric values.
        /// </summary>
        public enum TRACE_SELECT
        {
            /// <summary>
            /// 操作ＯＮ
            /// </summary>
            ON,
            /// <summary>
            /// 入力有効無効切り替え
            /// </summary>
            ONOFF,
            /// <summary>
            /// 操作ＯＦＦ
            /// </summary>
            OFF,

        }
        #endregion

        private delegate void DelegateGetChannelValue(MyDataGrid _dataGrid);
        /// <summary>
        /// A control may only be touched on the thread that created it. Delegates of this shape let
        /// the background workers hand a graph refresh back through Invoke.
        /// </summary>
        private delegate void DispatchRefresh(ZedGraphControl zedControl);
        /// <summary>
        /// Same purpose as DispatchRefresh, for writing the text of a grid cell from a worker
        /// thread.
        /// </summary>
        private delegate void DispatchSetCellText(DataGridViewCell cell, string text);

        /// <summary>
        /// Matches the four graph controls wave1 to wave4 and the four radio buttons rbtn1 to rbtn4
        /// in the designer.
        /// </summary>
        static private int ParCount = 4;
        /// <summary>
        /// Matches numChannelCount.Maximum (8) and the eight label_ch1 to label_ch8 labels in the
        /// designer; change them together.
        /// </summary>
        static private int MaxChannelCount = 8;
	}
}
