namespace PrinoFen
{
    partial class frmSecurity
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.gpPassword = new System.Windows.Forms.GroupBox();
            this.lblPassPeriod = new System.Windows.Forms.Label();
            this.numPassPeriod = new System.Windows.Forms.NumericUpDown();
            this.lblPassPeriodUnit = new System.Windows.Forms.Label();
            this.lblPassHistory = new System.Windows.Forms.Label();
            this.numPassHistory = new System.Windows.Forms.NumericUpDown();
            this.lblPassHistoryUnit = new System.Windows.Forms.Label();
            this.lblPassNum = new System.Windows.Forms.Label();
            this.numPassNum = new System.Windows.Forms.NumericUpDown();
            this.lblPassNumUnit = new System.Windows.Forms.Label();
            this.lblPassComplexity = new System.Windows.Forms.Label();
            this.cmbPassComplexity = new System.Windows.Forms.ComboBox();
            this.gpUser = new System.Windows.Forms.GroupBox();
            this.lblUserLockNum = new System.Windows.Forms.Label();
            this.numUserLockNum = new System.Windows.Forms.NumericUpDown();
            this.lblUserLockNumUnit = new System.Windows.Forms.Label();
            this.lblUserLockPeriod = new System.Windows.Forms.Label();
            this.numUserLockPeriod = new System.Windows.Forms.NumericUpDown();
            this.lblUserLockPeriodUnit = new System.Windows.Forms.Label();
            this.lblUserHistory = new System.Windows.Forms.Label();
            this.numUserHistory = new System.Windows.Forms.NumericUpDown();
            this.lblUserHistoryUnit = new System.Windows.Forms.Label();
            this.lblTimeOut = new System.Windows.Forms.Label();
            this.numTimeOut = new System.Windows.Forms.NumericUpDown();
            this.lblTimeOutUnit = new System.Windows.Forms.Label();
            this.gpSignature = new System.Windows.Forms.GroupBox();
            this.lblUserIDView = new System.Windows.Forms.Label();
            this.rdoUserID = new System.Windows.Forms.RadioButton();
            this.rdoFullName = new System.Windows.Forms.RadioButton();
            this.chkHighLevel = new System.Windows.Forms.CheckBox();
            this.txtHighLevel = new PrinoFen.ExTextBox();
            this.chkMiddleLevel = new System.Windows.Forms.CheckBox();
            this.txtMiddleLevel = new PrinoFen.ExTextBox();
            this.chkLowLevel = new System.Windows.Forms.CheckBox();
            this.txtLowLevel = new PrinoFen.ExTextBox();
            this.chkAuthor = new System.Windows.Forms.CheckBox();
            this.txtAuthor = new PrinoFen.ExTextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gpPassword.SuspendLayout();
            this.gpUser.SuspendLayout();
            this.gpSignature.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPassPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPassHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPassNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUserLockNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUserLockPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUserHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeOut)).BeginInit();
            this.SuspendLayout();
            // 
            // gpPassword
            // 
            this.gpPassword.Controls.Add(this.lblPassPeriod);
            this.gpPassword.Controls.Add(this.numPassPeriod);
            this.gpPassword.Controls.Add(this.lblPassPeriodUnit);
            this.gpPassword.Controls.Add(this.lblPassHistory);
            this.gpPassword.Controls.Add(this.numPassHistory);
            this.gpPassword.Controls.Add(this.lblPassHistoryUnit);
            this.gpPassword.Controls.Add(this.lblPassNum);
            this.gpPassword.Controls.Add(this.numPassNum);
            this.gpPassword.Controls.Add(this.lblPassNumUnit);
            this.gpPassword.Controls.Add(this.lblPassComplexity);
            this.gpPassword.Controls.Add(this.cmbPassComplexity);
            this.gpPassword.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpPassword.Location = new System.Drawing.Point(12, 12);
            this.gpPassword.Size = new System.Drawing.Size(536, 150);
            this.gpPassword.Text = "パスワード";
            this.gpPassword.Name = "gpPassword";
            this.gpPassword.TabIndex = 0;
            // 
            // lblPassPeriod
            // 
            this.lblPassPeriod.AutoSize = true;
            this.lblPassPeriod.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPassPeriod.Location = new System.Drawing.Point(16, 26);
            this.lblPassPeriod.Text = "パスワードの有効期間";
            this.lblPassPeriod.Name = "lblPassPeriod";
            this.lblPassPeriod.TabIndex = 0;
            // 
            // numPassPeriod
            // 
            this.numPassPeriod.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numPassPeriod.Location = new System.Drawing.Point(200, 22);
            this.numPassPeriod.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.numPassPeriod.Size = new System.Drawing.Size(70, 20);
            this.numPassPeriod.Name = "numPassPeriod";
            this.numPassPeriod.TabIndex = 1;
            // 
            // lblPassPeriodUnit
            // 
            this.lblPassPeriodUnit.AutoSize = true;
            this.lblPassPeriodUnit.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPassPeriodUnit.Location = new System.Drawing.Point(278, 26);
            this.lblPassPeriodUnit.Text = "日　(0：無制限)";
            this.lblPassPeriodUnit.Name = "lblPassPeriodUnit";
            this.lblPassPeriodUnit.TabIndex = 2;
            // 
            // lblPassHistory
            // 
            this.lblPassHistory.AutoSize = true;
            this.lblPassHistory.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPassHistory.Location = new System.Drawing.Point(16, 56);
            this.lblPassHistory.Text = "パスワードの履歴";
            this.lblPassHistory.Name = "lblPassHistory";
            this.lblPassHistory.TabIndex = 3;
            // 
            // numPassHistory
            // 
            this.numPassHistory.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numPassHistory.Location = new System.Drawing.Point(200, 52);
            this.numPassHistory.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.numPassHistory.Size = new System.Drawing.Size(70, 20);
            this.numPassHistory.Name = "numPassHistory";
            this.numPassHistory.TabIndex = 4;
            // 
            // lblPassHistoryUnit
            // 
            this.lblPassHistoryUnit.AutoSize = true;
            this.lblPassHistoryUnit.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPassHistoryUnit.Location = new System.Drawing.Point(278, 56);
            this.lblPassHistoryUnit.Text = "回　(0：パスワードの履歴を記録しない)";
            this.lblPassHistoryUnit.Name = "lblPassHistoryUnit";
            this.lblPassHistoryUnit.TabIndex = 5;
            // 
            // lblPassNum
            // 
            this.lblPassNum.AutoSize = true;
            this.lblPassNum.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPassNum.Location = new System.Drawing.Point(16, 86);
            this.lblPassNum.Text = "パスワードの長さ";
            this.lblPassNum.Name = "lblPassNum";
            this.lblPassNum.TabIndex = 6;
            // 
            // numPassNum
            // 
            this.numPassNum.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numPassNum.Location = new System.Drawing.Point(200, 82);
            this.numPassNum.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.numPassNum.Size = new System.Drawing.Size(70, 20);
            this.numPassNum.Name = "numPassNum";
            this.numPassNum.TabIndex = 7;
            // 
            // lblPassNumUnit
            // 
            this.lblPassNumUnit.AutoSize = true;
            this.lblPassNumUnit.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPassNumUnit.Location = new System.Drawing.Point(278, 86);
            this.lblPassNumUnit.Text = "文字以上　(0：パスワードなしを許可)";
            this.lblPassNumUnit.Name = "lblPassNumUnit";
            this.lblPassNumUnit.TabIndex = 8;
            // 
            // lblPassComplexity
            // 
            this.lblPassComplexity.AutoSize = true;
            this.lblPassComplexity.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPassComplexity.Location = new System.Drawing.Point(16, 116);
            this.lblPassComplexity.Text = "パスワードの複雑さ";
            this.lblPassComplexity.Name = "lblPassComplexity";
            this.lblPassComplexity.TabIndex = 9;
            // 
            // cmbPassComplexity
            // 
            this.cmbPassComplexity.Items.AddRange(new object[] {
            "制限なし",
            "大文字英字、小文字英字、数字、記号のうち２つ以上組合わせる",
            "大文字英字、小文字英字、数字、記号のうち３つ以上組合わせる",
            "大文字英字、小文字英字、数字、記号のうち４つ以上組合わせる"});
            this.cmbPassComplexity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPassComplexity.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbPassComplexity.Location = new System.Drawing.Point(200, 112);
            this.cmbPassComplexity.Size = new System.Drawing.Size(320, 21);
            this.cmbPassComplexity.Name = "cmbPassComplexity";
            this.cmbPassComplexity.TabIndex = 10;
            // 
            // gpUser
            // 
            this.gpUser.Controls.Add(this.lblUserLockNum);
            this.gpUser.Controls.Add(this.numUserLockNum);
            this.gpUser.Controls.Add(this.lblUserLockNumUnit);
            this.gpUser.Controls.Add(this.lblUserLockPeriod);
            this.gpUser.Controls.Add(this.numUserLockPeriod);
            this.gpUser.Controls.Add(this.lblUserLockPeriodUnit);
            this.gpUser.Controls.Add(this.lblUserHistory);
            this.gpUser.Controls.Add(this.numUserHistory);
            this.gpUser.Controls.Add(this.lblUserHistoryUnit);
            this.gpUser.Controls.Add(this.lblTimeOut);
            this.gpUser.Controls.Add(this.numTimeOut);
            this.gpUser.Controls.Add(this.lblTimeOutUnit);
            this.gpUser.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpUser.Location = new System.Drawing.Point(12, 170);
            this.gpUser.Size = new System.Drawing.Size(536, 150);
            this.gpUser.Text = "ユーザ";
            this.gpUser.Name = "gpUser";
            this.gpUser.TabIndex = 1;
            // 
            // lblUserLockNum
            // 
            this.lblUserLockNum.AutoSize = true;
            this.lblUserLockNum.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUserLockNum.Location = new System.Drawing.Point(16, 26);
            this.lblUserLockNum.Text = "ユーザロック回数";
            this.lblUserLockNum.Name = "lblUserLockNum";
            this.lblUserLockNum.TabIndex = 0;
            // 
            // numUserLockNum
            // 
            this.numUserLockNum.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numUserLockNum.Location = new System.Drawing.Point(200, 22);
            this.numUserLockNum.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.numUserLockNum.Size = new System.Drawing.Size(70, 20);
            this.numUserLockNum.Name = "numUserLockNum";
            this.numUserLockNum.TabIndex = 1;
            // 
            // lblUserLockNumUnit
            // 
            this.lblUserLockNumUnit.AutoSize = true;
            this.lblUserLockNumUnit.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUserLockNumUnit.Location = new System.Drawing.Point(278, 26);
            this.lblUserLockNumUnit.Text = "回入力を間違えるとロック　(0：ロックしない)";
            this.lblUserLockNumUnit.Name = "lblUserLockNumUnit";
            this.lblUserLockNumUnit.TabIndex = 2;
            // 
            // lblUserLockPeriod
            // 
            this.lblUserLockPeriod.AutoSize = true;
            this.lblUserLockPeriod.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUserLockPeriod.Location = new System.Drawing.Point(16, 56);
            this.lblUserLockPeriod.Text = "ロック期間";
            this.lblUserLockPeriod.Name = "lblUserLockPeriod";
            this.lblUserLockPeriod.TabIndex = 3;
            // 
            // numUserLockPeriod
            // 
            this.numUserLockPeriod.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numUserLockPeriod.Location = new System.Drawing.Point(200, 52);
            this.numUserLockPeriod.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numUserLockPeriod.Size = new System.Drawing.Size(70, 20);
            this.numUserLockPeriod.Name = "numUserLockPeriod";
            this.numUserLockPeriod.TabIndex = 4;
            // 
            // lblUserLockPeriodUnit
            // 
            this.lblUserLockPeriodUnit.AutoSize = true;
            this.lblUserLockPeriodUnit.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUserLockPeriodUnit.Location = new System.Drawing.Point(278, 56);
            this.lblUserLockPeriodUnit.Text = "分　(0：管理者がロック解除するまで)";
            this.lblUserLockPeriodUnit.Name = "lblUserLockPeriodUnit";
            this.lblUserLockPeriodUnit.TabIndex = 5;
            // 
            // lblUserHistory
            // 
            this.lblUserHistory.AutoSize = true;
            this.lblUserHistory.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUserHistory.Location = new System.Drawing.Point(16, 86);
            this.lblUserHistory.Text = "ユーザの履歴";
            this.lblUserHistory.Name = "lblUserHistory";
            this.lblUserHistory.TabIndex = 6;
            // 
            // numUserHistory
            // 
            this.numUserHistory.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numUserHistory.Location = new System.Drawing.Point(200, 82);
            this.numUserHistory.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.numUserHistory.Size = new System.Drawing.Size(70, 20);
            this.numUserHistory.Name = "numUserHistory";
            this.numUserHistory.TabIndex = 7;
            // 
            // lblUserHistoryUnit
            // 
            this.lblUserHistoryUnit.AutoSize = true;
            this.lblUserHistoryUnit.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUserHistoryUnit.Location = new System.Drawing.Point(278, 86);
            this.lblUserHistoryUnit.Text = "回　(0：ユーザの履歴を記録しない)";
            this.lblUserHistoryUnit.Name = "lblUserHistoryUnit";
            this.lblUserHistoryUnit.TabIndex = 8;
            // 
            // lblTimeOut
            // 
            this.lblTimeOut.AutoSize = true;
            this.lblTimeOut.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTimeOut.Location = new System.Drawing.Point(16, 116);
            this.lblTimeOut.Text = "操作タイムアウト";
            this.lblTimeOut.Name = "lblTimeOut";
            this.lblTimeOut.TabIndex = 9;
            // 
            // numTimeOut
            // 
            this.numTimeOut.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numTimeOut.Location = new System.Drawing.Point(200, 112);
            this.numTimeOut.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.numTimeOut.Size = new System.Drawing.Size(70, 20);
            this.numTimeOut.Name = "numTimeOut";
            this.numTimeOut.TabIndex = 10;
            // 
            // lblTimeOutUnit
            // 
            this.lblTimeOutUnit.AutoSize = true;
            this.lblTimeOutUnit.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTimeOutUnit.Location = new System.Drawing.Point(278, 116);
            this.lblTimeOutUnit.Text = "分無操作でログアウト　(0：なし)";
            this.lblTimeOutUnit.Name = "lblTimeOutUnit";
            this.lblTimeOutUnit.TabIndex = 11;
            // 
            // gpSignature
            // 
            this.gpSignature.Controls.Add(this.lblUserIDView);
            this.gpSignature.Controls.Add(this.rdoUserID);
            this.gpSignature.Controls.Add(this.rdoFullName);
            this.gpSignature.Controls.Add(this.chkHighLevel);
            this.gpSignature.Controls.Add(this.txtHighLevel);
            this.gpSignature.Controls.Add(this.chkMiddleLevel);
            this.gpSignature.Controls.Add(this.txtMiddleLevel);
            this.gpSignature.Controls.Add(this.chkLowLevel);
            this.gpSignature.Controls.Add(this.txtLowLevel);
            this.gpSignature.Controls.Add(this.chkAuthor);
            this.gpSignature.Controls.Add(this.txtAuthor);
            this.gpSignature.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpSignature.Location = new System.Drawing.Point(12, 328);
            this.gpSignature.Size = new System.Drawing.Size(536, 164);
            this.gpSignature.Text = "電子署名";
            this.gpSignature.Name = "gpSignature";
            this.gpSignature.TabIndex = 2;
            // 
            // lblUserIDView
            // 
            this.lblUserIDView.AutoSize = true;
            this.lblUserIDView.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUserIDView.Location = new System.Drawing.Point(16, 26);
            this.lblUserIDView.Text = "電子署名の表示";
            this.lblUserIDView.Name = "lblUserIDView";
            this.lblUserIDView.TabIndex = 0;
            // 
            // rdoUserID
            // 
            this.rdoUserID.AutoSize = true;
            this.rdoUserID.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoUserID.Location = new System.Drawing.Point(200, 24);
            this.rdoUserID.Text = "ユーザID";
            this.rdoUserID.Name = "rdoUserID";
            this.rdoUserID.TabIndex = 1;
            // 
            // rdoFullName
            // 
            this.rdoFullName.AutoSize = true;
            this.rdoFullName.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoFullName.Location = new System.Drawing.Point(300, 24);
            this.rdoFullName.Text = "フルネーム";
            this.rdoFullName.Name = "rdoFullName";
            this.rdoFullName.TabIndex = 2;
            // 
            // chkHighLevel
            // 
            this.chkHighLevel.AutoSize = true;
            this.chkHighLevel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkHighLevel.Location = new System.Drawing.Point(16, 56);
            this.chkHighLevel.Text = "レベル高を有効にする　名称";
            this.chkHighLevel.Name = "chkHighLevel";
            this.chkHighLevel.TabIndex = 3;
            // 
            // txtHighLevel
            // 
            this.txtHighLevel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtHighLevel.Location = new System.Drawing.Point(200, 54);
            this.txtHighLevel.MaxLength = 20;
            this.txtHighLevel.Size = new System.Drawing.Size(200, 20);
            this.txtHighLevel.pMaxByteLength = 40;
            this.txtHighLevel.Name = "txtHighLevel";
            this.txtHighLevel.TabIndex = 4;
            // 
            // chkMiddleLevel
            // 
            this.chkMiddleLevel.AutoSize = true;
            this.chkMiddleLevel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkMiddleLevel.Location = new System.Drawing.Point(16, 82);
            this.chkMiddleLevel.Text = "レベル中を有効にする　名称";
            this.chkMiddleLevel.Name = "chkMiddleLevel";
            this.chkMiddleLevel.TabIndex = 5;
            // 
            // txtMiddleLevel
            // 
            this.txtMiddleLevel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtMiddleLevel.Location = new System.Drawing.Point(200, 80);
            this.txtMiddleLevel.MaxLength = 20;
            this.txtMiddleLevel.Size = new System.Drawing.Size(200, 20);
            this.txtMiddleLevel.pMaxByteLength = 40;
            this.txtMiddleLevel.Name = "txtMiddleLevel";
            this.txtMiddleLevel.TabIndex = 6;
            // 
            // chkLowLevel
            // 
            this.chkLowLevel.AutoSize = true;
            this.chkLowLevel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkLowLevel.Location = new System.Drawing.Point(16, 108);
            this.chkLowLevel.Text = "レベル低を有効にする　名称";
            this.chkLowLevel.Name = "chkLowLevel";
            this.chkLowLevel.TabIndex = 7;
            // 
            // txtLowLevel
            // 
            this.txtLowLevel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtLowLevel.Location = new System.Drawing.Point(200, 106);
            this.txtLowLevel.MaxLength = 20;
            this.txtLowLevel.Size = new System.Drawing.Size(200, 20);
            this.txtLowLevel.pMaxByteLength = 40;
            this.txtLowLevel.Name = "txtLowLevel";
            this.txtLowLevel.TabIndex = 8;
            // 
            // chkAuthor
            // 
            this.chkAuthor.AutoSize = true;
            this.chkAuthor.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkAuthor.Location = new System.Drawing.Point(16, 134);
            this.chkAuthor.Text = "作成者を有効にする　名称";
            this.chkAuthor.Name = "chkAuthor";
            this.chkAuthor.TabIndex = 9;
            // 
            // txtAuthor
            // 
            this.txtAuthor.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtAuthor.Location = new System.Drawing.Point(200, 132);
            this.txtAuthor.MaxLength = 20;
            this.txtAuthor.Size = new System.Drawing.Size(200, 20);
            this.txtAuthor.pMaxByteLength = 40;
            this.txtAuthor.Name = "txtAuthor";
            this.txtAuthor.TabIndex = 10;
            // 
            // btnOk
            // 
            this.btnOk.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOk.Location = new System.Drawing.Point(300, 504);
            this.btnOk.Size = new System.Drawing.Size(120, 32);
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Name = "btnOk";
            this.btnOk.TabIndex = 3;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(428, 504);
            this.btnCancel.Size = new System.Drawing.Size(120, 32);
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSecurity
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(560, 548);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.gpSignature);
            this.Controls.Add(this.gpUser);
            this.Controls.Add(this.gpPassword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "セキュリティ";
            this.Name = "frmSecurity";
            this.Load += new System.EventHandler(this.frmSecurity_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numPassPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPassHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPassNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUserLockNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUserLockPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUserHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeOut)).EndInit();
            this.gpPassword.ResumeLayout(false);
            this.gpPassword.PerformLayout();
            this.gpUser.ResumeLayout(false);
            this.gpUser.PerformLayout();
            this.gpSignature.ResumeLayout(false);
            this.gpSignature.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gpPassword;
        private System.Windows.Forms.Label lblPassPeriod;
        private System.Windows.Forms.NumericUpDown numPassPeriod;
        private System.Windows.Forms.Label lblPassPeriodUnit;
        private System.Windows.Forms.Label lblPassHistory;
        private System.Windows.Forms.NumericUpDown numPassHistory;
        private System.Windows.Forms.Label lblPassHistoryUnit;
        private System.Windows.Forms.Label lblPassNum;
        private System.Windows.Forms.NumericUpDown numPassNum;
        private System.Windows.Forms.Label lblPassNumUnit;
        private System.Windows.Forms.Label lblPassComplexity;
        private System.Windows.Forms.ComboBox cmbPassComplexity;
        private System.Windows.Forms.GroupBox gpUser;
        private System.Windows.Forms.Label lblUserLockNum;
        private System.Windows.Forms.NumericUpDown numUserLockNum;
        private System.Windows.Forms.Label lblUserLockNumUnit;
        private System.Windows.Forms.Label lblUserLockPeriod;
        private System.Windows.Forms.NumericUpDown numUserLockPeriod;
        private System.Windows.Forms.Label lblUserLockPeriodUnit;
        private System.Windows.Forms.Label lblUserHistory;
        private System.Windows.Forms.NumericUpDown numUserHistory;
        private System.Windows.Forms.Label lblUserHistoryUnit;
        private System.Windows.Forms.Label lblTimeOut;
        private System.Windows.Forms.NumericUpDown numTimeOut;
        private System.Windows.Forms.Label lblTimeOutUnit;
        private System.Windows.Forms.GroupBox gpSignature;
        private System.Windows.Forms.Label lblUserIDView;
        private System.Windows.Forms.RadioButton rdoUserID;
        private System.Windows.Forms.RadioButton rdoFullName;
        private System.Windows.Forms.CheckBox chkHighLevel;
        private PrinoFen.ExTextBox txtHighLevel;
        private System.Windows.Forms.CheckBox chkMiddleLevel;
        private PrinoFen.ExTextBox txtMiddleLevel;
        private System.Windows.Forms.CheckBox chkLowLevel;
        private PrinoFen.ExTextBox txtLowLevel;
        private System.Windows.Forms.CheckBox chkAuthor;
        private PrinoFen.ExTextBox txtAuthor;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
