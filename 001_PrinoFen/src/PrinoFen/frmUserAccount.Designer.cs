namespace PrinoFen
{
    partial class frmUserAccount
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
            this.pnlAccount = new System.Windows.Forms.Panel();
            this.dgvUser = new System.Windows.Forms.DataGridView();
            this.colUserID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFullName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHighLevel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colMiddleLevel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colLowLevel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colAuthor = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colLock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gpUser = new System.Windows.Forms.GroupBox();
            this.lblUserID = new System.Windows.Forms.Label();
            this.txtUserID = new PrinoFen.ExTextBox();
            this.lblFullName = new System.Windows.Forms.Label();
            this.txtFullName = new PrinoFen.ExTextBox();
            this.lblAuth = new System.Windows.Forms.Label();
            this.cmbAuth = new System.Windows.Forms.ComboBox();
            this.lblPassward = new System.Windows.Forms.Label();
            this.txtPassward = new PrinoFen.ExTextBox();
            this.lblPasswardConfirm = new System.Windows.Forms.Label();
            this.txtPasswardConfirm = new PrinoFen.ExTextBox();
            this.lblPasswardNote = new System.Windows.Forms.Label();
            this.gpSignature = new System.Windows.Forms.GroupBox();
            this.chkHighLevel = new System.Windows.Forms.CheckBox();
            this.chkMiddleLevel = new System.Windows.Forms.CheckBox();
            this.chkLowLevel = new System.Windows.Forms.CheckBox();
            this.chkAuthor = new System.Windows.Forms.CheckBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnLockRelease = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlPass = new System.Windows.Forms.Panel();
            this.lblPassMessage = new System.Windows.Forms.Label();
            this.lblPassUserIDCaption = new System.Windows.Forms.Label();
            this.lblPassUserID = new System.Windows.Forms.Label();
            this.lblNewPassward = new System.Windows.Forms.Label();
            this.txtNewPassward = new PrinoFen.ExTextBox();
            this.lblNewPasswardConfirm = new System.Windows.Forms.Label();
            this.txtNewPasswardConfirm = new PrinoFen.ExTextBox();
            this.btnPassOk = new System.Windows.Forms.Button();
            this.btnPassCancel = new System.Windows.Forms.Button();
            this.pnlAccount.SuspendLayout();
            this.gpUser.SuspendLayout();
            this.gpSignature.SuspendLayout();
            this.pnlPass.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUser)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlAccount
            // 
            this.pnlAccount.Controls.Add(this.dgvUser);
            this.pnlAccount.Controls.Add(this.gpUser);
            this.pnlAccount.Controls.Add(this.btnClear);
            this.pnlAccount.Controls.Add(this.btnAdd);
            this.pnlAccount.Controls.Add(this.btnUpdate);
            this.pnlAccount.Controls.Add(this.btnDelete);
            this.pnlAccount.Controls.Add(this.btnLockRelease);
            this.pnlAccount.Controls.Add(this.btnClose);
            this.pnlAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAccount.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnlAccount.Name = "pnlAccount";
            this.pnlAccount.TabIndex = 0;
            // 
            // dgvUser
            // 
            this.dgvUser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colUserID,
            this.colFullName,
            this.colAuth,
            this.colHighLevel,
            this.colMiddleLevel,
            this.colLowLevel,
            this.colAuthor,
            this.colLock});
            this.dgvUser.AllowUserToAddRows = false;
            this.dgvUser.AllowUserToDeleteRows = false;
            this.dgvUser.AllowUserToResizeRows = false;
            this.dgvUser.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvUser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUser.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvUser.Location = new System.Drawing.Point(12, 12);
            this.dgvUser.MultiSelect = false;
            this.dgvUser.ReadOnly = true;
            this.dgvUser.RowHeadersVisible = false;
            this.dgvUser.RowTemplate.Height = 21;
            this.dgvUser.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUser.Size = new System.Drawing.Size(736, 220);
            this.dgvUser.Name = "dgvUser";
            this.dgvUser.TabIndex = 0;
            this.dgvUser.SelectionChanged += new System.EventHandler(this.dgvUser_SelectionChanged);
            // 
            // colUserID
            // 
            this.colUserID.HeaderText = "ユーザID";
            this.colUserID.ReadOnly = true;
            this.colUserID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colUserID.Width = 130;
            this.colUserID.Name = "colUserID";
            // 
            // colFullName
            // 
            this.colFullName.HeaderText = "フルネーム";
            this.colFullName.ReadOnly = true;
            this.colFullName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFullName.Width = 180;
            this.colFullName.Name = "colFullName";
            // 
            // colAuth
            // 
            this.colAuth.HeaderText = "権限";
            this.colAuth.ReadOnly = true;
            this.colAuth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAuth.Width = 110;
            this.colAuth.Name = "colAuth";
            // 
            // colHighLevel
            // 
            this.colHighLevel.HeaderText = "レベル高";
            this.colHighLevel.ReadOnly = true;
            this.colHighLevel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colHighLevel.Width = 70;
            this.colHighLevel.Name = "colHighLevel";
            // 
            // colMiddleLevel
            // 
            this.colMiddleLevel.HeaderText = "レベル中";
            this.colMiddleLevel.ReadOnly = true;
            this.colMiddleLevel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMiddleLevel.Width = 70;
            this.colMiddleLevel.Name = "colMiddleLevel";
            // 
            // colLowLevel
            // 
            this.colLowLevel.HeaderText = "レベル低";
            this.colLowLevel.ReadOnly = true;
            this.colLowLevel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLowLevel.Width = 70;
            this.colLowLevel.Name = "colLowLevel";
            // 
            // colAuthor
            // 
            this.colAuthor.HeaderText = "作成者";
            this.colAuthor.ReadOnly = true;
            this.colAuthor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAuthor.Width = 70;
            this.colAuthor.Name = "colAuthor";
            // 
            // colLock
            // 
            this.colLock.HeaderText = "ロック";
            this.colLock.ReadOnly = true;
            this.colLock.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLock.Width = 60;
            this.colLock.Name = "colLock";
            // 
            // gpUser
            // 
            this.gpUser.Controls.Add(this.lblUserID);
            this.gpUser.Controls.Add(this.txtUserID);
            this.gpUser.Controls.Add(this.lblFullName);
            this.gpUser.Controls.Add(this.txtFullName);
            this.gpUser.Controls.Add(this.lblAuth);
            this.gpUser.Controls.Add(this.cmbAuth);
            this.gpUser.Controls.Add(this.lblPassward);
            this.gpUser.Controls.Add(this.txtPassward);
            this.gpUser.Controls.Add(this.lblPasswardConfirm);
            this.gpUser.Controls.Add(this.txtPasswardConfirm);
            this.gpUser.Controls.Add(this.lblPasswardNote);
            this.gpUser.Controls.Add(this.gpSignature);
            this.gpUser.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpUser.Location = new System.Drawing.Point(12, 240);
            this.gpUser.Size = new System.Drawing.Size(736, 156);
            this.gpUser.Text = "ユーザ情報";
            this.gpUser.Name = "gpUser";
            this.gpUser.TabIndex = 1;
            // 
            // lblUserID
            // 
            this.lblUserID.AutoSize = true;
            this.lblUserID.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUserID.Location = new System.Drawing.Point(16, 28);
            this.lblUserID.Text = "ユーザID";
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.TabIndex = 0;
            // 
            // txtUserID
            // 
            this.txtUserID.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtUserID.Location = new System.Drawing.Point(130, 24);
            this.txtUserID.MaxLength = 16;
            this.txtUserID.Size = new System.Drawing.Size(200, 20);
            this.txtUserID.pMaxByteLength = 32;
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.TabIndex = 1;
            // 
            // lblFullName
            // 
            this.lblFullName.AutoSize = true;
            this.lblFullName.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFullName.Location = new System.Drawing.Point(16, 58);
            this.lblFullName.Text = "フルネーム";
            this.lblFullName.Name = "lblFullName";
            this.lblFullName.TabIndex = 2;
            // 
            // txtFullName
            // 
            this.txtFullName.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtFullName.Location = new System.Drawing.Point(130, 54);
            this.txtFullName.MaxLength = 50;
            this.txtFullName.Size = new System.Drawing.Size(200, 20);
            this.txtFullName.pMaxByteLength = 100;
            this.txtFullName.Name = "txtFullName";
            this.txtFullName.TabIndex = 3;
            // 
            // lblAuth
            // 
            this.lblAuth.AutoSize = true;
            this.lblAuth.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAuth.Location = new System.Drawing.Point(16, 88);
            this.lblAuth.Text = "権限";
            this.lblAuth.Name = "lblAuth";
            this.lblAuth.TabIndex = 4;
            // 
            // cmbAuth
            // 
            this.cmbAuth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAuth.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbAuth.Location = new System.Drawing.Point(130, 84);
            this.cmbAuth.Size = new System.Drawing.Size(200, 21);
            this.cmbAuth.Name = "cmbAuth";
            this.cmbAuth.TabIndex = 5;
            // 
            // lblPassward
            // 
            this.lblPassward.AutoSize = true;
            this.lblPassward.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPassward.Location = new System.Drawing.Point(370, 28);
            this.lblPassward.Text = "パスワード";
            this.lblPassward.Name = "lblPassward";
            this.lblPassward.TabIndex = 6;
            // 
            // txtPassward
            // 
            this.txtPassward.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtPassward.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPassward.Location = new System.Drawing.Point(510, 24);
            this.txtPassward.MaxLength = 16;
            this.txtPassward.PasswordChar = '*';
            this.txtPassward.Size = new System.Drawing.Size(200, 20);
            this.txtPassward.pIsSpace = false;
            this.txtPassward.pMaxByteLength = 16;
            this.txtPassward.Name = "txtPassward";
            this.txtPassward.TabIndex = 7;
            // 
            // lblPasswardConfirm
            // 
            this.lblPasswardConfirm.AutoSize = true;
            this.lblPasswardConfirm.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPasswardConfirm.Location = new System.Drawing.Point(370, 58);
            this.lblPasswardConfirm.Text = "パスワード(確認)";
            this.lblPasswardConfirm.Name = "lblPasswardConfirm";
            this.lblPasswardConfirm.TabIndex = 8;
            // 
            // txtPasswardConfirm
            // 
            this.txtPasswardConfirm.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtPasswardConfirm.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPasswardConfirm.Location = new System.Drawing.Point(510, 54);
            this.txtPasswardConfirm.MaxLength = 16;
            this.txtPasswardConfirm.PasswordChar = '*';
            this.txtPasswardConfirm.Size = new System.Drawing.Size(200, 20);
            this.txtPasswardConfirm.pIsSpace = false;
            this.txtPasswardConfirm.pMaxByteLength = 16;
            this.txtPasswardConfirm.Name = "txtPasswardConfirm";
            this.txtPasswardConfirm.TabIndex = 9;
            // 
            // lblPasswardNote
            // 
            this.lblPasswardNote.AutoSize = true;
            this.lblPasswardNote.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPasswardNote.Location = new System.Drawing.Point(370, 84);
            this.lblPasswardNote.Text = "※変更する時だけ入力して下さい";
            this.lblPasswardNote.Name = "lblPasswardNote";
            this.lblPasswardNote.TabIndex = 10;
            // 
            // gpSignature
            // 
            this.gpSignature.Controls.Add(this.chkHighLevel);
            this.gpSignature.Controls.Add(this.chkMiddleLevel);
            this.gpSignature.Controls.Add(this.chkLowLevel);
            this.gpSignature.Controls.Add(this.chkAuthor);
            this.gpSignature.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpSignature.Location = new System.Drawing.Point(16, 108);
            this.gpSignature.Size = new System.Drawing.Size(704, 36);
            this.gpSignature.Text = "電子署名権限";
            this.gpSignature.Name = "gpSignature";
            this.gpSignature.TabIndex = 11;
            // 
            // chkHighLevel
            // 
            this.chkHighLevel.AutoSize = true;
            this.chkHighLevel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkHighLevel.Location = new System.Drawing.Point(114, 14);
            this.chkHighLevel.Text = "レベル高";
            this.chkHighLevel.Name = "chkHighLevel";
            this.chkHighLevel.TabIndex = 0;
            // 
            // chkMiddleLevel
            // 
            this.chkMiddleLevel.AutoSize = true;
            this.chkMiddleLevel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkMiddleLevel.Location = new System.Drawing.Point(264, 14);
            this.chkMiddleLevel.Text = "レベル中";
            this.chkMiddleLevel.Name = "chkMiddleLevel";
            this.chkMiddleLevel.TabIndex = 1;
            // 
            // chkLowLevel
            // 
            this.chkLowLevel.AutoSize = true;
            this.chkLowLevel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkLowLevel.Location = new System.Drawing.Point(414, 14);
            this.chkLowLevel.Text = "レベル低";
            this.chkLowLevel.Name = "chkLowLevel";
            this.chkLowLevel.TabIndex = 2;
            // 
            // chkAuthor
            // 
            this.chkAuthor.AutoSize = true;
            this.chkAuthor.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkAuthor.Location = new System.Drawing.Point(564, 14);
            this.chkAuthor.Text = "作成者";
            this.chkAuthor.Name = "chkAuthor";
            this.chkAuthor.TabIndex = 3;
            // 
            // btnClear
            // 
            this.btnClear.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClear.Location = new System.Drawing.Point(12, 404);
            this.btnClear.Size = new System.Drawing.Size(110, 32);
            this.btnClear.Text = "新規入力";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Name = "btnClear";
            this.btnClear.TabIndex = 2;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnAdd.Location = new System.Drawing.Point(128, 404);
            this.btnAdd.Size = new System.Drawing.Size(110, 32);
            this.btnAdd.Text = "追加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnUpdate.Location = new System.Drawing.Point(244, 404);
            this.btnUpdate.Size = new System.Drawing.Size(110, 32);
            this.btnUpdate.Text = "変更";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.TabIndex = 4;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDelete.Location = new System.Drawing.Point(360, 404);
            this.btnDelete.Size = new System.Drawing.Size(110, 32);
            this.btnDelete.Text = "削除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnLockRelease
            // 
            this.btnLockRelease.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnLockRelease.Location = new System.Drawing.Point(476, 404);
            this.btnLockRelease.Size = new System.Drawing.Size(110, 32);
            this.btnLockRelease.Text = "ロック解除";
            this.btnLockRelease.UseVisualStyleBackColor = true;
            this.btnLockRelease.Name = "btnLockRelease";
            this.btnLockRelease.TabIndex = 6;
            this.btnLockRelease.Click += new System.EventHandler(this.btnLockRelease_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClose.Location = new System.Drawing.Point(638, 404);
            this.btnClose.Size = new System.Drawing.Size(110, 32);
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 7;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlPass
            // 
            this.pnlPass.Controls.Add(this.lblPassMessage);
            this.pnlPass.Controls.Add(this.lblPassUserIDCaption);
            this.pnlPass.Controls.Add(this.lblPassUserID);
            this.pnlPass.Controls.Add(this.lblNewPassward);
            this.pnlPass.Controls.Add(this.txtNewPassward);
            this.pnlPass.Controls.Add(this.lblNewPasswardConfirm);
            this.pnlPass.Controls.Add(this.txtNewPasswardConfirm);
            this.pnlPass.Controls.Add(this.btnPassOk);
            this.pnlPass.Controls.Add(this.btnPassCancel);
            this.pnlPass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPass.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnlPass.Visible = false;
            this.pnlPass.Name = "pnlPass";
            this.pnlPass.TabIndex = 1;
            // 
            // lblPassMessage
            // 
            this.lblPassMessage.AutoSize = true;
            this.lblPassMessage.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPassMessage.Location = new System.Drawing.Point(16, 16);
            this.lblPassMessage.Text = "パスワードの有効期限が切れました。\r\n新しいパスワードを入力して下さい。";
            this.lblPassMessage.Name = "lblPassMessage";
            this.lblPassMessage.TabIndex = 0;
            // 
            // lblPassUserIDCaption
            // 
            this.lblPassUserIDCaption.AutoSize = true;
            this.lblPassUserIDCaption.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPassUserIDCaption.Location = new System.Drawing.Point(16, 68);
            this.lblPassUserIDCaption.Text = "ユーザID";
            this.lblPassUserIDCaption.Name = "lblPassUserIDCaption";
            this.lblPassUserIDCaption.TabIndex = 1;
            // 
            // lblPassUserID
            // 
            this.lblPassUserID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPassUserID.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPassUserID.Location = new System.Drawing.Point(190, 64);
            this.lblPassUserID.Size = new System.Drawing.Size(230, 22);
            this.lblPassUserID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPassUserID.UseMnemonic = false;
            this.lblPassUserID.Name = "lblPassUserID";
            this.lblPassUserID.TabIndex = 2;
            // 
            // lblNewPassward
            // 
            this.lblNewPassward.AutoSize = true;
            this.lblNewPassward.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNewPassward.Location = new System.Drawing.Point(16, 102);
            this.lblNewPassward.Text = "新しいパスワード";
            this.lblNewPassward.Name = "lblNewPassward";
            this.lblNewPassward.TabIndex = 3;
            // 
            // txtNewPassward
            // 
            this.txtNewPassward.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtNewPassward.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtNewPassward.Location = new System.Drawing.Point(190, 98);
            this.txtNewPassward.MaxLength = 16;
            this.txtNewPassward.PasswordChar = '*';
            this.txtNewPassward.Size = new System.Drawing.Size(230, 20);
            this.txtNewPassward.pIsSpace = false;
            this.txtNewPassward.pMaxByteLength = 16;
            this.txtNewPassward.Name = "txtNewPassward";
            this.txtNewPassward.TabIndex = 4;
            // 
            // lblNewPasswardConfirm
            // 
            this.lblNewPasswardConfirm.AutoSize = true;
            this.lblNewPasswardConfirm.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNewPasswardConfirm.Location = new System.Drawing.Point(16, 136);
            this.lblNewPasswardConfirm.Text = "新しいパスワード(確認)";
            this.lblNewPasswardConfirm.Name = "lblNewPasswardConfirm";
            this.lblNewPasswardConfirm.TabIndex = 5;
            // 
            // txtNewPasswardConfirm
            // 
            this.txtNewPasswardConfirm.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtNewPasswardConfirm.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtNewPasswardConfirm.Location = new System.Drawing.Point(190, 132);
            this.txtNewPasswardConfirm.MaxLength = 16;
            this.txtNewPasswardConfirm.PasswordChar = '*';
            this.txtNewPasswardConfirm.Size = new System.Drawing.Size(230, 20);
            this.txtNewPasswardConfirm.pIsSpace = false;
            this.txtNewPasswardConfirm.pMaxByteLength = 16;
            this.txtNewPasswardConfirm.Name = "txtNewPasswardConfirm";
            this.txtNewPasswardConfirm.TabIndex = 6;
            // 
            // btnPassOk
            // 
            this.btnPassOk.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPassOk.Location = new System.Drawing.Point(184, 176);
            this.btnPassOk.Size = new System.Drawing.Size(120, 32);
            this.btnPassOk.Text = "変更";
            this.btnPassOk.UseVisualStyleBackColor = true;
            this.btnPassOk.Name = "btnPassOk";
            this.btnPassOk.TabIndex = 7;
            this.btnPassOk.Click += new System.EventHandler(this.btnPassOk_Click);
            // 
            // btnPassCancel
            // 
            this.btnPassCancel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPassCancel.Location = new System.Drawing.Point(310, 176);
            this.btnPassCancel.Size = new System.Drawing.Size(120, 32);
            this.btnPassCancel.Text = "キャンセル";
            this.btnPassCancel.UseVisualStyleBackColor = true;
            this.btnPassCancel.Name = "btnPassCancel";
            this.btnPassCancel.TabIndex = 8;
            this.btnPassCancel.Click += new System.EventHandler(this.btnPassCancel_Click);
            // 
            // frmUserAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 448);
            this.Controls.Add(this.pnlPass);
            this.Controls.Add(this.pnlAccount);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ユーザ管理";
            this.Name = "frmUserAccount";
            this.Load += new System.EventHandler(this.frmUserAccount_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUser)).EndInit();
            this.pnlAccount.ResumeLayout(false);
            this.pnlAccount.PerformLayout();
            this.gpUser.ResumeLayout(false);
            this.gpUser.PerformLayout();
            this.gpSignature.ResumeLayout(false);
            this.gpSignature.PerformLayout();
            this.pnlPass.ResumeLayout(false);
            this.pnlPass.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlAccount;
        private System.Windows.Forms.DataGridView dgvUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUserID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFullName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAuth;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colHighLevel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colMiddleLevel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colLowLevel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colAuthor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLock;
        private System.Windows.Forms.GroupBox gpUser;
        private System.Windows.Forms.Label lblUserID;
        private PrinoFen.ExTextBox txtUserID;
        private System.Windows.Forms.Label lblFullName;
        private PrinoFen.ExTextBox txtFullName;
        private System.Windows.Forms.Label lblAuth;
        private System.Windows.Forms.ComboBox cmbAuth;
        private System.Windows.Forms.Label lblPassward;
        private PrinoFen.ExTextBox txtPassward;
        private System.Windows.Forms.Label lblPasswardConfirm;
        private PrinoFen.ExTextBox txtPasswardConfirm;
        private System.Windows.Forms.Label lblPasswardNote;
        private System.Windows.Forms.GroupBox gpSignature;
        private System.Windows.Forms.CheckBox chkHighLevel;
        private System.Windows.Forms.CheckBox chkMiddleLevel;
        private System.Windows.Forms.CheckBox chkLowLevel;
        private System.Windows.Forms.CheckBox chkAuthor;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnLockRelease;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel pnlPass;
        private System.Windows.Forms.Label lblPassMessage;
        private System.Windows.Forms.Label lblPassUserIDCaption;
        private System.Windows.Forms.Label lblPassUserID;
        private System.Windows.Forms.Label lblNewPassward;
        private PrinoFen.ExTextBox txtNewPassward;
        private System.Windows.Forms.Label lblNewPasswardConfirm;
        private PrinoFen.ExTextBox txtNewPasswardConfirm;
        private System.Windows.Forms.Button btnPassOk;
        private System.Windows.Forms.Button btnPassCancel;
    }
}
