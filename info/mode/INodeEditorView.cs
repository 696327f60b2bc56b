/*
 * Declares the contract for a tree-node editor view, which is configured with a node, exposes it
 * and saves edits, plus a tree-node check delegate.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using System.Net.Sockets;
using OBMEVAN.info.mode;
using YBLedAsynColorCard.Language;

namespace OBMEVAN.info.mode
{
    public interface INodeEditorView
    {
        void Save();

        void Config(AbstractTreeNode node, bool isEditor);

        AbstractTreeNode PropNodeItem
        {
            get;
        }
    }

    public delegate bool YBValidTreeNodeDelegate(TreeNode treeNode);
}
