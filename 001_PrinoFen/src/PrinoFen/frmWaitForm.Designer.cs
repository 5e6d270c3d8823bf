using PrinoFen.ctl;

namespace PrinoFen
{
    partial class frmWaitForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMessage = new ExLabel();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessage.Location = new System.Drawing.Point(12, 30);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.ProgressNum = 4;
            this.lblMessage.ProgressText = "処理中";
            this.lblMessage.Size = new System.Drawing.Size(356, 40);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "処理中";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmWaitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(380, 100);
            this.ControlBox = false;
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWaitForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "お待ち下さい";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmWaitForm_FormClosed);
            this.Load += new System.EventHandler(this.frmWaitForm_Load);
            this.VisibleChanged += new System.EventHandler(this.frmWaitForm_VisibleChanged);
            this.ResumeLayout(false);

        }

        #endregion

        private ExLabel lblMessage;
    }
}
