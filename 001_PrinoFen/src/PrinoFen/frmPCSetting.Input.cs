/*
 * Converts stored numeric FTP settings into display labels, validates names typed into the
 * receiver, transmitter and group grids and checks mail address format, and shows or hides grid
 * rows and columns when the graphic and report combo boxes change. The validation helpers return
 * false at the first failure after showing a message to the user, so callers can stop on a false
 * result. The combo handlers keep dgvSelect rows and dgvGroup columns in step with the current
 * selection.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Text.RegularExpressions;

using PrinoFen.etc;
using PrinoFen.Core;
using PrinoFen.Core.TransmitData;
using PrinoFen.Core.Settings;
using System.Xml.Serialization;

namespace PrinoFen
{
    public partial class frmPCSetting : PrinoFen.ctl.ChildForm
    {
        /// <summary>
        /// Maps an interval in minutes to its label; 60 and above are shown in hours, so 180
        /// becomes "3時間". Any unlisted value, such as 45 or 0, falls back to the same label as 10.
        /// </summary>
        string FTPIntervalString(int value)
        {
            string selectText = string.Empty;

            switch (value)
            {
                case 5:
                    selectText = "5分";
                    break;
                case 10:
                    selectText = "10分";
                    break;
                case 15:
                    selectText = "15分";
                    break;
                case 20:
                    selectText = "20分";
                    break;
                case 30:
                    selectText = "30分";
                    break;
                case 60:
                    selectText = "1時間";
                    break;
                case 180:
                    selectText = "3時間";
                    break;
                case 360:
                    selectText = "6時間";
                    break;
                case 720:
                    selectText = "12時間";
                    break;
                case 1440:
                    selectText = "24時間";
                    break;
                default:
                    selectText = "10分";
                    break;
            }
            return selectText;
        }

        /// <summary>
        /// Only 0 gives the label for sending even when recorded data has gaps; every other value,
        /// including negatives, gives the label for waiting until the gaps are filled.
        /// </summary>
        string FTPDataLogString(int value)
        {
            string selectText = string.Empty;

            switch (value)
            {
                case 0:
                    selectText = "収録データの欠損も送信する";
                    break;
                default:
                    selectText = "収録データの欠損を補填するまで送信しない";
                    break;
            }
            return selectText;
        }

        /// <summary>
        /// Checks each name through clsString.IsShiftJis, first in the receiver grid, then the
        /// transmitter grid, then the group grid. It stops at the first name for which IsShiftJis
        /// returns true, shows that grid's message and returns false.
        /// </summary>
        private bool IsNameCheck()
        {
            clsString cls = new clsString();

            for (int i = 0; i < this.dgvReceiver.Rows.Count; i++)
            {
                // Hidden rows and empty cells are still passed to IsShiftJis, as an empty string.
                string txt = string.Empty;
                if ((this.dgvReceiver.Rows[i].Visible == true) && (this.dgvReceiver.Rows[i].Cells["col受信器名称"].Value != null))
                {
                    txt = this.dgvReceiver.Rows[i].Cells["col受信器名称"].Value.ToString();
                }
                if (cls.IsShiftJis(txt) == true)
                {
                    m_msg.MessageShowDefault1(this, "受信器名称はShift JISコードで入力してください。", "受信器名称", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            for (int i = 0; i < this.dgvTransmitter.Rows.Count; i++)
            {
                string txt = string.Empty;
                if ((this.dgvTransmitter.Rows[i].Visible == true) && (this.dgvTransmitter.Rows[i].Cells["col送信器名称"].Value != null))
                {
                    txt = this.dgvTransmitter.Rows[i].Cells["col送信器名称"].Value.ToString();
                }
                if (cls.IsShiftJis(txt) == true)
                {
                    m_msg.MessageShowDefault1(this, "送信器名称はShift JISコードで入力してください。", "送信器名称", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            for (int i = 0; i < this.dgvGroup.Rows.Count; i++)
            {
                string txt = string.Empty;
                // Unlike the receiver and transmitter loops, group rows are checked whether or not
                // they are visible.
                if (this.dgvGroup.Rows[i].Cells["colグループ名称"].Value != null)
                {
                    txt = this.dgvGroup.Rows[i].Cells["colグループ名称"].Value.ToString();
                }
                if (cls.IsShiftJis(txt) == true)
                {
                    m_msg.MessageShowDefault1(this, "グループ名称はShift JISコードで入力してください。", "グループ名称", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }

            return true;
        }

        private bool IsMailFormatCheck(string strmail)
        {
            Regex ckEx = new Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");

            try
            {
                Match m = ckEx.Match(strmail);

                if (m.Success == false)
                {
                    return false;
                }
            }
            catch (Exception)
            {
                // Regex.Match throws on a null string, so a null address is reported as an invalid
                // format rather than raising an error.
                return false;
            }

            return true;
        }

        private void cmbgraphic_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Row 4 of dgvSelect is shown for every choice except the first item.
            if (cmbgraphic.SelectedIndex == 0)
            {
                // 非表示
                dgvSelect.Rows[4].Visible = false;
            }
            else
            {
                // 表示
                dgvSelect.Rows[4].Visible = true;
            }

        }

        /// <summary>
        /// The report choice controls both row 5 of dgvSelect and the daily and monthly report
        /// columns of dgvGroup, so all of them are hidden or shown together.
        /// </summary>
        private void cmbReport_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbReport.SelectedIndex == 0)
            {
                // 非表示
                dgvSelect.Rows[5].Visible = false;

                dgvGroup.Columns["col日報出力"].Visible = false;
                dgvGroup.Columns["col日報設定"].Visible = false;
                dgvGroup.Columns["col月報出力"].Visible = false;
                dgvGroup.Columns["col月報設定"].Visible = false;

                // The grid is narrowed to 365 while the four report columns are hidden and widened
                // to 685 when they are shown.
                dgvGroup.Width = 365;
            }
            else
            {
                // 表示
                dgvSelect.Rows[5].Visible = true;

                dgvGroup.Columns["col日報出力"].Visible = true;
                dgvGroup.Columns["col日報設定"].Visible = true;
                dgvGroup.Columns["col月報出力"].Visible = true;
                dgvGroup.Columns["col月報設定"].Visible = true;

                dgvGroup.Width = 685;
            }
        }

        private void frmPCSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is released only on an explicit dispose, before
            // the base class dispose runs.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }
    }
}
