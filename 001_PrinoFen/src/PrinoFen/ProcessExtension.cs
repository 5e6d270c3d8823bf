/*
 * Extension methods that hide and reshow another process's main window through user32 ShowWindow.
 * They do nothing when not on Win32NT or once the process has exited. A shared static dictionary,
 * keyed by process Id, carries each hidden window's handle from HideMainWindow to ShowMainWindow,
 * so for a given process the two are meant to be called in that order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace PrinoFen
{
    /// <summary>
    /// 別プロセス（グラフィックモニタデザイナ）のメインウィンドウの表示・非表示（ログアウト中は隠し、ログイン後に戻す）
    /// Windows では ShowWindow で隠す・戻す。Windows 以外（mono）には他プロセスのウィンドウを操作する手段が無いため何もしない。
    /// </summary>
    public static class ProcessExtension
    {
        private const int SW_HIDE = 0;
        private const int SW_SHOW = 5;

        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        // 隠したウィンドウのハンドル（隠すと Process.MainWindowHandle では取れなくなるため）
        private static readonly Dictionary<int, IntPtr> m_hidden = new Dictionary<int, IntPtr>();

        /// <summary>
        /// メインウィンドウを隠す
        /// </summary>
        public static void HideMainWindow(this Process process)
        {
            if (!IsWindows || process.HasExited) return;
            // Refresh drops the cached handle so MainWindowHandle is looked up again. If there is
            // no main window, the handle is zero and nothing is hidden or stored.
            process.Refresh();
            IntPtr handle = process.MainWindowHandle;
            if (handle == IntPtr.Zero) return;
            lock (m_hidden)
            {
                // The handle is recorded before the window is hidden; hiding the same process
                // again overwrites the entry.
                m_hidden[process.Id] = handle;
            }
            ShowWindow(handle, SW_HIDE);
        }

        /// <summary>
        /// 隠したメインウィンドウを表示する
        /// </summary>
        public static void ShowMainWindow(this Process process)
        {
            if (!IsWindows || process.HasExited) return;
            IntPtr handle;
            lock (m_hidden)
            {
                // A stored handle is used once and then removed. If none is stored, the current
                // main window handle is looked up instead.
                if (m_hidden.TryGetValue(process.Id, out handle))
                {
                    m_hidden.Remove(process.Id);
                }
                else
                {
                    process.Refresh();
                    handle = process.MainWindowHandle;
                }
            }
            if (handle == IntPtr.Zero) return;
            ShowWindow(handle, SW_SHOW);
        }

        private static bool IsWindows
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
        }
    }
}
