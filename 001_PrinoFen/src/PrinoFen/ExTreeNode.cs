/*
 * A tree node that carries receiver, transmitter and PC data objects, each created empty by a
 * field initializer. Clone copies the node through the base class and then points the copy at the
 * same three data objects, so an edit made through either node is seen through both.
 */
using System;
using System.Windows.Forms;

namespace PrinoFen
{
    /// <summary>
    /// ネットワークツリーのノード（PC・受信器・送信器のデータを持つ）
    /// new した時点で Receiver・Transmitter・PC は空のデータを持ち null にならない。
    /// </summary>
    public class ExTreeNode : TreeNode
    {
        private ReceiverData m_receiver = new ReceiverData();
        private TransmitterData m_transmitter = new TransmitterData();
        private PCData m_pc = new PCData();

        /// <summary>
        /// 受信器データ
        /// </summary>
        public ReceiverData Receiver
        {
            get { return m_receiver; }
            set { m_receiver = value; }
        }

        /// <summary>
        /// 送信器データ
        /// </summary>
        public TransmitterData Transmitter
        {
            get { return m_transmitter; }
            set { m_transmitter = value; }
        }

        /// <summary>
        /// PCデータ
        /// </summary>
        public PCData PC
        {
            get { return m_pc; }
            set { m_pc = value; }
        }

        /// <summary>
        /// ノードの複製（子ノードも含む）。データは同じものを参照する。
        /// </summary>
        public override object Clone()
        {
            ExTreeNode node = (ExTreeNode)base.Clone();
            // Without these assignments the copy would keep the new empty objects that its own
            // field initializers created.
            node.m_receiver = m_receiver;
            node.m_transmitter = m_transmitter;
            node.m_pc = m_pc;
            return node;
        }
    }
}
