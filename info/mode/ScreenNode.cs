/*
 * Wraps a ScreenType as a node of the editor tree, shown and named by its ScreenName. It keeps two
 * parallel child lists, the tree's Children and the screen's Items of ScreenProgramType, and
 * adding or removing a child updates both. The parameterless constructor builds a new screen with
 * default settings, while the other adopts an existing ScreenType as it is.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;



using System.Net.Sockets;

namespace OBMEVAN.info.mode
{
    [Serializable]
    public class ScreenNode : AbstractTreeNode
    {
        /// <summary>
        /// 屏幕
        /// </summary>
        internal ScreenType Obj { get; set; }


        public override string NodeName
        {
            get
            {
                return Obj.ScreenName;
            }
        }


        public override string DisplayName
        {
            get
            {
                return Obj.ScreenName;
            }
        }

        public override AbstractTreeNode SelectedNode
        {
            get { return this; }
        }

        public override void AddChildNode(AbstractTreeNode node)
        {
            Children.Add(node);
            // The child's DataType must be a ScreenProgramType, otherwise this cast throws after
            // Children already holds the node.
            Obj.Items.Add((ScreenProgramType)node.DataType);
        }

        public override void RemoveChildNode(AbstractTreeNode node)
        {
            Children.Remove(node);
            Obj.Items.Remove((ScreenProgramType)node.DataType);
        }


        public override String ToString()
        {
            return Obj.ScreenName;
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        public ScreenNode()
        {
            Obj = new ScreenType();
            Obj.ScreenName = "屏幕1";
            // Each new screen gets a fresh identifier from Classkey.GuidTo16String.
            Obj.unique_identifier = Classkey.GuidTo16String();
            Obj.Place = "";
            Obj.DeviceType = 0;
            Obj.ControlSpace = "";
            Obj.SendMode = 0;
            Obj.Com = "";
            Obj.Buad = 0;
            Obj.IP = "";
            Obj.SubnetMask = "";
            Obj.Gateway = "";
            Obj.Port = 5005;
            Obj.ServerIP = "";
            Obj.ServerPort = 5005;
            Obj.ServerAccessPassword = "";
            Obj.HeartBeatInterval = 20;
            Obj.NetID = "";
            Obj.MAC = "";
            Obj.GprsType = 0;
            Obj.GprsID = "";
            Obj.SIM = "";
            Obj.PackageNumber = 0;
            Obj.PackageInterval = 0;
            Obj.GprsIP = "";
            Obj.GprsPort = 4000;
            Obj.WiFiName = "";
            Obj.WiFiIP = "";
            Obj.WiFiPort = 5005;
            Obj.h = 128;
            Obj.w = 32;
            // Starting with an empty program list lets AddChildNode append without a null check.
            Obj.Items = new List<ScreenProgramType>();
            CanAddChild = true;
            CanDeleteNode = true;
            CanEditNode = true;
            Icon = "";
            DisplayName = Obj.ScreenName;
            NodeName = Obj.ScreenName;
            // DataType and Obj refer to the same ScreenType, so changes made through either are
            // seen by both.
            DataType = Obj;
        }


        public ScreenNode(ScreenType screen)
        {
            // The given screen is adopted without creating its Items list, so AddChildNode needs
            // the caller's screen to already have one.
            Obj = screen;
            CanAddChild = true;
            CanDeleteNode = true;
            CanEditNode = true;
            Icon = "";
            DisplayName = screen.ScreenName;
            NodeName = screen.ScreenName;
            DataType = screen;
        }
    }
}
