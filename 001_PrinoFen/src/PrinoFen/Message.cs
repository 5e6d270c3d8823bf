/*
 * Shows message boxes above an owner form, and closes a top-level window found by its caption
 * using Win32 FindWindow and SendMessage. MessageShow is the single display path; the two
 * default-button wrappers only choose Button1 or Button2.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace PrinoFen
{
    public class Message
    {
        #region "Field"
        private Form m_ownerform;
        #endregion

        #region "API定義"
        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        internal static extern int SendMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);
        #endregion

        #region "WindowsAPI定数"
        /// <summary>
        /// These are standard Win32 values. WM_CLOSE asks a window to close, and WM_COMMAND with
        /// IDNO (7) acts like pressing a No button.
        /// </summary>
        const int WM_CLOSE = 0x10;
        const int WM_COMMAND = 0x111;
        const int ID_CANCEL = 2;
        const int ID_NO = 7;
        #endregion

        #region "Property"
        public Form p_Ownerform
        {
            get { return m_ownerform; }
            set { m_ownerform = value; }
        }
        #endregion

        #region "MessasgeDialog"

        private delegate DialogResult MessageBoxDelegate(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton dfbtn);

        public DialogResult MessageShowDefault1(Form ownerform, string msg, string title, MessageBoxButtons msgb, MessageBoxIcon msgi)
        {
            return MessageShow(ownerform, msg, title, msgb, msgi, MessageBoxDefaultButton.Button1);
        }

        public DialogResult MessageShowDefault2(Form ownerform, string msg, string title, MessageBoxButtons msgb, MessageBoxIcon msgi)
        {
            return MessageShow(ownerform, msg, title, msgb, msgi, MessageBoxDefaultButton.Button2);
        }

        public DialogResult MessageShow(Form ownerform, string msg, string title, MessageBoxButtons msgb, MessageBoxIcon msgi, MessageBoxDefaultButton defbtn)
        {
            DialogResult ret = DialogResult.None;
            // With an owner, the form is made TopMost only for the modal call so the box is not
            // hidden behind other windows, and the user's choice is returned.
            if (ownerform != null)
            {
                ownerform.TopMost = true;
                ret = MessageBox.Show(ownerform, msg, title, msgb, msgi, defbtn);
                ownerform.TopMost = false;
            }
            else
            {
                // Without an owner, the box is shown asynchronously through the delegate's
                // BeginInvoke, which only the .NET Framework supports. The method returns
                // DialogResult.None at once, so callers cannot read the answer.
                MessageBoxDelegate d = new MessageBoxDelegate(MessageBox.Show);
                d.BeginInvoke(msg, title, msgb, msgi, defbtn, null, null);
            }
            return ret;
        }

        public void Close(string caption)
        {
            try
            {
                IntPtr ptr = FindWindow(null, caption);
                //メッセージがあったら
                if (ptr != IntPtr.Zero)
                {
                    //ウィンドウを閉じる
                    SendMessage(ptr, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
                    // If the close request did not dismiss a Yes/No box, the simulated No command
                    // does. Any exception is swallowed and the method simply returns.
                    SendMessage(ptr, WM_COMMAND, (IntPtr)ID_NO, IntPtr.Zero);
                }
            }
            catch (Exception)
            {
                return;
            }
        }
        #endregion

    }
}
