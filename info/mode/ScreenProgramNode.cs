/*
 * Wraps a ScreenProgramType as a tree node that can take, delete and edit children. The default
 * constructor builds a new program named "节目1" with a generated identifier and an empty item list,
 * while the other wraps an existing program as it is.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace OBMEVAN.info.mode
{
    [Serializable]
    class ScreenProgramNode : AbstractTreeNode
    {
        internal ScreenProgramType Obj
        {
            get;
            set;
        }
        /// <summary>
        /// Both names read Obj.name on every call, so renaming the wrapped program changes them
        /// without touching the node.
        /// </summary>
        public override string NodeName { get => Obj.name; }
        public override string DisplayName { get => Obj.name; }
        
        /// <summary>
        /// Selecting a program node resolves to the node itself.
        /// </summary>
        public override AbstractTreeNode SelectedNode { get => this; }

        public override void AddChildNode(AbstractTreeNode node)
        {
            Children.Add(node);
        }

        public override void RemoveChildNode(AbstractTreeNode node)
        {
            Children.Remove(node);
        }
        public override string ToString()
        {
            return Obj.name;
        }
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public ScreenProgramNode()
        {
            ScreenProgramType program = new ScreenProgramType();
            program.name = "节目1";
            // Each default-built program gets its own identifier from Classkey.GuidTo16String.
            program.unique_identifier = Classkey.GuidTo16String();
            program.Items = new List<ScreenProgramAreaFont>();
            Obj = program;
            CanAddChild = true;
            CanDeleteNode = true;
            CanEditNode = true;
            Icon = "";
            DisplayName = program.name;
            NodeName = program.name;
            DataType = program;
        }
        /// <summary>
        /// 重载构造函数,初始化程序
        /// </summary>
        /// <param name="program">节目</param>
        public ScreenProgramNode(ScreenProgramType program)
        {
            // Unlike the default constructor, this one leaves the given program's identifier and
            // Items as they are.
            Obj = program;
            CanAddChild = true;
            CanDeleteNode = true;
            CanEditNode = true;
            Icon = "";
            DisplayName = program.name;
            NodeName = program.name;
            DataType = program;
        }
    }
}
