using PrinoFen.ctl;

namespace PrinoFen
{
    partial class frmProgressDlg
    {
        private System.ComponentModel.IContainer components = null;
        private ExLabel lblMainMsg;
        public System.Windows.Forms.ProgressBar progress;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblMainMsg = new ExLabel();
            this.progress = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblMainMsg
            // 
            this.lblMainMsg.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMainMsg.Location = new System.Drawing.Point(30, 33);
            this.lblMainMsg.Name = "lblMainMsg";
            this.lblMainMsg.ProgressNum = 10;
            this.lblMainMsg.ProgressText = "";
            this.lblMainMsg.Size = new System.Drawing.Size(342, 23);
            this.lblMainMsg.TabIndex = 0;
            this.lblMainMsg.Text = "実行中";
            // 
            // progress
            // 
            this.progress.Location = new System.Drawing.Point(22, 80);
            this.progress.Name = "progress";
            this.progress.Size = new System.Drawing.Size(350, 41);
            this.progress.TabIndex = 1;
            // 
            // frmProgressDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(395, 159);
            this.ControlBox = false;
            this.Controls.Add(this.progress);
            this.Controls.Add(this.lblMainMsg);
            this.Name = "frmProgressDlg";
            this.Text = "進捗";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProgressDlg_FormClosing);
            this.Load += new System.EventHandler(this.frmProgressDlg_Load);
            this.ResumeLayout(false);
        }
    }
}
