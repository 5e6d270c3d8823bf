/*
 * A TextBox that limits input by Shift_JIS byte count rather than character count. It can also
 * block spaces, commas, two-byte characters and pasting, move focus on Enter, and replace the
 * right-click menu with its own. Typed characters are checked in OnKeyPress and pasted text in
 * WndProc. Both use the same sum: bytes of the current text, plus bytes of the new text, minus
 * bytes of the selection being replaced. The menu flag is read once in OnCreateControl, so it must
 * be set before the control is created. OnMouseDown then enables or disables that menu's items by
 * their position.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace PrinoFen {
public class ExTextBox : TextBox
{

    /// <summary>
    /// Windows message that asks an edit control to paste clipboard text; WndProc intercepts it to
    /// apply the width and byte checks.
    /// </summary>
    private const int WM_PASTE = 0x0302;

    /// <summary>
    /// When true, OnKeyPress consumes Enter and sends a Tab keystroke in its place.
    /// </summary>
    private bool mAutoNextFocus = true;
    [Category("オリジナル"), DefaultValue(true), Description("Enterキー押下時に次のコントロールへフォーカスを移すか設定します。")]
    public virtual bool pAutoNextFocus {
        get { return mAutoNextFocus; }
        set { mAutoNextFocus = value; }
    }

    /// <summary>
    /// The limit is in Shift_JIS bytes, so a full-width character uses two of it; the constructor
    /// assigns 65535 again.
    /// </summary>
    private int mMaxByteLength = 65535;
    [Category("オリジナル"), DefaultValue(65535), Description("エディット コントロールに入力できる最大文字バイト数を指定します。")]
    public virtual int pMaxByteLength {
        get { return mMaxByteLength; }
        set {
            if (mMaxByteLength != value) {
                mMaxByteLength = value;
            }
        }
    }

    /// <summary>
    /// When false, OnCreateControl installs an empty ContextMenu in place of the default edit menu;
    /// when true it builds the custom strip.
    /// </summary>
    private bool m_isContextMenuVisible;

    //コンテキストメニュー表示有無
    [Category("オリジナル"), DefaultValue(false), Description("コンテキストメニューの表示を設定します。")]
    public virtual bool pIsContextMenuVisible {
        get { return m_isContextMenuVisible; }
        set { m_isContextMenuVisible = value; }
    }

    /// <summary>
    /// When false, only characters that take one Shift_JIS byte (see isHankaku) may be typed, and
    /// pasted text containing any two-byte character is refused as a whole.
    /// </summary>
    private bool m_isUpper = true;
    [Category("オリジナル"), DefaultValue(true), Description("貼り付け全角の可否を設定します。")]
    public virtual bool pIsUpper {
        get { return m_isUpper; }
        set { m_isUpper = value; }
    }

    /// <summary>
    /// Off by default: ProcessCmdKey swallows the paste shortcuts, and the custom menu's paste item
    /// stays disabled; WndProc does not read this flag.
    /// </summary>
    private bool m_isPaste = false;
    [Category("オリジナル"), DefaultValue(false), Description("貼り付けの可否を設定します。")]
    public virtual bool pIsPaste {
        get { return m_isPaste; }
        set { m_isPaste = value; }
    }

    /// <summary>
    /// When false, a typed space is marked handled in OnKeyPress; pasted text is not checked for
    /// spaces.
    /// </summary>
    private bool m_isSpace = true;
    [Category("オリジナル"), DefaultValue(true), Description("スペース可否を設定します。")]
    public virtual bool pIsSpace {
        get { return m_isSpace; }
        set { m_isSpace = value; }
    }

    /// <summary>
    /// When false, a typed comma is marked handled in OnKeyPress; pasted text is not checked for
    /// commas.
    /// </summary>
    private bool m_isComma = true;
    [Category("オリジナル"), DefaultValue(true), Description("カンマの入力可否を設定します。")]
    public virtual bool pIsComma {
        get { return m_isComma; }
        set { m_isComma = value; }
    }


    public ExTextBox() : base()
    {
        pMaxByteLength = 65535;
    }

    /// <summary>
    /// 表示時処理
    /// </summary>
    protected override void OnCreateControl()
    {
        // The choice is made only here, before base creation runs; changing the flag later does
        // not rebuild or remove the menu.
        if ((m_isContextMenuVisible)) {
            Me_ContextMenu();
        } else {
            this.ContextMenu = new System.Windows.Forms.ContextMenu();
        }

        base.OnCreateControl();
    }

    /// <summary>
    /// Returning true marks the key as handled, so the TextBox never sees Ctrl+V or Shift+Insert
    /// while pasting is off. Only the Control or Shift bit is tested, so Ctrl+Shift+V is blocked as
    /// well. All other keys go to the base handling.
    /// </summary>
    protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
    {
        if (m_isPaste == false) {
            if ((keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.V) {
                // Windows標準のCTRL+Vを無効
                return true;
            } else if ((keyData & Keys.Shift) == Keys.Shift && (keyData & Keys.KeyCode) == Keys.Insert) {
                // Windows標準のShift+Insを無効
                return true;
            } else {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        } else {
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }


    protected override void WndProc(ref System.Windows.Forms.Message m)
    {
        int intMsg = m.Msg;
        //貼り付け(クリップボードから)  
        if (intMsg == WM_PASTE) {
            // When the clipboard holds no text, GetData gives null and the message is dropped, so
            // nothing is pasted.
            object data = Clipboard.GetDataObject().GetData(DataFormats.Text);
            if (data == null) {
                return;
            }
            string str = data.ToString();


            // Returning without calling base.WndProc discards the paste, leaving the text
            // unchanged.
            if ((m_isUpper == false) && (isHankaku(str) == false)) {
                return;
            }

            System.Text.Encoding encPaste = System.Text.Encoding.GetEncoding("Shift_JIS");
            // Example: Text "ABC" is 3 bytes and the selected "B" is 1 byte. Pasting "あい" adds 4
            // bytes, so the total is 3+4-1=6. With a limit of 5 the whole paste is dropped; it is
            // never trimmed to fit.
            if (encPaste.GetByteCount(this.Text) + encPaste.GetByteCount(str) - encPaste.GetByteCount(this.SelectedText) > pMaxByteLength) {
                return;
            }

        }

        //       Default処理の実施
        //------------------------
        base.WndProc(ref m);
    }

    protected override void OnKeyPress(KeyPressEventArgs e)
    {

        //EntrerキーでFocusを移動
        if ((mAutoNextFocus & (e.KeyChar == 13))) {
            e.Handled = true;
            SendKeys.Send("{TAB}");
        }

        //ライブラリで許可されているキー
        if (char.IsControl(e.KeyChar)) {
            base.OnKeyPress(e);
            return;
        }

        if ((m_isSpace == false) & (e.KeyChar == ' ')) {
            e.Handled = true;
            base.OnKeyPress(e);
            return;
        }

        if ((m_isComma == false) & (e.KeyChar == ',')) {
            e.Handled = true;
            base.OnKeyPress(e);
            return;
        }

        if (m_isUpper == false) {

            string str = e.KeyChar.ToString();

            // Rejected here without calling base.OnKeyPress, so KeyPress handlers do not see the
            // character; the space and comma rejections above do reach them.
            if (isHankaku(str) == false) {
                e.Handled = true;
                return;
            }
        }

        int intLength, intAddLength, intselLength;
        System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
        intLength = enc.GetByteCount(this.Text);
        intAddLength = enc.GetByteCount(e.KeyChar.ToString());
        intselLength = enc.GetByteCount(this.SelectedText);

        // Example with a limit of 10: Text "ABCDEFGH" is 8 bytes. Typing "あ" (2 bytes) gives
        // 8+2-0=10, which is accepted. Typing "A" after that gives 11 and is rejected. Selected
        // bytes are subtracted because the typed character replaces the selection.
        if (intLength + intAddLength - intselLength > pMaxByteLength) {
            //最大文字数を超える場合は入力を無効とする
            e.Handled = true;
        }
        base.OnKeyPress(e);
    }

    //右クリック関連
    protected override void OnMouseDown(MouseEventArgs e)
    {
        // Items are addressed by position in the array built by Me_ContextMenu: 0 undo, 1
        // separator, 2 cut, 3 copy, 4 paste, 5 delete, 6 separator, 7 select all. Reordering that
        // array means changing these indices.
        if (((e.Button & MouseButtons.Right) == MouseButtons.Right) & m_isContextMenuVisible) {
            //戻す
            if (this.CanUndo) {
                this.ContextMenuStrip.Items[0].Enabled = true;
            } else {
                this.ContextMenuStrip.Items[0].Enabled = false;
            }

            //切り取り、コピー、削除
            if (this.SelectionLength > 0) {
                this.ContextMenuStrip.Items[2].Enabled = true;
                this.ContextMenuStrip.Items[3].Enabled = true;
                this.ContextMenuStrip.Items[5].Enabled = true;
            } else {
                this.ContextMenuStrip.Items[2].Enabled = false;
                this.ContextMenuStrip.Items[3].Enabled = false;
                this.ContextMenuStrip.Items[5].Enabled = false;
            }
            //貼り付け
            IDataObject iData = Clipboard.GetDataObject();
            // Paste is enabled only when pasting is allowed and the clipboard currently holds
            // text.
            if (m_isPaste && (iData != null) && (iData.GetDataPresent(DataFormats.Text))) {
                this.ContextMenuStrip.Items[4].Enabled = true;
            } else {
                this.ContextMenuStrip.Items[4].Enabled = false;
            }
        }
        // This forwards to base.OnMouseDown so MouseDown handlers on this control are raised.
        base.OnMouseDown(e);
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {

        // Runs on every move while the right button is held, not only the first; the move is still
        // passed to the base so MouseMove handlers fire.
        if ((e.Button & MouseButtons.Right) == MouseButtons.Right) {
            this.Capture = false;
        }
        base.OnMouseMove(e);


    }

    /// <summary>
    /// 半角のみか判定処理
    /// </summary>
    private bool isHankaku(string str)
    {
        // Shift_JIS uses one byte for single-width characters and two for full-width ones, so byte
        // count equals char count only when every character is single-width. "AB1" is 3 bytes and
        // 3 chars, giving true; "Aあ" is 3 bytes and 2 chars, giving false. An empty string gives
        // true.
        System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
        return (enc.GetByteCount(str) == str.Length);
    }

    /// <summary>
    /// 変更後のコンテキストメニューを定義
    /// </summary>
    private void Me_ContextMenu()
    {

        System.Windows.Forms.ContextMenuStrip cMenu = new System.Windows.Forms.ContextMenuStrip();
        cMenu.ShowImageMargin = false;
        //元へ戻す
        System.Windows.Forms.ToolStripMenuItem menu1 = new System.Windows.Forms.ToolStripMenuItem("元に戻す(&U)");
        //セパレーター
        System.Windows.Forms.ToolStripSeparator sprt1 = new System.Windows.Forms.ToolStripSeparator();
        //切り取り
        System.Windows.Forms.ToolStripMenuItem menu2 = new System.Windows.Forms.ToolStripMenuItem("切り取り(&T)");
        //コピー
        System.Windows.Forms.ToolStripMenuItem menu3 = new System.Windows.Forms.ToolStripMenuItem("コピー(&C)");
        //貼り付け
        System.Windows.Forms.ToolStripMenuItem menu4 = new System.Windows.Forms.ToolStripMenuItem("貼り付け(&P)");
        //削除
        System.Windows.Forms.ToolStripMenuItem menu5 = new System.Windows.Forms.ToolStripMenuItem("削除(&D)");
        //セパレーター
        System.Windows.Forms.ToolStripSeparator sprt2 = new System.Windows.Forms.ToolStripSeparator();
        //すべて選択
        System.Windows.Forms.ToolStripMenuItem menu6 = new System.Windows.Forms.ToolStripMenuItem("すべて選択(&A)");
        // Ctrl+A is registered as the select-all shortcut but is not shown in the item text.
        menu6.ShortcutKeys = System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control;
        menu6.ShowShortcutKeys = false;
        //処理定義
        menu1.Click += menu1_Click;
        menu2.Click += menu2_Click;
        menu3.Click += menu3_Click;
        menu4.Click += menu4_Click;
        menu5.Click += menu5_Click;
        menu6.Click += menu6_Click;
        //初期表示選定
        menu1.Enabled = false;

        //メニューなどの要素を配列に詰める
        System.Windows.Forms.ToolStripItem[] mns = {
			menu1,
			sprt1,
			menu2,
			menu3,
			menu4,
			menu5,
			sprt2,
			menu6
		};

        //配列をメニュー一覧に追加
        for (int icnt = 0; icnt < mns.Length; icnt++) {

            //MenuItemの場合は色々設定
            if (mns[icnt] is ToolStripMenuItem) {
                // Each menu item gets a 9-point copy of its font and a fixed 200x20 size;
                // separators keep their defaults.
                mns[icnt].Font = new Font(mns[icnt].Font.Name, 9);
                mns[icnt].AutoSize = false;
                mns[icnt].Width = 200;
                mns[icnt].Height = 20;
            }

        }
        cMenu.Items.AddRange(mns);
        cMenu.RenderMode = ToolStripRenderMode.System;
        this.ContextMenuStrip = cMenu;
    }

    //メニュー関連のクリック処理

    private void menu1_Click(object sender, EventArgs e)
    {
        Undo();
    }

    private void menu2_Click(object sender, EventArgs e)
    {
        Cut();
    }

    private void menu3_Click(object sender, EventArgs e)
    {
        Copy();
    }

    private void menu4_Click(object sender, EventArgs e)
    {
        Paste();
    }

    private void menu5_Click(object sender, EventArgs e)
    {
        int selStart = this.SelectionStart;

        // Rebuilds Text without the selected range, then puts the caret where the selection began.
        this.Text = this.Text.Remove(this.SelectionStart, this.SelectionLength);
        this.Select(selStart, 0);
    }

    private void menu6_Click(object sender, EventArgs e)
    {
        // Selects from position 0 through the full length of the text.
        this.Select(0, this.Text.Length);
    }
}
}
