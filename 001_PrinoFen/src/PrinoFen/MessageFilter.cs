/*
 * Watches raw Win32 messages before they are dispatched. A key press, a mouse-button press
 * (including on a window's non-client area such as the title bar) or a wheel turn refreshes the
 * menu form's idle timestamp. Mouse movement and key release are not in the list, so they do not
 * count as activity.
 */
using System;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// アプリケーション全体のメッセージフィルター
    /// キー入力・マウスのボタン／ホイール操作があった時にメニュー画面のユーザー操作時刻（dtUserTimeOut）を更新する。
    /// 自動ログアウトはこの時刻からの経過で判断される。メッセージは消費しない。
    /// </summary>
    public class MessageFilter : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_SYSKEYDOWN = 0x0104;
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_RBUTTONDOWN = 0x0204;
        private const int WM_MBUTTONDOWN = 0x0207;
        private const int WM_MOUSEWHEEL = 0x020A;
        private const int WM_NCLBUTTONDOWN = 0x00A1;

        /// <summary>
        /// メニュー画面
        /// </summary>
        public frmMenu MenuForm { get; set; }

        public bool PreFilterMessage(ref System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                // All seven cases share one body, and matching messages are ignored until MenuForm
                // is assigned.
                case WM_KEYDOWN:
                case WM_SYSKEYDOWN:
                case WM_LBUTTONDOWN:
                case WM_RBUTTONDOWN:
                case WM_MBUTTONDOWN:
                case WM_MOUSEWHEEL:
                case WM_NCLBUTTONDOWN:
                    if (MenuForm != null)
                    {
                        MenuForm.dtUserTimeOut = DateTime.Now;
                    }
                    break;
            }
            // Returning false lets every message, matched or not, continue to its normal target.
            return false;
        }
    }
}
