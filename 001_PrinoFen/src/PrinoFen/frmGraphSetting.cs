/*
 * Lets the user pick up to 60 transmitters, plus the period, axes, ranges and standard lines of a
 * trend or real-time graph, then writes the result into the shared GraphData and saves it. On
 * load, LogDataSet fills the grid from the table property and m_data, and sets a default period
 * and unit lists. UpdateVisible then hides the rows of groups switched off for the "トレンドグラフ設定"
 * screen. When IsData is true, the values saved in Graph overwrite those defaults. table, tbunit
 * and tbtrunit have no default and are read during Load, so they must be set before the form is
 * shown. Apply checks the input, rebuilds IsCheck, the transmitter array and Graph, and calls
 * UpdateGraphData; it closes with DialogResult.OK only when that returns an empty string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// グラフ設定画面
    /// </summary>
    public partial class frmGraphSetting : PrinoFen.ctl.ChildForm
    {
        #region Form

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmGraphSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: the grid and combo lists are filled first, the saved settings are then
        /// written over the defaults, and the range and line fields come last, after the
        /// measurement handlers have run.
        /// </summary>
        private void frmGraphSetting_Load(object sender, EventArgs e)
        {
            dgvGraph.CurrentCell = null;

            m_msg.p_Ownerform = this;

            //TrendGraph
            Panel[] pn = new Panel[2];
            pn[0] = pnTrendGraph;
            pn[1] = pnRealTimeGraph;

            for (int i = 0; i < pn.Length; i++)
            {
                // Both panels are moved out of the tab pages into panel1 and the tab control is
                // hidden, so the tabs never show. Only the visibility of the two panels chooses
                // between the trend inputs and the real-time inputs.
                pn[i].Parent = panel1;
                pn[i].Visible = false;
            }
            pn[0].Visible = true;

            tabgraph.Visible = false;

            //リストデータセット
            LogDataSet();

            //画面の初期値セット
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CreateSpecificCulture("ja-JP");
            culture.DateTimeFormat.Calendar = new System.Globalization.GregorianCalendar();

            // Both date pickers refuse anything before 2000/01/01; the grid time click uses the
            // same floor when it pulls the start back a day.
            ucPeriod.dtStart.MinDate = DateTime.Parse("2000/01/01 00:00:00", culture);
            ucPeriod.dtEnd.MinDate = DateTime.Parse("2000/01/01 00:00:00", culture);

            // The saved period and check marks are restored only when IsData is true. Otherwise
            // the period set by LogDataSet stays, and only a default left-axis unit is chosen.
            if (m_graph.IsData == true)
            {
                // The date and the hour/minute combos are set separately. Apply rebuilds each time
                // from the date part plus these two combos, so seconds are dropped.
                ucPeriod.dtStart.Value = DateTime.Parse(m_graph.StartDate.ToString("yyyy/MM/dd"));
                ucPeriod.ucStartTime.cmbHour.Text = m_graph.StartDate.Hour.ToString("00"); ;
                ucPeriod.ucStartTime.cmbMin.Text = m_graph.StartDate.Minute.ToString("00");

                ucPeriod.dtEnd.Value = DateTime.Parse(m_graph.EndDate.ToString("yyyy/MM/dd"));
                ucPeriod.ucEndTime.cmbHour.Text = m_graph.EndDate.Hour.ToString("00"); ;
                ucPeriod.ucEndTime.cmbMin.Text = m_graph.EndDate.Minute.ToString("00");

                for (int i = 0; i < dgvGraph.Rows.Count; i++)
                {
                    int j = Convert.ToInt32(dgvGraph.Rows[i].Cells["colNo"].Value);
                    if (m_isCheck.Length > j)
                    {
                        // m_isCheck is indexed by colNo, the row's position before sorting, rather
                        // than by the grid row. The length guard compares against j.
                        dgvGraph.Rows[i].Cells[0].Value = m_isCheck[j];
                    }
                }
            }
            else
            {
                // The default left unit prefers ℃, then %RH. It falls back to 設定無し when neither is
                // in the unit table or the table is empty.
                if (m_tbunit.Rows.Count > 0)
                {
                    if (m_tbunit.Select("単位 = '℃'").Length > 0)
                    {
                        m_graph.Measurement1 = "℃";
                    }
                    else if (m_tbunit.Select("単位 = '%RH'").Length > 0)
                    {
                        m_graph.Measurement1 = "%RH";
                    }
                    else
                    {
                        m_graph.Measurement1 = "設定無し";
                    }
                }
                else
                {
                    m_graph.Measurement1 = "設定無し";
                }
            }

            rdoPlotOn.Checked = m_graph.IsPlot;
            rdoPlotOff.Checked = !m_graph.IsPlot;
            cmbMeasurement1.Text =  m_graph.Measurement1;
            cmbMeasurement2.Text =  m_graph.Measurement2;

            ucGraphRange1.gpRange.Text = cmbMeasurement1.Text + "範囲";
            ucGraphRange2.gpRange.Text = cmbMeasurement2.Text + "範囲";

            // In real-time mode the period picker panel is hidden, and the days-to-show and
            // update-interval fields are shown and filled instead.
            if (m_isViewMode == ucGraph.ViewMode.REALTIME)
            {
                gpRange.Visible = false;
                gpPeriod.Visible = true;
                gpIntertval.Visible = true;

                txtPeriod.Text = m_graph.Period.ToString();
                txtInterval.Text = m_graph.Interval.ToString();

                pn[0].Visible = false;
                pn[1].Visible = true;
            }

            // Called directly because assigning Text raises SelectedIndexChanged only when the
            // selection actually changes. This makes the bold marking and ChangeMeasurement run
            // for the restored units either way.
            cmbMeasurement1_SelectedIndexChanged(sender, e);
            cmbMeasurement2_SelectedIndexChanged(sender, e);

            // These fields are written after the handlers above, so the saved values are the last
            // ones put into the fields. FormatMaxMin and FormatPrepares follow each Text
            // assignment.
            ucGraphRange1.chkAuto.Checked = m_graph.AutoRange1;
            if (m_graph.AutoRange1 == false)
            {
                ucGraphRange1.txtUp.Text = m_graph.Max1.ToString();
                ucGraphRange1.txtUp.FormatMaxMin();
                ucGraphRange1.txtUp.FormatPrepares();
                ucGraphRange1.txtLower.Text = m_graph.Min1.ToString();
                ucGraphRange1.txtLower.FormatMaxMin();
                ucGraphRange1.txtLower.FormatPrepares();
            }
            ucGraphRange2.chkAuto.Checked = m_graph.AutoRange2;
            if (m_graph.AutoRange2 == false)
            {
                ucGraphRange2.txtUp.Text = m_graph.Max2.ToString();
                ucGraphRange2.txtUp.FormatMaxMin();
                ucGraphRange2.txtUp.FormatPrepares();
                ucGraphRange2.txtLower.Text = m_graph.Min2.ToString();
                ucGraphRange2.txtLower.FormatMaxMin();
                ucGraphRange2.txtLower.FormatPrepares();
            }

            // Real-time graphs always use a manual range: auto range is forced off and locked,
            // whatever AutoRange value was saved.
            if (m_isViewMode == ucGraph.ViewMode.REALTIME)
            {
                ucGraphRange1.chkAuto.Checked = false;
                ucGraphRange2.chkAuto.Checked = false;

                ucGraphRange1.chkAuto.Enabled = false;
                ucGraphRange2.chkAuto.Enabled = false;
            }

            #region RangLine

            ucStandardLline1.txtLine1.Text = m_graph.StandardLineStart1_1.ToString();
            ucStandardLline1.txtLine1.FormatMaxMin();
            ucStandardLline1.txtLine1.FormatPrepares();
            ucStandardLline1.txtLine2.Text = m_graph.StandardLineStart1_2.ToString();
            ucStandardLline1.txtLine2.FormatMaxMin();
            ucStandardLline1.txtLine2.FormatPrepares();

            // The unit labels show the axis unit in brackets, e.g. "[℃]", or "[ ]" when the axis
            // is set to 設定無し.
            if (m_graph.Measurement1 != "設定無し")
            {
                ucStandardLline1.lblLine1.Text = "[" + m_graph.Measurement1 + "]";
                ucStandardLline1.lblLine2.Text = "[" + m_graph.Measurement1 + "]";
            }
            else
            {
                ucStandardLline1.lblLine1.Text = "[ ]";
                ucStandardLline1.lblLine2.Text = "[ ]";
            }
            ucStandardLline1.chkLine.Checked = m_graph.IsStandardLineStart1;
            ucStandardLline1.chkOverNum.Checked = m_graph.IsOverNum1;

            ucStandardLline2.txtLine1.Text = m_graph.StandardLineStart2_1.ToString();
            ucStandardLline2.txtLine1.FormatMaxMin();
            ucStandardLline2.txtLine1.FormatPrepares();
            ucStandardLline2.txtLine2.Text = m_graph.StandardLineStart2_2.ToString();
            ucStandardLline2.txtLine2.FormatMaxMin();
            ucStandardLline2.txtLine2.FormatPrepares();

            if (m_graph.Measurement2 != "設定無し")
            {
                ucStandardLline2.lblLine1.Text = "[" + m_graph.Measurement2 + "]";
                ucStandardLline2.lblLine2.Text = "[" + m_graph.Measurement2 + "]";
            }
            else
            {
                ucStandardLline2.lblLine1.Text = "[ ]";
                ucStandardLline2.lblLine2.Text = "[ ]";
            }
            ucStandardLline2.chkLine.Checked = m_graph.IsStandardLineStart2;
            ucStandardLline2.chkOverNum.Checked = m_graph.IsOverNum2;

            #endregion

            dgvGraph.CurrentCell = null;
        }

        #endregion

        #region コントロール

        /// <summary>
        /// The grid's current cell is cleared here and at the start and end of Load.
        /// </summary>
        private void dgvGraph_Leave(object sender, EventArgs e)
        {
            dgvGraph.CurrentCell = null;
        }

        private void dgvGraph_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only a click on a non-empty cell of column 3, the latest-data-time column, does
            // anything; header clicks (row -1) are ignored.
            if (e.ColumnIndex == 3 && e.RowIndex >= 0)
            {
                if (dgvGraph.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                {
                    return;
                }
                if (dgvGraph.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == string.Empty)
                {
                    return;
                }
                DateTime dtNew = Convert.ToDateTime(dgvGraph.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);

                int columnsIndex = e.ColumnIndex;

                switch (columnsIndex)
                {
                    case 3:
                        // The end is rounded up to the next whole minute because the combos hold
                        // only hours and minutes. For example, 12:30:15 becomes 12:31:15, shown as
                        // 12:31.
                        if (dtNew.Second > 0)
                        {
                            dtNew = dtNew.AddMinutes(1);
                        }

                        // The candidate start uses the current start date with the end's hour and
                        // minute at zero seconds. If that is not earlier than the new end, the
                        // start moves to one day before the end, but not before 2000/01/01. With
                        // the start date on the same day as a 12:31:15 end, the candidate 12:31:00
                        // is earlier, so the start is kept.
                        DateTime dtStart = DateTime.Parse(ucPeriod.dtStart.Value.Date.ToString("yyyy/MM/dd ") + dtNew.Hour.ToString("00") + ":" + dtNew.Minute.ToString("00") + ":00");
                        if (dtStart >= dtNew)
                        {
                            int addday = 1;
                            dtStart = dtNew.AddDays(-addday);
                            if (dtStart < Convert.ToDateTime("2000/01/01 00:00:00"))
                            {
                                dtStart = Convert.ToDateTime("2000/01/01 00:00:00");
                            }
                            ucPeriod.dtStart.Value = DateTime.Parse(dtStart.ToString("yyyy/MM/dd"));
                            ucPeriod.ucStartTime.cmbHour.Text = dtStart.Hour.ToString("00");
                            ucPeriod.ucStartTime.cmbMin.Text = dtStart.Minute.ToString("00");
                        }

                        // dtEnd.Value takes the full time, but Apply reads only its Date together
                        // with the hour and minute combos.
                        ucPeriod.dtEnd.Value = dtNew;
                        ucPeriod.ucEndTime.cmbHour.Text = dtNew.Hour.ToString("00");
                        ucPeriod.ucEndTime.cmbMin.Text = dtNew.Minute.ToString("00");
                        break;
                }
            }
        }

        private void dgvGraph_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void dgvGraph_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits a check-box change immediately, so the cell's Value holds the new check
            // state without the user leaving the cell.
            if (dgvGraph.IsCurrentCellDirty)
            {
                // これで他のセルにフォーカスを移動してもOKになります
                dgvGraph.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dgvGraph_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only setting a check in column 0 is counted; unchecking never triggers the limit.
            // The loop stops as soon as the count passes 60.
            if (e.ColumnIndex == 0
                && Convert.ToBoolean(this.dgvGraph[e.ColumnIndex, e.RowIndex].Value))
            {
                int count = 0;
                for (int i = 0; i < dgvGraph.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dgvGraph.Rows[i].Cells[e.ColumnIndex].Value))
                    {
                        count++;
                    }
                    if (count > 60)
                    {
                        break;
                    }
                }

                if (count > 60)
                {
                    // The check that pushed the count past 60 is undone by writing 0, which
                    // Convert.ToBoolean reads as false, and the user is told the limit.
                    dgvGraph.BeginEdit(false);
                    dgvGraph.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0;
                    dgvGraph.EndEdit();
                    dgvGraph.Refresh();
                    m_msg.MessageShowDefault1(this, "グラフを表示できる送信器台数は60台までです。", "トレンドグラフ設定",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        #endregion


        /// <summary>グループ表示設定を行う</summary>
        /// <param name="sender">呼出し元コントロール情報</param>
        /// <param name="e">イベント引数</param>
        private void グループ表示設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog edits group visibility for the "トレンドグラフ設定" screen, the same name
            // UpdateVisible looks up in TbScreenSetting. Re-running UpdateVisible after OK
            // therefore applies the new flags; a cancelled dialog leaves the grid unchanged.
            frmDisplaySettingGroup frm = new frmDisplaySettingGroup();

            frm.p_data = m_data;
            frm.ScreenType = "トレンドグラフ設定";

            DialogResult id = frm.ShowDialog();

            if (id == DialogResult.OK)
            {
                UpdateVisible();
            }
        }

        /// <summary>
        /// 設定適用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            DataTable dtbl = new DataTable();
            List<TransmitterData> transmitters = new List<TransmitterData>();

            // Start and end are rebuilt from each picker's date plus its hour and minute combos,
            // at zero seconds.
            DateTime st = DateTime.Parse(ucPeriod.dtStart.Value.Date.ToString("yyyy/MM/dd ") + ucPeriod.ucStartTime.cmbHour.Text + ":" + ucPeriod.ucStartTime.cmbMin.Text + ":00");
            DateTime et = DateTime.Parse(ucPeriod.dtEnd.Value.Date.ToString("yyyy/MM/dd ") + ucPeriod.ucEndTime.cmbHour.Text + ":" + ucPeriod.ucEndTime.cmbMin.Text + ":00");

            // A range longer than one calendar year is rejected. A start of 10:00 allows an end up
            // to 10:00 on the same date a year later; 10:01 fails.
            DateTime st365 = st.AddYears(1);
            if (et > st365)
            {
                m_msg.MessageShowDefault1(this, "範囲を１年以内で設定して下さい。", "トレンドグラフ設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //選択されたものをm_transmittersに入れる。
            m_isCheck = new bool[dgvGraph.RowCount];
            // m_isCheck is rebuilt before the checks below, so it holds the new marks even if
            // Apply then stops. Entries are indexed by colNo, the row's pre-sort position, and
            // hidden rows stay false.
            for (int i = 0; i < dgvGraph.RowCount; i++)
            {
                if (dgvGraph.Rows[i].Visible == true)
                {
                    int rowNo = Convert.ToInt32(dgvGraph.Rows[i].Cells["colNo"].Value);
                    if (Convert.ToBoolean(dgvGraph.Rows[i].Cells[0].Value))
                    {
                        TransmitterData t = new TransmitterData();
                        // Column 2 holds the ID in hexadecimal, so it is parsed in base 16; "1F"
                        // gives 31.
                        t.ID = Convert.ToInt32(dgvGraph.Rows[i].Cells[2].Value.ToString(), 16);
                        transmitters.Add(t);
                        m_isCheck[rowNo] = true;
                    }
                    else
                    {
                        m_isCheck[rowNo] = false;
                    }
                }
            }
            //何も選択されていない設定は保存しない
            if(transmitters.Count == 0)
            {
                m_msg.MessageShowDefault1(this, "送信器が選択されていません。", "トレンドグラフ設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Both axes may not share a unit; this also rejects both axes set to 設定無し.
            if (cmbMeasurement1.Text == cmbMeasurement2.Text)
            {
                m_msg.MessageShowDefault1(this, "左軸と右軸は違う測定種を選択してください。", "トレンドグラフ設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // m_transmitters and Graph change only after the input checks above pass;
            // Transmitters() returns this array.
            m_transmitters = transmitters.ToArray();

            // IsData is stored as false; Load restores the period and check marks only when it is
            // true.
            m_graph.IsData = false;

            m_graph.StartDate = st;
            m_graph.EndDate = et;

            m_graph.IsPlot = rdoPlotOn.Checked;

            m_graph.Measurement1 = cmbMeasurement1.Text;
            m_graph.Measurement2 = cmbMeasurement2.Text;

            m_graph.AutoRange1 = ucGraphRange1.chkAuto.Checked;
            // An axis set to 設定無し has its range and standard lines zeroed. Manual Max/Min are read
            // only when auto range is off; otherwise the previous values stay in Graph.
            if (m_graph.Measurement1 != "設定無し")
            {
                if (m_graph.AutoRange1 == false)
                {
                    m_graph.Max1 = Convert.ToDouble(ucGraphRange1.txtUp.Text);
                    m_graph.Min1 = Convert.ToDouble(ucGraphRange1.txtLower.Text);
                }

                m_graph.IsStandardLineStart1 = ucStandardLline1.chkLine.Checked;
                // With the standard line off, the over-count flag and both line values are stored
                // as false and zero.
                if (m_graph.IsStandardLineStart1 == true)
                {
                    m_graph.IsOverNum1 = ucStandardLline1.chkOverNum.Checked;
                    m_graph.StandardLineStart1_1 = Convert.ToDouble(ucStandardLline1.txtLine1.Text);
                    m_graph.StandardLineStart1_2 = Convert.ToDouble(ucStandardLline1.txtLine2.Text);
                }
                else
                {
                    m_graph.IsOverNum1 = false;
                    m_graph.StandardLineStart1_1 = 0;
                    m_graph.StandardLineStart1_2 = 0;
                }
            }
            else
            {
                m_graph.IsOverNum1 = false;
                m_graph.IsStandardLineStart1 = false;
                m_graph.StandardLineStart1_1 = 0;
                m_graph.StandardLineStart1_2 = 0;
                m_graph.Max1 = 0;
                m_graph.Min1 = 0;
            }

            // The right axis follows the same rules as the left axis, using the second range and
            // standard-line controls.
            m_graph.AutoRange2 = ucGraphRange2.chkAuto.Checked;
            if (m_graph.Measurement2 != "設定無し")
            {
                if (m_graph.AutoRange2 == false)
                {
                    m_graph.Max2 = Convert.ToDouble(ucGraphRange2.txtUp.Text);
                    m_graph.Min2 = Convert.ToDouble(ucGraphRange2.txtLower.Text);
                }

                m_graph.IsStandardLineStart2 = ucStandardLline2.chkLine.Checked;
                if (m_graph.IsStandardLineStart2 == true)
                {
                    m_graph.IsOverNum2 = ucStandardLline2.chkOverNum.Checked;
                    m_graph.StandardLineStart2_1 = Convert.ToDouble(ucStandardLline2.txtLine1.Text);
                    m_graph.StandardLineStart2_2 = Convert.ToDouble(ucStandardLline2.txtLine2.Text);
                }
                else
                {
                    m_graph.IsOverNum2 = false;
                    m_graph.StandardLineStart2_1 = 0;
                    m_graph.StandardLineStart2_2 = 0;
                }
            }
            else
            {
                m_graph.IsStandardLineStart2 = false;
                m_graph.IsOverNum2 = false;
                m_graph.StandardLineStart2_1 = 0;
                m_graph.StandardLineStart2_2 = 0;
                m_graph.Max2 = 0;
                m_graph.Min2 = 0;
            }

            if (m_isViewMode == ucGraph.ViewMode.REALTIME)
            {
                m_graph.Period = Convert.ToInt32(txtPeriod.Text);

                m_graph.Interval = Convert.ToInt32(txtInterval.Text);

                // Real-time graphs end at the current time truncated to the minute and start
                // Period days earlier. Period 7 gives 7*24*60 = 10080 minutes back. The picker
                // values stored above are replaced.
                DateTime dateTime = System.DateTime.Now;
                DateTime endDate = Convert.ToDateTime(dateTime.ToString("yyyy/MM/dd HH:mm"));
                m_graph.StartDate = endDate.AddMinutes(-(m_graph.Period * 24 * 60));
                m_graph.EndDate = endDate;
            }

            LogDataDb db = new LogDataDb();
            string strErr = string.Empty;
            // UpdateGraphData reports failure as a non-empty message, which is shown to the user.
            // Graph already holds the new values at that point, and the form stays open.
            string ret = db.UpdateGraphData(m_graph);
            if (ret != string.Empty)
            {
                m_msg.MessageShowDefault1(this, "トレンドグラフ設定データが更新できませんでした。\r\n" + ret, "トレンドグラフ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }


            // Only this path sets DialogResult.OK before closing.
            DialogResult = DialogResult.OK;

            this.Close();
        }

        /// <summary>
        /// Closes without setting DialogResult here and without touching Graph, Transmitters() or
        /// IsCheck.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmbMeasurement1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Bolds each row whose transmitter has, in tbtrunit, a unit matching either axis's
            // current unit, and resets the other rows to regular. Both handlers run this same
            // loop, so the marking always reflects both axes.
            for (int i = 0; i < dgvGraph.Rows.Count; i++)
            {
                int id = Convert.ToInt32(dgvGraph.Rows[i].Cells[2].Value.ToString(), 16);
                // Quotes in the unit text are doubled for DataTable.Select syntax. For ID 31 with
                // ℃ and %RH, the filter reads 送信器ID = 31 and (単位 = '℃' or 単位 = '%RH').
                PrinoFen.ds.dsLogData.送信器単位一覧Row[] utrs = (PrinoFen.ds.dsLogData.送信器単位一覧Row[])m_tbtrunit.Select("送信器ID = " + id + " and (単位 = '" + (cmbMeasurement1.Text.Replace("'", "''")) + "' or 単位 = '" + (cmbMeasurement2.Text.Replace("'", "''")) + "')");

                // The new Font keeps the row's font name and size and changes only the style.
                string fontName = dgvGraph.Rows[i].DefaultCellStyle.Font.Name;
                float fontSize = dgvGraph.Rows[i].DefaultCellStyle.Font.Size;

                if (utrs.Length > 0)
                {
                    dgvGraph.Rows[i].DefaultCellStyle.Font = new Font(fontName, fontSize, FontStyle.Bold);
                }
                else
                {
                    dgvGraph.Rows[i].DefaultCellStyle.Font = new Font(fontName, fontSize, FontStyle.Regular);
                }
            }

            // The left axis passes its text, index, axis number 1, the left standard-line control,
            // Graph and the unit table to its range control.
            ucGraphRange1.ChangeMeasurement(this.cmbMeasurement1.Text, this.cmbMeasurement1.SelectedIndex, 1, ucStandardLline1, m_graph, m_tbunit);
        }
        private void cmbMeasurement2_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < dgvGraph.Rows.Count; i++)
            {
                // This is the same loop as the left handler; only the range control updated at the
                // end differs, using axis 2.
                int id = Convert.ToInt32(dgvGraph.Rows[i].Cells[2].Value.ToString(), 16);
                PrinoFen.ds.dsLogData.送信器単位一覧Row[] utrs = (PrinoFen.ds.dsLogData.送信器単位一覧Row[])m_tbtrunit.Select("送信器ID = " + id + " and (単位 = '" + (cmbMeasurement1.Text.Replace("'", "''")) + "' or 単位 = '" + (cmbMeasurement2.Text.Replace("'", "''")) + "')");

                string fontName = dgvGraph.Rows[i].DefaultCellStyle.Font.Name;
                float fontSize = dgvGraph.Rows[i].DefaultCellStyle.Font.Size;

                if (utrs.Length > 0)
                {
                    dgvGraph.Rows[i].DefaultCellStyle.Font = new Font(fontName, fontSize, FontStyle.Bold);
                }
                else
                {
                    dgvGraph.Rows[i].DefaultCellStyle.Font = new Font(fontName, fontSize, FontStyle.Regular);
                }
            }

            ucGraphRange2.ChangeMeasurement(this.cmbMeasurement2.Text, this.cmbMeasurement2.SelectedIndex, 2, ucStandardLline2, m_graph, m_tbunit);

        }

        /// <summary>送信器一覧データ設定を行う</summary>
        private void LogDataSet()
        {
            // With an empty transmitter table, the grid, period and unit lists are left as
            // designed, and UpdateVisible is not run.
            if (m_tb.Rows.Count <= 0)
            {
                return;
            }

            // UpdateVisible sets Visible on every row, so it decides the final row visibility
            // after TransmitterInfoSetting.
            TransmitterInfoSetting();

            UpdateVisible();
        }

        /// <summary>グリッドの表示状態を、グループ表示設定に合わせて更新する</summary>
        private void UpdateVisible()
        {
            // グループの表示状態フラグを取得する
            int visible = 0xFFF;

            // Without a saved setting for this screen, groups 1 to 12 stay visible, because 0xFFF
            // sets bits 0 to 11.
            PrinoFen.ds.dsLogData.画面設定Row[] screens = (PrinoFen.ds.dsLogData.画面設定Row[])m_data.PC.TbScreenSetting.Select("画面名称 = 'トレンドグラフ設定'");

            if (screens.Length > 0)
            {
                visible = screens[0].グループ;
            }

            // グリッド内の全行に対して
            for (int i = 0; i < dgvGraph.Rows.Count; i++)
            {
                // Group n maps to bit n−1: flags 0x5 show groups 1 and 3 and hide group 2.
                int rowGroup = Convert.ToInt32(dgvGraph.Rows[i].Cells["colグループ"].Value);

                // 現在の行のグループの表示状態フラグが立っているかを判定
                if (Convert.ToBoolean((visible >> (rowGroup - 1)) & 0x1) == true)
                {
                    // 表示設定
                    dgvGraph.Rows[i].Visible = true;
                }
                else
                {
                    // A hidden row loses its check mark, and Apply skips hidden rows, so a
                    // transmitter in a hidden group is not sent to the graph.
                    dgvGraph.Rows[i].Cells[0].Value = false;
                    // 表示しない
                    dgvGraph.Rows[i].Visible = false;
                }
            }
        }

        /// <summary>送信器情報設定を行う</summary>
        private void TransmitterInfoSetting()
        {
            TransmitterData[] trans = m_data.Transmitter;
            // An empty filter returns every row in table order. Grid row i matches rows[i] until
            // the sort below.
            DataRow[] rows = m_tb.Select("");

            dgvGraph.Rows.Clear();

            for (int i = 0; i < rows.Length; i++)
            {
                dgvGraph.Rows.Add();
                dgvGraph.Rows[i].Cells[0].Value = false;

                string strTmpId = rows[i]["送信器ID"].ToString().Trim();
                dgvGraph.Rows[i].Cells[1].Value = rows[i]["送信器名称"].ToString().Trim();
                // IDs are stored as uppercase hex text, e.g. 31 becomes "1F"; the code that reads
                // column 2 parses it back in base 16.
                dgvGraph.Rows[i].Cells[2].Value = Convert.ToInt32(strTmpId).ToString("X");

                if (rows[i]["最新日付"] != DBNull.Value)
                {
                    dgvGraph.Rows[i].Cells[3].Value = Convert.ToDateTime(rows[i]["最新日付"]).ToString("yyyy/MM/dd HH:mm:ss");
                }
                else
                {
                    // Rows with no latest date get an empty cell, which the time-cell click
                    // ignores.
                    dgvGraph.Rows[i].Cells[3].Value = string.Empty;
                }

                if (m_isViewMode == ucGraph.ViewMode.REALTIME)
                {
                    dgvGraph.Rows[i].Visible = false;
                }

                // colNo keeps the pre-sort position, so IsCheck entries still match their
                // transmitter after sorting.
                dgvGraph.Rows[i].Cells["colNo"].Value = i;

                // Lets the message loop run between rows while the grid is filled.
                Application.DoEvents();
            }

            for (int i = 0; i < rows.Length; i++)
            {
                // Group numbers are 1-based; the row colour comes from m_data.Group[n-1].
                int grpid = Convert.ToInt32(rows[i]["グループ番号"]);
                dgvGraph.Rows[i].Cells[4].Value = grpid;
                dgvGraph.Rows[i].DefaultCellStyle.BackColor = m_data.Group[grpid - 1].GroupColor;

                dgvGraph.Rows[i].Cells[5].Value = 0;
                dgvGraph.Rows[i].Cells[0].Style.BackColor = Color.White;
                // Rows whose ID appears in m_data.Transmitter get an aqua check cell and are made
                // visible. Column 5 gets the rank of the first match, trans.Length - j: with three
                // entries, a match at j=0 scores 3 and one at j=2 scores 1, while unmatched rows
                // keep 0.
                for (int j = 0; j < trans.Length; j++)
                {
                    if (trans[j].ID == Convert.ToInt32(rows[i]["送信器ID"].ToString().Trim()))
                    {
                        dgvGraph.Rows[i].Cells[0].Style.BackColor = Color.Aqua;
                        if (Convert.ToInt32(dgvGraph.Rows[i].Cells[5].Value) == 0)
                        {
                            dgvGraph.Rows[i].Cells[5].Value = trans.Length - j;
                        }
                        dgvGraph.Rows[i].Visible = true;
                    }
                }
            }

            // A descending sort on that score puts matched transmitters first, in
            // m_data.Transmitter order.
            dgvGraph.Sort(dgvGraph.Columns[5], ListSortDirection.Descending);

            // The default period ends at the latest-data time of the first row in descending
            // order, or at now if that row has none.
            DataRow[] rows2 = m_tb.Select("", "最新日付 DESC");
            if (rows2.Length > 0)
            {
                DateTime dtEnd;
                if (rows2[0]["最新日付"] != DBNull.Value)
                {
                    dtEnd = DateTime.Parse(rows2[0]["最新日付"].ToString());
                }
                else
                {
                    dtEnd = System.DateTime.Now;
                }

                // The start is taken before rounding. A latest time of 08:15:30 gives a start of
                // 08:15 the previous day and an end of 08:16.
                DateTime date = dtEnd.AddDays(-1);
                if (dtEnd.Second > 0)
                {
                    dtEnd = dtEnd.AddMinutes(1);
                }

                // Both pickers are capped at 2050/12/31; the combos still show the uncapped hour
                // and minute.
                DateTime dtEndLimit = Convert.ToDateTime("2050/12/31 00:00:00");
                if (date < dtEndLimit)
                {
                    ucPeriod.dtStart.Value = DateTime.Parse(date.ToString("yyyy/MM/dd"));
                }
                else
                {
                    ucPeriod.dtStart.Value = dtEndLimit.AddDays(-1); ;
                }
                ucPeriod.ucStartTime.cmbHour.Text = date.Hour.ToString("00");
                ucPeriod.ucStartTime.cmbMin.Text = date.Minute.ToString("00");
                if (dtEnd < dtEndLimit)
                {
                    ucPeriod.dtEnd.Value = dtEnd;
                }
                else
                {
                    ucPeriod.dtEnd.Value = dtEndLimit;
                }
                ucPeriod.ucEndTime.cmbHour.Text = dtEnd.Hour.ToString("00");
                ucPeriod.ucEndTime.cmbMin.Text = dtEnd.Minute.ToString("00");
            }

            this.cmbMeasurement1.Items.Clear();
            this.cmbMeasurement2.Items.Clear();
            this.cmbMeasurement1.Items.Add("設定無し");
            this.cmbMeasurement2.Items.Add("設定無し");
            // Each list begins with 設定無し, followed by the units in NO order, so index 2 is the
            // second unit. The left axis defaults to it, else to the first unit; the right axis
            // defaults to 設定無し. Setting SelectedIndex raises the handlers, which work here because
            // the grid is already filled.
            foreach (DataRow row in m_tbunit.Select("", "NO ASC"))
            {
                this.cmbMeasurement1.Items.Add(row["単位"].ToString());
                this.cmbMeasurement2.Items.Add(row["単位"].ToString());
            }
            if (this.cmbMeasurement1.Items.Count > 2)
            {
                cmbMeasurement1.SelectedIndex = 2;
            }
            else if (this.cmbMeasurement1.Items.Count > 1)
            {
                cmbMeasurement1.SelectedIndex = 1;
            }
            else
            {
                cmbMeasurement1.SelectedIndex = 0;
            }
            this.cmbMeasurement2.SelectedIndex = 0;
        }
    }
}
