/*
 * Lets the user choose, for each unit, how many decimal places the axis-label scale shows, working
 * on the unit table the caller passes in through tbUnit. Load lists the table rows in NO order. OK
 * writes the chosen digits into a copy of the table and saves that copy through LogDataDb, using
 * InstanceName. Only when the save succeeds does it replace tbUnit, set IsChange and close with
 * DialogResult.OK, so the caller should read both after the dialog returns.
 */
using System;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// トレンドグラフ軸ラベル設定画面（単位ごとの目盛の小数点以下桁数）
    /// </summary>
    public partial class frmGraphUnit : PrinoFen.ctl.ChildForm
    {
        #region 変数宣言

        // インスタンス名
        private string m_InstanceName = ".\\MD8ETH";

        // トレンドグラフ単位一覧
        private ds.dsLogData.トレンドグラフ単位一覧DataTable m_tbunit = new ds.dsLogData.トレンドグラフ単位一覧DataTable();

        // 保存したか
        private bool m_ischange = false;

        #endregion

        #region プロパティ

        public string InstanceName
        {
            get { return m_InstanceName; }
            set { m_InstanceName = value; }
        }

        public ds.dsLogData.トレンドグラフ単位一覧DataTable tbUnit
        {
            get { return m_tbunit; }
            set { m_tbunit = value; }
        }

        /// <summary>
        /// This becomes true only after a successful save. Cancelling, or a failed save, leaves it
        /// false.
        /// </summary>
        public bool IsChange
        {
            get { return m_ischange; }
        }

        #endregion

        public frmGraphUnit()
        {
            InitializeComponent();
        }

        private void frmGraphUnit_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;
            dgvUnit.Rows.Clear();
            foreach (ds.dsLogData.トレンドグラフ単位一覧Row row in m_tbunit.Select("", "NO ASC"))
            {
                // The decimal-place value is turned into text so it matches the combo column's
                // string items "0" to "3".
                dgvUnit.Rows.Add(row.NO, row.単位, row.少数点位置.ToString());
            }
        }

        //----------------------------------------------------------------------
        //	機能：OK（単位一覧を保存し、画面の一覧も変更する）
        //----------------------------------------------------------------------
        private void btnOk_Click(object sender, EventArgs e)
        {
            // EndEdit commits a combo value that is still being edited, so the last change is
            // included in the save.
            dgvUnit.EndEdit();
            // Edits go to a copy, so a failed save leaves m_tbunit and the caller's table
            // untouched.
            ds.dsLogData.トレンドグラフ単位一覧DataTable tb = (ds.dsLogData.トレンドグラフ単位一覧DataTable)m_tbunit.Copy();
            foreach (DataGridViewRow dr in dgvUnit.Rows)
            {
                // Each grid row is matched back to its table row by NO through a DataTable filter
                // expression.
                foreach (ds.dsLogData.トレンドグラフ単位一覧Row row in tb.Select("NO = " + dr.Cells[colNO.Index].Value.ToString()))
                {
                    row.少数点位置 = Convert.ToInt16(dr.Cells[col少数点位置.Index].Value);
                }
            }

            string ret;
            using (LogDataDb db = new LogDataDb())
            {
                db.InstanceName = m_InstanceName;
                db.DBTimeOut = m_data.PC.DBTimeOut;
                ret = db.UpdateUnitListData(tb);
            }
            // A non-empty return value is the error text. The warning shows it, and the form stays
            // open so the user can retry or cancel.
            if (ret != string.Empty)
            {
                m_msg.MessageShowDefault1(this, "トレンドグラフ軸ラベル設定が更新できませんでした。\r\n" + ret, "トレンドグラフ軸ラベル設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "トレンドグラフ", "トレンドグラフ軸ラベル設定", string.Empty, string.Empty);

            m_tbunit = tb;
            m_ischange = true;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
