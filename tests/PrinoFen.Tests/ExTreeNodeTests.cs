/*
 * Checks that cloning an ExTreeNode keeps the receiver and transmitter data of the node and of its
 * child nodes. It first confirms that a new node starts with non-null Receiver, Transmitter and
 * PC.
 */
using PrinoFen;
using Xunit;

namespace PrinoFen.Tests
{
    // 経路の複製（RoutingTree が送信器ノードを Clone して付け替える）でノードのデータが失われないこと
    public class ExTreeNodeTests
    {
        [Fact]
        public void CloneKeepsReceiverAndTransmitterOfTheNodeAndItsChildren()
        {
            var empty = new ExTreeNode();
            Assert.NotNull(empty.Receiver);
            Assert.NotNull(empty.Transmitter);
            Assert.NotNull(empty.PC);

            var receiver = new ReceiverData { ReceiverNo = 3 };
            var node = new ExTreeNode { Text = "送信器", Receiver = receiver, Transmitter = new TransmitterData { ID = 0x1234 } };
            node.Nodes.Add(new ExTreeNode { Transmitter = new TransmitterData { ID = 0x5678 } });

            // Assert.Same below requires the copy to hold the very same ReceiverData object, not
            // just an equal one. The child is read back through Nodes[0] and must also be an
            // ExTreeNode.
            var copy = (ExTreeNode)node.Clone();
            Assert.Same(receiver, copy.Receiver);
            Assert.Equal(0x1234, copy.Transmitter.ID);
            Assert.Equal(0x5678, ((ExTreeNode)copy.Nodes[0]).Transmitter.ID);
        }
    }
}
