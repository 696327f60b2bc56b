/*
 * Searches the nodes of a WinForms TreeView depth first for the first one a caller-supplied
 * predicate accepts, stopping as soon as it returns true. The public Find methods only choose a
 * direction and an optional start node, then pass them to the private root-level FindNode. That
 * method walks the root nodes and hands each subtree to the recursive FindNode. Both share the
 * isFoundStartTreeNode field, so nothing is tested until the walk has passed the start node.
 */
using System.Windows.Forms;

namespace OBMEVAN.info.mode
{
    public class FindTreeNode
    {
        /// <summary>
        /// The view searched; its Nodes collection is read at each call, so nodes added after
        /// construction are included.
        /// </summary>
        private TreeView treeView;
        /// <summary>
        /// True once the start node has been passed; each search starts with it cleared.
        /// </summary>
        private bool isFoundStartTreeNode;

        public FindTreeNode(TreeView treeView)
        {
            this.treeView = treeView;
            this.isFoundStartTreeNode = false;
        }

        /// <summary>
        /// 查找下一个符合给定条件的节点
        /// </summary>
        /// <param name="validTreeNodeDelegate">查找条件</param>
        public bool FindNextNode(YBValidTreeNodeDelegate validTreeNodeDelegate)
        {
            // With a null start node, every node from the first root onward is tested.
            return FindNode(Direction.next, validTreeNodeDelegate, null);
        }

        /// <summary>
        /// 查找下一个符合给定条件的节点
        /// </summary>
        /// <param name="treeNode">从指定节点开始查找，若为null，则全局查找</param>
        /// <param name="_ValidTreeNodeDelegate">查找条件</param>
        public bool FindNextNode(TreeNode treeNode, YBValidTreeNodeDelegate _ValidTreeNodeDelegate)
        {
            return FindNode(Direction.next, _ValidTreeNodeDelegate, treeNode);
        }

        /// <summary>
        /// 查找上一个符合给定条件的节点
        /// </summary>
        /// <param name="_ValidTreeNodeDelegate">查找条件</param>
        public bool FindPrevNode(YBValidTreeNodeDelegate _ValidTreeNodeDelegate)
        {
            // With a null start node, the last root node is the first one tested.
            return FindNode(Direction.prev, _ValidTreeNodeDelegate, null);
        }

        /// <summary>
        /// 查找上一个符合给定条件的节点
        /// </summary>
        /// <param name="treeNode">从指定节点开始查找，若为null，则全局查找</param>
        /// <param name="_ValidTreeNodeDelegate">查找条件</param>
        public bool FindPrevNode(TreeNode treeNode, YBValidTreeNodeDelegate _ValidTreeNodeDelegate)
        {
            return FindNode(Direction.prev, _ValidTreeNodeDelegate, treeNode);
        }

        /// <summary>
        /// 查找一个符合要求的树节点,实质的查找算法在另外的FindNode中
        /// </summary>
        /// <param name="_Direction">方向</param>
        /// <param name="_ValidTreeNodeDelegate">查找条件</param>
        /// <param name="startTreeNode">起点树节点</param>
        /// <returns>找到true</returns>
        private bool FindNode(Direction _Direction, YBValidTreeNodeDelegate _ValidTreeNodeDelegate, TreeNode startTreeNode)
        {
            bool found = false;
            // Cleared so that a start node passed in an earlier search does not switch off the
            // start-node check in this one.
            isFoundStartTreeNode = false;

            if (_Direction == Direction.next)
            {
                for (int i = 0; i < treeView.Nodes.Count; i++)
                {
                    // The start node itself is never given to the predicate: matching it only sets
                    // the flag, so testing begins with the nodes after it.
                    if (startTreeNode == null || isFoundStartTreeNode)
                    {
                        found = _ValidTreeNodeDelegate(treeView.Nodes[i]);
                        if (found)
                            break;
                    }
                    else if (treeView.Nodes[i] == startTreeNode)
                        isFoundStartTreeNode = true;

                    // Descends even when this node was not tested, because the start node may lie
                    // below it; if the flag was just set, the start node's own children are tested
                    // first.
                    found = FindNode(treeView.Nodes[i], _Direction, _ValidTreeNodeDelegate, startTreeNode);
                    if (found)
                        break;
                }
            }
            else
            {
                // Parents are still tested before their children, but siblings go last to first:
                // with roots A (children A1, A2) and B, a null start tests B, A, A2, A1.
                for (int i = treeView.Nodes.Count - 1; i >= 0; i--)
                {
                    if (startTreeNode == null || isFoundStartTreeNode)
                    {
                        found = _ValidTreeNodeDelegate(treeView.Nodes[i]);
                        if (found)
                            break;
                    }
                    else if (treeView.Nodes[i] == startTreeNode)
                        isFoundStartTreeNode = true;

                    found = FindNode(treeView.Nodes[i], _Direction, _ValidTreeNodeDelegate, startTreeNode);
                    if (found)
                        break;
                }
            }

            return found;
        }

        /// <summary>
        /// 查找一个符合要求的树节点
        /// </summary>
        /// <param name="treeNode">当前查找的树节点</param>
        /// <param name="_Direction">方向</param>
        /// <param name="_ValidTreeNodeDelegate">查找条件</param>
        /// <param name="startTreeNode">起点树节点</param>
        private bool FindNode(TreeNode treeNode, Direction _Direction, YBValidTreeNodeDelegate _ValidTreeNodeDelegate, TreeNode startTreeNode)
        {
            // Works on the subtree under treeNode and reads and sets the same flag as the
            // root-level method, so a start node found deep in one branch enables testing in every
            // later branch.
            bool found = false;

            if (_Direction == Direction.next)
            {
                // Example: with roots A (children A1, A2) and B and start A1, A and A1 are
                // skipped, then A2 and B are tested.
                for (int i = 0; i < treeNode.Nodes.Count; i++)
                {
                    if (startTreeNode == null || isFoundStartTreeNode)
                    {
                        found = _ValidTreeNodeDelegate(treeNode.Nodes[i]);
                        if (found)
                            break;
                    }
                    else if (treeNode.Nodes[i] == startTreeNode)
                        isFoundStartTreeNode = true;

                    found = FindNode(treeNode.Nodes[i], _Direction, _ValidTreeNodeDelegate, startTreeNode);
                    if (found)
                        break;
                }
            }
            else
            {
                for (int i = treeNode.Nodes.Count - 1; i >= 0; i--)
                {
                    if (startTreeNode == null || isFoundStartTreeNode)
                    {
                        found = _ValidTreeNodeDelegate(treeNode.Nodes[i]);
                        if (found)
                            break;
                    }
                    else if (treeNode.Nodes[i] == startTreeNode)
                        isFoundStartTreeNode = true;

                    found = FindNode(treeNode.Nodes[i], _Direction, _ValidTreeNodeDelegate, startTreeNode);
                    if (found)
                        break;
                }
            }

            // A true result goes straight back up through every recursion level; if the start node
            // is never met, nothing is tested and this is false.
            return found;
        }

        private enum Direction
        {
            prev = 0,
            next = 1
        }
    }
}
