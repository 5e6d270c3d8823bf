/*
 * Walks the ExTreeNode network tree. GetAllNodes flattens any subtree in pre-order, AllTerminal
 * numbers the transmitters under a receiver in that same order and records their depth, and
 * GetRootNode climbs from a transmitter through its parent transmitters until it reaches a node of
 * another kind. GetTerminalRootNode and GetPcRootNode wrap GetRootNode as arrays: one route for a
 * single node, or one route per descendant of a receiver.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// 無線経路ツリー（ExTreeNode）をたどる処理
    /// 経路はツリー順（前順）に送信器1台につき1本、その送信器から受信器側へ向かう順
    /// （[0] が送信器自身、最後が受信器直下の送信器）。経路ファイルの1行と同じ順。
    /// </summary>
    public partial class GlobalData
    {
        // ==================================
        // 全ノード取得
        //
        // 引数 : nodes ノード
        // 戻り値 : <i>ExTreeNode の ArrayList（前順）</i>
        // ==================================
        public ArrayList GetAllNodes(TreeNodeCollection nodes)
        {
            ArrayList list = new ArrayList();
            foreach (TreeNode nod in nodes)
            {
                list.Add(nod);
                // The recursion puts each node before its children; for A with children B and C,
                // and D under C, the result is A, B, C, D.
                list.AddRange(GetAllNodes(nod.Nodes));
            }
            return list;
        }

        // ==================================
        // 受信器ノード取得
        //
        // 引数 : nodes PCノードの子ノード
        // 戻り値 : <i>受信器ノード（ツリー順）</i>
        // ==================================
        public ExTreeNode[] AllReceiver(TreeNodeCollection nodes)
        {
            ExTreeNode[] receivers = new ExTreeNode[nodes.Count];
            for (int i = 0; i < nodes.Count; i++)
            {
                // The cast throws InvalidCastException if any node is not an ExTreeNode; an empty
                // collection gives an empty array.
                receivers[i] = (ExTreeNode)nodes[i];
            }
            return receivers;
        }

        // ==================================
        // 受信器配下の送信器取得
        //
        // 引数 : node 受信器ノード、level 子ノードの階層
        // 戻り値 : <i>送信器（ツリー順）。位置番号と階層を設定する</i>
        // ==================================
        public TransmitterData[] AllTerminal(ExTreeNode node, int level)
        {
            List<TransmitterData> list = new List<TransmitterData>();
            AddTerminal(node, level, list);
            return list.ToArray();
        }

        private void AddTerminal(TreeNode node, int level, List<TransmitterData> list)
        {
            // The foreach casts each child to ExTreeNode, so a plain TreeNode child throws.
            foreach (ExTreeNode nod in node.Nodes)
            {
                TransmitterData trn = nod.Transmitter;
                list.Add(trn);
                trn.Level = level;
                // TerminalNo is the 1-based pre-order position among all descendants, written into
                // the shared TransmitterData objects. With T1 (holding T2) and T3 under a receiver
                // at level 1, T1 gets 1 at level 1, T2 gets 2 at level 2, and T3 gets 3 at level
                // 1.
                trn.TerminalNo = list.Count;
                trn.LogData.TerminalNo = list.Count;
                AddTerminal(nod, level + 1, list);
            }
        }

        // ==================================
        // 経路取得
        //
        // 引数 : node 送信器ノード
        // 戻り値 : <i>送信器自身から受信器側へ向かう ExTreeNode の ArrayList</i>
        // ==================================
        public ArrayList GetRootNode(ExTreeNode node)
        {
            ArrayList list = new ArrayList();
            TreeNode nod = node;
            // A start node that is not a transmitter yields an empty list. For T2 under T1 under a
            // receiver, the result is T2, T1, and the null check stops the walk at the tree root.
            while (nod != null && nod.ImageIndex == TerminalKind.TRANSMITTER)
            {
                list.Add(nod);
                nod = nod.Parent;
            }
            return list;
        }

        // ==================================
        // 送信器の経路取得
        //
        // 引数 : node 送信器ノード
        // 戻り値 : <i>[0] がその送信器の経路</i>
        // ==================================
        public ExTreeNode[][] GetTerminalRootNode(ExTreeNode node)
        {
            return new ExTreeNode[][] { (ExTreeNode[])GetRootNode(node).ToArray(typeof(ExTreeNode)) };
        }

        // ==================================
        // 受信器の全経路取得
        //
        // 引数 : node 受信器ノード
        // 戻り値 : <i>送信器ごとの経路（ツリー順）</i>
        // ==================================
        public List<ExTreeNode[]> GetPcRootNode(ExTreeNode node)
        {
            List<ExTreeNode[]> list = new List<ExTreeNode[]>();
            foreach (ExTreeNode nod in GetAllNodes(node.Nodes))
            {
                // Every descendant, not just each direct child, gets its own route, so the list
                // has one entry per node in pre-order.
                list.Add((ExTreeNode[])GetRootNode(nod).ToArray(typeof(ExTreeNode)));
            }
            return list;
        }
    }
}
