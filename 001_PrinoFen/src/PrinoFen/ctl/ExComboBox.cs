/*
 * A Windows Forms combo box that filters typed input and highlights unsaved edits. Key presses are
 * limited by numeric mode and by a Shift_JIS byte count, and Enter is turned into a Tab that moves
 * focus. With pIsUpper off, any text that is not all single-byte is wiped. Selection, text and
 * validation events all run one comparison of Text against pCheckValue, which paints the changing
 * or default colours and raises pValueUpdateReq while they differ. The default colours come from
 * pDefaultBackColor and pDefaultForeColor, which the BackColor and ForeColor setters also fill in
 * while in design mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PrinoFen.ctl
{
    /// <summary> 
    /// ComboBoxのカスタムコントロール
    /// </summary>   
    public class ExComboBox : System.Windows.Forms.ComboBox
    {
        // 値が更新された時に発生するイベント.
        public delegate void pValueUpdateReqEventHandler(object sender, System.EventArgs e);
        /// <summary>
        /// Raised by ComboBoxEx_Validated each time Text is found to differ from pCheckValue, so it
        /// fires on every differing change, not only the first.
        /// </summary>
        public event pValueUpdateReqEventHandler pValueUpdateReq;

        #region "CollectionEditor設定可能なプロパティー定義"
        /// <summary>
        /// Hides the base property so a colour chosen in the designer is also stored as the default
        /// that ComboBoxEx_Validated restores; at run time it only sets the base colour. Being
        /// declared new, it is bypassed when the control is used through a plain ComboBox
        /// reference.
        /// </summary>
        public new Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                if (this.DesignMode) mDefaultBackColor = base.BackColor;
            }
        }

        public new Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                if (this.DesignMode) mDefaultForeColor = base.ForeColor;
            }
        }

        // Enterキー押下時のフォーカスを設定
        private bool mAutoNextFocus = true;

        // 最大文字数を設定
        private int mMaxByteLength = 65535;

        // 全角貼り付けの制御
        private bool m_isUpper = true;

        [Category("オリジナル"),
        DefaultValue(false),
        Description("数値入力モード")]
        public bool pNumMode
        {
            get { return mNumMode; }
            set { mNumMode = value; }
        }
        /// <summary>
        /// Read by OnKeyPress, which then lets only the digits 0 to 9 and backspace through.
        /// </summary>
        private bool mNumMode = false;
        
        [Category("オリジナル"),
        DefaultValue("Nothing"),
        Description("データ変更中のBackColor")]
        public System.Drawing.Color pCangingBackColor
        {
            get { return mCangingBackColor; }
            set { mCangingBackColor = value; }
        }
        private Color mCangingBackColor = Color.Yellow;
        
        [Category("オリジナル"),
        DefaultValue("Nothing"),
        Description("データ変更中のForeColor")]
        public System.Drawing.Color pCangingForeColor
        {
            get { return mCangingForeColor; }
            set { mCangingForeColor = value; }
        }
        private Color mCangingForeColor = Color.Black;

        [Category("オリジナル"),
        DefaultValue("Nothing"),
        Description("デフォルトのBackColor")]
        public System.Drawing.Color pDefaultBackColor
        {
            get { return mDefaultBackColor; }
            set { mDefaultBackColor = value; if (this.DesignMode) base.BackColor = mDefaultBackColor; }
        }
        private Color mDefaultBackColor;

        [Category("オリジナル"),
        DefaultValue("Nothing"),
        Description("デフォルトのForeColor")]
        public System.Drawing.Color pDefaultForeColor
        {
            get { return mDefaultForeColor; }
            set { mDefaultForeColor = value; if (this.DesignMode) base.ForeColor = mDefaultForeColor; }
        }
        private Color mDefaultForeColor;

        [Category("オリジナル"),
        DefaultValue("Nothing"),
        Description("デフォルト値を入力します（Textとの比較用として利用できます）")]
        public Object pCheckValue
        {
            get { return mCheckValue; }
            // DBNull is stored as an empty string so the later ToString comparison with Text
            // works. Any non-null value also resets the back colour to the default, clearing an
            // earlier changing highlight.
            set
            {
                this.mCheckValue = value;
                if (mCheckValue == DBNull.Value)
                {
                    mCheckValue = "";
                }
                if (pCheckValue != null)
                    BackColor = mDefaultBackColor;
            }

        }
        private Object mCheckValue;

        [Category("オリジナル"),
        DefaultValue(true),
        Description("Enterキー押下時に次のコントロールへフォーカスを移します。")]
        public virtual bool pAutoNextFocus
        {
            get { return mAutoNextFocus; }
            set { mAutoNextFocus = value; }
        }

        /// <summary>
        /// エディット コントロールに入力できる文字数を最大値です。
        /// </summary>
        [Category("オリジナル"),
        DefaultValue(65535),
        Description("エディット コントロールに入力できる最大文字バイト数を指定します。")]
        public virtual int pMaxByteLength
        {
            get { return mMaxByteLength; }
            set
            {
                if (mMaxByteLength != value)
                {
                    mMaxByteLength = value;
                }
            }
        }

        [Category("オリジナル")
            , DefaultValue(true)
            , Description("貼り付け全角の可否を設定します。")]
        public virtual bool pIsUpper
        {
            get { return m_isUpper; }
            set { m_isUpper = value; }
        }

        /// <summary>
        /// 入力されたキーのキーコードを与えてキーイベントを発生
        /// バイト数で入力文字数を制限する
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // A rejected key is only marked handled and processing continues, so the Enter and
            // byte-length rules below still run.
            if (mNumMode)
            {
                if (e.KeyChar >= '0' && e.KeyChar <= '9')
                {
                }
                else if (e.KeyChar == 8)
                {
                }
                else
                {
                    e.Handled = true;
                }
            }
            if (mAutoNextFocus && e.KeyChar == ((char)Keys.Enter))
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
            // Control characters such as backspace skip the byte-length check, so deleting still
            // works at the limit.
            if (Char.IsControl(e.KeyChar)) { base.OnKeyPress(e); return; }

            // Length is counted in Shift_JIS bytes, where a full-width character takes two bytes
            // and an ASCII one takes one. The selection is subtracted because typing replaces it:
            // with pMaxByteLength 10 and a 9-byte Text, a full-width key gives 9+2-0 = 11 and is
            // rejected; with 3 bytes selected it gives 8 and is accepted.
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
            int currentlength = enc.GetByteCount(this.Text);
            int inputlength = enc.GetByteCount(e.KeyChar.ToString());
            int selectedlength = enc.GetByteCount(this.SelectedText);

            if (((currentlength + inputlength) - selectedlength) > pMaxByteLength)
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        /// <summary>
        /// テキストの変更イベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnTextChanged(EventArgs e)
        {
            // Text holding any multi-byte character is cleared entirely, not trimmed. Setting Text
            // re-enters this method with an empty string, which passes, so base.OnTextChanged runs
            // for the cleared text but not for the rejected one.
            if (m_isUpper == false)
            {
                if (isHankaku(this.Text) == false)
                {
                    this.Text = string.Empty;
                    return;
                }
            }

            base.OnTextChanged(e);
        }

        #endregion

        #region "Private Method"
        /// <summary>
        /// These handlers are attached in InitializeComponent.
        /// </summary>
        private void ComboBoxEx_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Passes null sender and arguments, which pValueUpdateReq handlers then receive.
            ComboBoxEx_Validated(null, null);
        }

        private void ComboBoxEx_TextChanged(object sender, System.EventArgs e) {
            ComboBoxEx_Validated(sender, e);           
        }

        private void ComboBoxEx_Validated(object sender, System.EventArgs e) {
            try {
                Cursor = Cursors.WaitCursor;
                if (mCheckValue == null) {
                    BackColor = pDefaultBackColor;
                    ForeColor = pDefaultForeColor;
                } else if (this.Text == null) {
                    // Reached only when Text is null: an empty check value counts as unchanged and
                    // anything else as changed.
                    if (!(mCheckValue.Equals(string.Empty)) & this.Text == null) {
                        if ((pValueUpdateReq != null)) {
                            pValueUpdateReq(sender, e);
                        }
                        BackColor = pCangingBackColor;
                        ForeColor = pCangingForeColor;
                    } else {
                        BackColor = pDefaultBackColor;
                        ForeColor = pDefaultForeColor;
                    }
                } else if (!(mCheckValue.ToString() == this.Text.ToString())) {
                    if ((pValueUpdateReq != null)) {
                        pValueUpdateReq(sender, e);
                    }
                    BackColor = pCangingBackColor;
                    ForeColor = pCangingForeColor;
                } else {
                    BackColor = pDefaultBackColor;
                    ForeColor = pDefaultForeColor;
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } finally {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 入力された文字が半角に収まっているか
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private bool isHankaku(string str)
        {
            // True only when every character encodes to one Shift_JIS byte: "ab" gives 2 bytes for
            // 2 characters, while "aあ" gives 3 bytes for 2 and fails.
            if (System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(str) == str.Length)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        public ExComboBox()
        {
            InitializeComponent();
            this.pMaxByteLength = 65535;
        }
        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SelectedValueChanged += new System.EventHandler(this.ComboBoxEx_SelectedValueChanged);
            this.TextChanged += new System.EventHandler(this.ComboBoxEx_TextChanged);
            this.Validated += new System.EventHandler(this.ComboBoxEx_Validated);
        }
    }
}
