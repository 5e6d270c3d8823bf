/*
 * Four text boxes edit an IPv4-style address, each with its own minimum and maximum. KeyPress lets
 * through only digits and control keys and turns "." into a move to the next box. Each box's
 * Validating clamps its own text. The control-level OnValidating fills blank boxes with their
 * minimum when blanks are not permitted. IPAddress joins and splits the four boxes, and Text is an
 * alias for it. The m_max and m_min arrays are indexed in the order of Octets and are used by both
 * the clamp and the fill.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PrinoFen.uc
{
    /// <summary>
    /// IPアドレス入力（4オクテット）
    /// 各オクテットは数字3桁まで、「.」で次のオクテットへ移る。フォーカスを離れる時にMinOctet～MaxOctetへ丸める。
    /// IPAddressは全オクテット空欄なら空文字、それ以外は"a.b.c.d"（空欄のオクテットは空のまま）。
    /// </summary>
    public partial class ucIPText : UserControl
    {
        /// <summary>
        /// Index 0 to 3 maps to txtIP1 to txtIP4. The MaxOctet and MinOctet properties write here
        /// with no check that the minimum stays below the maximum.
        /// </summary>
        private int[] m_max = { 255, 255, 255, 255 };
        private int[] m_min = { 0, 0, 0, 0 };
        private bool m_spacePermit = false;

        //-------------------------------------------------------
        //　コンストラクタ
        //-------------------------------------------------------
        public ucIPText()
        {
            InitializeComponent();
            // Each box shares the same two handlers, which find their octet index by looking the
            // sender up in Octets.
            foreach (TextBox txt in Octets)
            {
                txt.KeyPress += new KeyPressEventHandler(txtOctet_KeyPress);
                txt.Validating += new CancelEventHandler(txtOctet_Validating);
            }
        }

        #region "プロパティ"
        [Category("オリジナル"), DefaultValue(""), Description("IPアドレス")]
        public string IPAddress
        {
            get
            {
                // Only when all four boxes are blank is the result empty; a partly filled address
                // keeps its separators.
                if (IsAllSpace) return string.Empty;
                // Blank boxes stay empty, so "192", "", "1", "" gives "192..1.".
                return txtIP1.Text + "." + txtIP2.Text + "." + txtIP3.Text + "." + txtIP4.Text;
            }
            set
            {
                string[] parts = (value ?? string.Empty).Split('.');
                TextBox[] octets = Octets;
                for (int i = 0; i < octets.Length; i++)
                {
                    octets[i].Text = (i < parts.Length) ? parts[i].Trim() : string.Empty;
                }
            }
        }

        /// <summary>
        /// IPAddressと同じ（空文字を設定すると全オクテットを空欄にする）
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            get { return IPAddress; }
            set { IPAddress = value; }
        }

        /// <summary>
        /// 第1オクテット
        /// </summary>
        [Browsable(false)]
        public string IP1
        {
            get { return txtIP1.Text; }
        }

        /// <summary>
        /// 空欄のオクテットがあるか
        /// </summary>
        [Browsable(false)]
        public bool IsSpace
        {
            get
            {
                foreach (TextBox txt in Octets)
                {
                    // Text made only of whitespace counts as blank.
                    if (txt.Text.Trim() == string.Empty) return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 空欄の許可（falseの時は、入力途中で空欄のまま残したオクテットをMinOctetで埋める）
        /// </summary>
        [Category("オリジナル"), DefaultValue(false), Description("空欄の許可")]
        public bool SpacePermit
        {
            get { return m_spacePermit; }
            set { m_spacePermit = value; }
        }

        /// <summary>
        /// Each bound applies to one octet and is read by ClampOctet and, for the minimum, by
        /// OnValidating.
        /// </summary>
        [Category("オリジナル"), DefaultValue(255)] public int MaxOctet1 { get { return m_max[0]; } set { m_max[0] = value; } }
        [Category("オリジナル"), DefaultValue(255)] public int MaxOctet2 { get { return m_max[1]; } set { m_max[1] = value; } }
        [Category("オリジナル"), DefaultValue(255)] public int MaxOctet3 { get { return m_max[2]; } set { m_max[2] = value; } }
        [Category("オリジナル"), DefaultValue(255)] public int MaxOctet4 { get { return m_max[3]; } set { m_max[3] = value; } }
        [Category("オリジナル"), DefaultValue(0)] public int MinOctet1 { get { return m_min[0]; } set { m_min[0] = value; } }
        [Category("オリジナル"), DefaultValue(0)] public int MinOctet2 { get { return m_min[1]; } set { m_min[1] = value; } }
        [Category("オリジナル"), DefaultValue(0)] public int MinOctet3 { get { return m_min[2]; } set { m_min[2] = value; } }
        [Category("オリジナル"), DefaultValue(0)] public int MinOctet4 { get { return m_min[3]; } set { m_min[3] = value; } }
        #endregion

        #region "イベント"
        private void txtOctet_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            if (e.KeyChar == '.')
            {
                // 「.」は次のオクテットへ
                e.Handled = true;
                // The box's position in Octets decides which box comes next.
                int index = Array.IndexOf(Octets, txt);
                // The "." key moves focus only from a non-empty box that is not the fourth. The
                // key itself is never inserted.
                if (txt.Text != string.Empty && index < 3)
                {
                    Octets[index + 1].Focus();
                    Octets[index + 1].SelectAll();
                }
                return;
            }
            // Control characters such as Backspace pass through; any text that reaches a box some
            // other way than typed keys is left to Validating.
            if (!char.IsControl(e.KeyChar) && (e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.Handled = true;
            }
        }

        private void txtOctet_Validating(object sender, CancelEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            int index = Array.IndexOf(Octets, txt);
            // With a maximum of 255, "300" becomes "255", "007" becomes "7", and non-numeric text
            // becomes blank.
            txt.Text = ClampOctet(txt.Text, index);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            // 空欄不可の時、入力途中の空欄は最小値で埋める
            if (!m_spacePermit && !IsAllSpace)
            {
                TextBox[] octets = Octets;
                for (int i = 0; i < octets.Length; i++)
                {
                    if (octets[i].Text.Trim() == string.Empty) octets[i].Text = m_min[i].ToString();
                }
            }
            base.OnValidating(e);
        }
        #endregion

        #region "Private Method"
        private TextBox[] Octets
        {
            // A new array is built on each access; its order defines the index used in m_max and
            // m_min.
            get { return new TextBox[] { txtIP1, txtIP2, txtIP3, txtIP4 }; }
        }

        private bool IsAllSpace
        {
            get
            {
                foreach (TextBox txt in Octets)
                {
                    if (txt.Text.Trim() != string.Empty) return false;
                }
                return true;
            }
        }

        /// <summary>
        /// オクテットの値を最小値～最大値に丸める（空欄・数値以外は空欄）
        /// </summary>
        private string ClampOctet(string text, int index)
        {
            int num;
            // A negative value can arrive only through the setter, and it is clamped up to the
            // minimum.
            if (!int.TryParse(text.Trim(), out num)) return string.Empty;
            if (num > m_max[index]) num = m_max[index];
            // The minimum is applied after the maximum, so if the minimum exceeds the maximum, the
            // minimum wins.
            if (num < m_min[index]) num = m_min[index];
            return num.ToString();
        }
        #endregion
    }
}
