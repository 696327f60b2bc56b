using System.Collections.ObjectModel;
using System.IO;

namespace OBMEVAN.info.mode
{
    /// <summary>
    /// The root of a program file's tree; its children are the file's screens.
    /// </summary>
    [System.Serializable]
    class GroupNode : AbstractTreeNode
    {
        public GroupNode(Screen screen)
        {
            DataType = screen;
        }
    }

    public class GroupNodeHelper
    {
        /// <summary>
        /// Reads a program file into one root node holding a ScreenNode per screen, each with its
        /// program nodes and their text zone nodes. An empty file gives a root with no children.
        /// </summary>
        public ObservableCollection<AbstractTreeNode> ReadFromFile(string path)
        {
            string xml = File.ReadAllText(path);
            Screen screens = string.IsNullOrWhiteSpace(xml) ? new Screen() : Screen.Deserialize(xml);
            GroupNode root = new GroupNode(screens);
            foreach (ScreenType screen in screens.Items)
            {
                ScreenNode screenNode = new ScreenNode(screen);
                Append(root, screenNode);
                foreach (ScreenProgramType program in screen.Items)
                {
                    ScreenProgramNode programNode = new ScreenProgramNode(program);
                    Append(screenNode, programNode);
                    foreach (ScreenProgramAreaFont area in program.Items)
                        Append(programNode, new ScreenProgramAreaFontNode(area));
                }
            }
            return new ObservableCollection<AbstractTreeNode> { root };
        }

        static void Append(AbstractTreeNode parent, AbstractTreeNode child)
        {
            child.Parent = parent;
            parent.Children.Add(child);
        }
    }
}
