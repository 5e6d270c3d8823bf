/*
 * Lets the user pick one backup set from a table supplied through Tb and returns its position
 * through FileNo. Load copies each table row into the grid, Select finds the first checked row and
 * closes with OK, and any other close asks for confirmation first. A Shift+Alt+E key toggle shows
 * or hides the MB size column.
 */
namespace PrinoFen
{
    using PrinoFen.ctl;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmDBManagement : ChildForm
    {
        /// <summary>
        /// Holds the Position of the chosen row; 0 is the no-selection marker, so it stays 0 when
        /// Select finds no checked row.
        /// </summary>
        private int m_fileno;
        private DataTable m_tb = new DataTable();
        /// <summary>
        /// True while the MB size column is shown; the Shift+Alt+E handler flips it.
        /// </summary>
        private bool m_ishidden;
        private IContainer components;
        private ExDataGridView dgvDBBackUpFileInfo;
        private DataGridViewCheckBoxColumn colEnable;
        private DataGridViewTextBoxColumn colFileNo;
        private DataGridViewTextBoxColumn colEndDate;
        private DataGridViewTextBoxColumn colSize;
        private DataGridViewTextBoxColumn colSize2;
        private Button btnSelect;
        private Button btnCancel;

        public frmDBManagement()
        {
            this.InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            this.m_fileno = 0;
            // Cell 0 is the check box and cell 1 the Position; the first checked row wins.
            for (int i = 0; i < this.dgvDBBackUpFileInfo.Rows.Count; i++)
            {
                if (Convert.ToBoolean(this.dgvDBBackUpFileInfo.Rows[i].Cells[0].Value))
                {
                    this.m_fileno = Convert.ToInt32(this.dgvDBBackUpFileInfo.Rows[i].Cells[1].Value);
                    break;
                }
            }
            if (this.m_fileno == 0)
            {
                m_msg.MessageShowDefault1(this, "バックアップファイルが選択されていません。", "自動システムバックアップファイルの出力", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // OK is returned only when a backup set was chosen.
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs for Cancel, the window close and any result other than OK; answering No cancels the
        /// close and keeps the form open.
        /// </summary>
        private void frmDBManagement_FormClosing(object sender, FormClosingEventArgs e)
        {
            if ((this.DialogResult != DialogResult.OK) && (MessageBox.Show("バックアップファイルの表示がキャンセルされますが、よろしいですか？", "バックアップファイルからの復元", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No))
            {
                e.Cancel = true;
            }
        }

        private void frmDBManagement_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so the form sees this key even while the
            // grid has focus.
            if (((e.KeyCode == Keys.E) && e.Shift) && e.Alt)
            {
                if (this.m_ishidden)
                {
                    this.dgvDBBackUpFileInfo.Columns["colSize"].Visible = false;
                    this.m_ishidden = false;
                }
                else
                {
                    this.dgvDBBackUpFileInfo.Columns["colSize"].Visible = true;
                    this.m_ishidden = true;
                }
            }
        }

        /// <summary>
        /// Tb has to be set before the form loads and must have Position, BackupFinishDate and
        /// CompressedBackupSize columns. Rows are added one by one after Clear with user row adding
        /// off, so row i is always the row just added.
        /// </summary>
        private void frmDBRestoreDiff_Load(object sender, EventArgs e)
        {
            DataRow[] rowArray = this.m_tb.Select();
            clsCulc culc = new clsCulc();
            this.dgvDBBackUpFileInfo.Rows.Clear();
            for (int i = 0; i < rowArray.Length; i++)
            {
                this.dgvDBBackUpFileInfo.Rows.Add();
                this.dgvDBBackUpFileInfo.Rows[i].Cells[1].Value = rowArray[i]["Position"].ToString();
                this.dgvDBBackUpFileInfo.Rows[i].Cells[2].Value = rowArray[i]["BackupFinishDate"].ToString();
                float f = Convert.ToSingle(rowArray[i]["CompressedBackupSize"]);
                // Bytes are divided by 1048576 for megabytes and passed to ToRoundUp with one
                // decimal; for example, 5,300,000 bytes is about 5.05 before rounding. The raw
                // byte value goes into the hidden column 4.
                this.dgvDBBackUpFileInfo.Rows[i].Cells[3].Value = culc.ToRoundUp((double)(f / 1048576.0f), 1).ToString("0.0") + "MB";
                this.dgvDBBackUpFileInfo.Rows[i].Cells[4].Value = f;
            }
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            this.dgvDBBackUpFileInfo = new ExDataGridView();
            this.colEnable = new DataGridViewCheckBoxColumn();
            this.colFileNo = new DataGridViewTextBoxColumn();
            this.colEndDate = new DataGridViewTextBoxColumn();
            this.colSize = new DataGridViewTextBoxColumn();
            this.colSize2 = new DataGridViewTextBoxColumn();
            this.btnSelect = new Button();
            this.btnCancel = new Button();
            ((ISupportInitialize)this.dgvDBBackUpFileInfo).BeginInit();
            base.SuspendLayout();
            this.dgvDBBackUpFileInfo.AllowUserToAddRows = false;
            this.dgvDBBackUpFileInfo.AllowUserToDeleteRows = false;
            this.dgvDBBackUpFileInfo.AllowUserToResizeColumns = false;
            this.dgvDBBackUpFileInfo.AllowUserToResizeRows = false;
            this.dgvDBBackUpFileInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right;
            this.dgvDBBackUpFileInfo.BackgroundColor = Color.White;
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.BackColor = Color.CornflowerBlue;
            style.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            style.ForeColor = SystemColors.WindowText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.dgvDBBackUpFileInfo.ColumnHeadersDefaultCellStyle = style;
            this.dgvDBBackUpFileInfo.ColumnHeadersHeight = 0x19;
            this.dgvDBBackUpFileInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDBBackUpFileInfo.Columns.AddRange(new DataGridViewColumn[] { this.colEnable, this.colFileNo, this.colEndDate, this.colSize, this.colSize2 });
            style2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style2.BackColor = SystemColors.Window;
            style2.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            style2.ForeColor = SystemColors.ControlText;
            style2.SelectionBackColor = SystemColors.Highlight;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.False;
            this.dgvDBBackUpFileInfo.DefaultCellStyle = style2;
            this.dgvDBBackUpFileInfo.EnableHeadersVisualStyles = false;
            this.dgvDBBackUpFileInfo.IsRadioButton = true;
            this.dgvDBBackUpFileInfo.Location = new Point(-2, 1);
            this.dgvDBBackUpFileInfo.MultiSelect = false;
            this.dgvDBBackUpFileInfo.Name = "dgvDBBackUpFileInfo";
            style3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style3.BackColor = SystemColors.Control;
            style3.Font = new Font("MS UI Gothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            style3.ForeColor = SystemColors.WindowText;
            style3.SelectionBackColor = SystemColors.Highlight;
            style3.SelectionForeColor = SystemColors.HighlightText;
            style3.WrapMode = DataGridViewTriState.True;
            this.dgvDBBackUpFileInfo.RowHeadersDefaultCellStyle = style3;
            this.dgvDBBackUpFileInfo.RowHeadersVisible = false;
            style4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style4.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.dgvDBBackUpFileInfo.RowsDefaultCellStyle = style4;
            this.dgvDBBackUpFileInfo.RowTemplate.DefaultCellStyle.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.dgvDBBackUpFileInfo.RowTemplate.Height = 20;
            this.dgvDBBackUpFileInfo.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgvDBBackUpFileInfo.Size = new Size(0x279, 0x179);
            this.dgvDBBackUpFileInfo.TabIndex = 10;
            this.dgvDBBackUpFileInfo.TabStop = false;
            this.colEnable.HeaderText = "";
            this.colEnable.Name = "colEnable";
            this.colEnable.Resizable = DataGridViewTriState.False;
            this.colEnable.Width = 30;
            this.colFileNo.HeaderText = "バックアップ順";
            this.colFileNo.Name = "colFileNo";
            this.colFileNo.ReadOnly = true;
            this.colFileNo.Resizable = DataGridViewTriState.True;
            this.colFileNo.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colFileNo.Width = 150;
            this.colEndDate.HeaderText = "バックアップ日";
            this.colEndDate.Name = "colEndDate";
            this.colEndDate.ReadOnly = true;
            this.colEndDate.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colEndDate.Width = 250;
            this.colSize.HeaderText = "サイズ(MB)";
            this.colSize.Name = "colSize";
            this.colSize.ReadOnly = true;
            this.colSize.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colSize.Visible = false;
            this.colSize2.HeaderText = "サイズ(B)";
            this.colSize2.Name = "colSize2";
            this.colSize2.ReadOnly = true;
            this.colSize2.Visible = false;
            this.btnSelect.FlatStyle = FlatStyle.System;
            this.btnSelect.Font = new Font("MS UI Gothic", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
            this.btnSelect.Location = new Point(0x131, 0x18a);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new Size(0x8e, 0x1f);
            this.btnSelect.TabIndex = 0x4a;
            this.btnSelect.Text = "選択";
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            this.btnCancel.FlatStyle = FlatStyle.System;
            this.btnCancel.Font = new Font("MS UI Gothic", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
            this.btnCancel.Location = new Point(0x1d5, 0x18a);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x8e, 0x1f);
            this.btnCancel.TabIndex = 0x4b;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x279, 0x1b9);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnSelect);
            base.Controls.Add(this.dgvDBBackUpFileInfo);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmDBManagement";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "バックアップファイル選択";
            base.FormClosing += new FormClosingEventHandler(this.frmDBManagement_FormClosing);
            base.Load += new EventHandler(this.frmDBRestoreDiff_Load);
            base.KeyDown += new KeyEventHandler(this.frmDBManagement_KeyDown);
            ((ISupportInitialize)this.dgvDBBackUpFileInfo).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Set by the caller before showing; Load reads it once.
        /// </summary>
        public DataTable Tb
        {
            get
            {
                return this.m_tb;
            }
            set
            {
                this.m_tb = value;
            }
        }

        public int FileNo
        {
            get
            {
                return this.m_fileno;
            }
            set
            {
                this.m_fileno = value;
            }
        }
    }
}
