/*
 * Wraps a ScreenProgramAreaFont as an editable tree node that can hold children, taking its node
 * name, display text and string form from the wrapped object's name. The parameterless constructor
 * builds and fills a new object, while the other wraps one the caller supplies.
 */
using System;
using System.Collections.Generic;

namespace OBMEVAN.info.mode
{
    [Serializable]
    class ScreenProgramAreaFontNode : AbstractTreeNode
    {
        internal ScreenProgramAreaFont Obj { get; set; }
        /// <summary>
        /// The getter reads Obj.name on each access, so renaming the wrapped object changes what
        /// the tree shows.
        /// </summary>
        public override string NodeName
        {
            get
            {
                return Obj.name;
            }
        }
        public override string DisplayName
        {
            get
            {
                return Obj.name;
            }
        }

        public override AbstractTreeNode SelectedNode
        {
            // Selecting this node yields the node itself, not one of its children.
            get { return this; }
        }

        public override void AddChildNode(AbstractTreeNode node)
        {
            this.Children.Add(node);
        }
        public override void RemoveChildNode(AbstractTreeNode node)
        {
            this.Children.Remove(node);
        }
        public override string ToString()
        {
            return Obj.name;
        }

        public ScreenProgramAreaFontNode()
        {
            // A new object gets its own identifier and an empty Items list, so callers can add
            // file types without checking for null.
            Obj = new ScreenProgramAreaFont();
            Obj.name = "";
            Obj.unique_identifier = Classkey.GuidTo16String();
            Obj.Items = new List<ScreenProgramAreaFileType>();

            this.CanAddChild = true;
            this.CanDeleteNode = true;
            this.CanEditNode = true;
            Icon = "";
            this.DisplayName = Obj.name;
            this.NodeName = Obj.name;
            DataType = Obj;
        }

        /// <summary>
        /// The node keeps area itself and does not copy it, so edits through Obj change the caller's
        /// object. A null area throws at area.name.
        /// </summary>
        public ScreenProgramAreaFontNode(ScreenProgramAreaFont area)
        {
            Obj = area;

            this.CanAddChild = true;
            this.CanDeleteNode = true;
            this.CanEditNode = true;
            Icon = "";
            this.DisplayName = area.name;
            this.NodeName = area.name;
            DataType = area;
        }
    }
}
