/*
 * Lets the user pick which groups are shown on one screen, stored as an integer bitmask where bit
 * i means group i+1. On load it reads the screen's row from the in-memory screen-setting table and
 * checks one list entry per group. OK rebuilds the mask from the checks, writes it to the
 * database, and only then updates or adds the in-memory row. ScreenType must be set before the
 * form loads, since the title and the row lookup both use it.
 */
using System;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// グループ表示設定画面（画面ごとに表示するグループ、画面設定.グループのビット 0～11 がグループ 1～12）
    /// </summary>
    public partial class frmDisplaySettingGroup : PrinoFen.ctl.ChildForm
    {
        // 対象の画面名称（画面設定.画面名称）
        private string m_screentype = string.Empty;

        public string ScreenType
        {
            get { return m_screentype; }
            set { m_screentype = value; }
        }

        public frmDisplaySettingGroup()
        {
            InitializeComponent();
        }

        private void frmDisplaySettingGroup_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;
            Text = "グループ表示設定（" + m_screentype + "）";

            // 設定の無い画面は全グループ表示
            int visible = 0xFFF;
            ds.dsLogData.画面設定Row row = ScreenRow();
            if (row != null)
            {
                visible = row.グループ;
            }

            clbGroup.Items.Clear();
            for (int i = 0; i < m_data.Group.Length; i++)
            {
                // Bit i decides entry i's check; for example, visible = 5 (binary 101) checks
                // groups 1 and 3.
                clbGroup.Items.Add("グループ" + (i + 1).ToString() + "  " + m_data.Group[i].GroupName, ((visible >> i) & 0x1) == 1);
            }
        }

        //----------------------------------------------------------------------
        //	機能：OK（表示するグループを保存する）
        //----------------------------------------------------------------------
        private void btnOk_Click(object sender, EventArgs e)
        {
            int visible = 0;
            for (int i = 0; i < clbGroup.Items.Count; i++)
            {
                if (clbGroup.GetItemChecked(i))
                {
                    // Checking entries 0 and 2 gives 1 | 4 = 5, the same mask the load step
                    // decodes.
                    visible |= 1 << i;
                }
            }

            string ret;
            using (LogDataDb db = new LogDataDb())
            {
                db.DBTimeOut = m_data.PC.DBTimeOut;
                ret = db.UpdateScreenSetting(m_screentype, visible);
            }
            // A non-empty return is an error text; the dialog stays open and the in-memory table
            // is left unchanged.
            if (ret != string.Empty)
            {
                m_msg.MessageShowDefault1(this, "グループ表示設定が更新できませんでした。\r\n" + ret, "グループ表示設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            ds.dsLogData.画面設定Row row = ScreenRow();
            if (row == null)
            {
                row = m_data.PC.TbScreenSetting.New画面設定Row();
                row.画面名称 = m_screentype;
                m_data.PC.TbScreenSetting.Add画面設定Row(row);
            }
            row.グループ = visible;

            // btnOk has no designer DialogResult, so OK is set here only after a successful save.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// この画面の画面設定の行（無ければ null）
        /// </summary>
        private ds.dsLogData.画面設定Row ScreenRow()
        {
            // Single quotes are doubled so a name containing one still forms a valid filter
            // expression.
            ds.dsLogData.画面設定Row[] rows = (ds.dsLogData.画面設定Row[])m_data.PC.TbScreenSetting.Select("画面名称 = '" + m_screentype.Replace("'", "''") + "'");
            return rows.Length > 0 ? rows[0] : null;
        }
    }
}
