using System;

namespace PrinoFen
{
    /// <summary>
    /// 無線経路ツリーの端末（受信器）の共通部分。RoutingTree.ReceiverEventArgs で受け渡す。
    /// </summary>
    [Serializable()]
    public class TerminalData
    {
        #region "public プロパティ"
        /// <summary>無線経路変更中</summary>
        public bool IsRootChange { get; set; }
        #endregion
    }
}
