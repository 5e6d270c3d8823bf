namespace PrinoFen.uc
{
    partial class ucPeriod
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.gpEnd = new System.Windows.Forms.GroupBox();
            this.dtEnd = new System.Windows.Forms.DateTimePicker();
            this.gpStart = new System.Windows.Forms.GroupBox();
            this.dtStart = new System.Windows.Forms.DateTimePicker();
            this.ucEndTime = new ucTime();
            this.ucStartTime = new ucTime();
            this.gpEnd.SuspendLayout();
            this.gpStart.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpEnd
            // 
            this.gpEnd.Controls.Add(this.ucEndTime);
            this.gpEnd.Controls.Add(this.dtEnd);
            this.gpEnd.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpEnd.Location = new System.Drawing.Point(4, 81);
            this.gpEnd.Name = "gpEnd";
            this.gpEnd.Size = new System.Drawing.Size(205, 72);
            this.gpEnd.TabIndex = 65;
            this.gpEnd.TabStop = false;
            this.gpEnd.Text = "終了日時";
            // 
            // dtEnd
            // 
            this.dtEnd.CalendarFont = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dtEnd.CustomFormat = "yyyy年MM月dd日";
            this.dtEnd.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEnd.Location = new System.Drawing.Point(16, 18);
            this.dtEnd.MaxDate = new System.DateTime(2050, 12, 31, 23, 59, 0, 0);
            this.dtEnd.MinDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(178, 19);
            this.dtEnd.TabIndex = 59;
            this.dtEnd.ValueChanged += new System.EventHandler(this.dtEnd_ValueChanged);
            // 
            // gpStart
            // 
            this.gpStart.Controls.Add(this.ucStartTime);
            this.gpStart.Controls.Add(this.dtStart);
            this.gpStart.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpStart.Location = new System.Drawing.Point(3, 3);
            this.gpStart.Name = "gpStart";
            this.gpStart.Size = new System.Drawing.Size(205, 72);
            this.gpStart.TabIndex = 64;
            this.gpStart.TabStop = false;
            this.gpStart.Text = "開始日時";
            // 
            // dtStart
            // 
            this.dtStart.CalendarFont = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dtStart.CustomFormat = "yyyy年MM月dd日";
            this.dtStart.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStart.Location = new System.Drawing.Point(17, 18);
            this.dtStart.MaxDate = new System.DateTime(2050, 12, 31, 23, 59, 59, 0);
            this.dtStart.MinDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(178, 19);
            this.dtStart.TabIndex = 58;
            this.dtStart.ValueChanged += new System.EventHandler(this.dtStart_ValueChanged);
            // 
            // ucEndTime
            // 
            this.ucEndTime.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucEndTime.Location = new System.Drawing.Point(9, 43);
            this.ucEndTime.Margin = new System.Windows.Forms.Padding(4);
            this.ucEndTime.Name = "ucEndTime";
            this.ucEndTime.Size = new System.Drawing.Size(188, 26);
            this.ucEndTime.TabIndex = 60;
            this.ucEndTime.SelectedChanged += new ucTime.SelectedEventHandler(this.ucEndTime_SelectedChanged);
            // 
            // ucStartTime
            // 
            this.ucStartTime.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucStartTime.Location = new System.Drawing.Point(10, 43);
            this.ucStartTime.Margin = new System.Windows.Forms.Padding(4);
            this.ucStartTime.Name = "ucStartTime";
            this.ucStartTime.Size = new System.Drawing.Size(188, 24);
            this.ucStartTime.TabIndex = 59;
            this.ucStartTime.SelectedChanged += new ucTime.SelectedEventHandler(this.ucStartTime_SelectedChanged);
            // 
            // ucPeriod
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gpEnd);
            this.Controls.Add(this.gpStart);
            this.Name = "ucPeriod";
            this.Size = new System.Drawing.Size(218, 157);
            this.Load += new System.EventHandler(this.ucPeriod_Load);
            this.gpEnd.ResumeLayout(false);
            this.gpStart.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.GroupBox gpStart;
        public System.Windows.Forms.DateTimePicker dtStart;
        public ucTime ucStartTime;
        public System.Windows.Forms.GroupBox gpEnd;
        public System.Windows.Forms.DateTimePicker dtEnd;
        public ucTime ucEndTime;
    }
}
