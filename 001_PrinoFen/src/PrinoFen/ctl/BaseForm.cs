/*
 * Base form that guards disposal and gives each form a lock. Dispose skips disposal started from
 * the finalizer when running on Mono; in every other case it defers to Form. ThreadingMonitorEnter
 * and ThreadingMonitorExit are meant to be called in pairs on the same thread around work shared
 * with the monitoring thread. Each form instance has its own lockObj, so the lock only excludes
 * code that uses the same form.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace PrinoFen.ctl
{
    /// <summary>
    /// フォーム基底クラス
    /// </summary>
    /// <remarks>
    /// メニュー画面(frmMenu)と各子画面(ChildForm)の共通部分。
    /// デバッグログと、常時監視スレッドと共有するロックを持つ。
    /// </remarks>
    public class BaseForm : Form
    {
        #region メンバ変数

        /// <summary>デバッグログ</summary>
        protected clsDebugLog m_debug = new clsDebugLog();

        /// <summary>常時監視スレッドロック用オブジェクト</summary>
        protected readonly object lockObj = new object();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BaseForm()
        {
        }

        #endregion

        #region 破棄

        /// <summary>
        /// 破棄
        /// </summary>
        /// <remarks>
        /// mono ではファイナライザからの破棄(disposing=false)でも所有者画面の再レイアウトが走り、
        /// 破棄済みのフォントで例外となってプロセスが終わるため、ファイナライザからの破棄は行わない。
        /// </remarks>
        protected override void Dispose(bool disposing)
        {
            // Type.GetType("Mono.Runtime") is non-null only under Mono, so on other runtimes both
            // disposing paths reach base.Dispose.
            if (!disposing && Type.GetType("Mono.Runtime") != null)
            {
                return;
            }
            base.Dispose(disposing);
        }

        #endregion

        #region スレッドロック

        /// <summary>
        /// 常時監視スレッドロックエンター
        /// </summary>
        /// <remarks>
        /// ロックを取るだけで、監視中フラグは操作しない。
        /// 80秒で取れなければロック無しで続行する(解除側で例外を握りつぶす)。
        /// </remarks>
        public void ThreadingMonitorEnter()
        {
            // The result of TryEnter is discarded, so the caller cannot tell whether it holds the
            // lock. The calling thread blocks for at most 80000 ms.
            Monitor.TryEnter(lockObj, 80000);
        }

        /// <summary>
        /// 常時監視スレッドロック解除
        /// </summary>
        public void ThreadingMonitorExit()
        {
            try
            {
                // Exit on a thread that does not own lockObj throws SynchronizationLockException,
                // which is expected after a timed-out enter and is ignored below.
                Monitor.Exit(lockObj);
            }
            catch (SynchronizationLockException)
            {
                // ロックを取れずに続行した場合
            }
        }

        #endregion
    }
}
