/*
 * Base for tree-view nodes that report selection changes to bound views and can deep-copy
 * themselves. Setting IsSelected to a new value raises PropertyChanged, then IsSelectedChanged,
 * and stores the node as SelectedNode. Clone round-trips the node through binary serialization.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace OBMEVAN.info.mode
{
	/// <summary>
	/// Abstract base class for entries in a tree view.
	/// </summary>
	[Serializable]
	public abstract class AbstractTreeNode : INotifyPropertyChanged
	{
		bool isSelected;
		/// <summary>
		/// NonSerialized keeps subscribers out of Clone, so a cloned node starts with no handlers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		[field: NonSerialized]
		public event EventHandler IsSelectedChanged;

		public bool CanAddChild {get; set;}
		public bool CanDeleteNode {get; set;}
		public bool CanEditNode {get; set;}
		public object DataType {get; protected set;}
		public string Icon { get; protected set; }
		public virtual string DisplayName { get; protected set; }
		public virtual string NodeName { get; protected set; }
		
		public bool IsSelected {
			get{ return isSelected;}
			set{
				// Assigning the current value does nothing, so no events fire.
				if(isSelected != value) {
					isSelected = value;
					FirePropertyChanged("IsSelected");
					OnIsSelectedChanged();
				}
			}
		}
		
		public virtual AbstractTreeNode SelectedNode{get;set;}
		public AbstractTreeNode Parent {get;set;}
		public ObservableCollection<AbstractTreeNode> Children {get;private set;}

		public virtual INodeEditorView OpenView()
		{
			return null;
		}
		public virtual void AddChildNode(AbstractTreeNode node)
		{
		}
		public virtual void RemoveChildNode(AbstractTreeNode node)
		{
		}

		public AbstractTreeNode() {
			Children = new ObservableCollection<AbstractTreeNode>();
		}
		
		protected virtual void OnIsSelectedChanged() {
			if(IsSelectedChanged != null)
				IsSelectedChanged(this, EventArgs.Empty);
			if(IsSelected) {
				// Only selecting sets SelectedNode, and deselecting leaves it pointing at this
				// node.
				SelectedNode = this;
			}
		}

		public void FirePropertyChanged(string name) {
			if(PropertyChanged != null) {
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
		
		/// <summary>
		/// Copies everything reachable from this node, including Parent, Children and SelectedNode.
		/// Each derived class must also be marked Serializable, or Serialize throws.
		/// </summary>
		public object Clone() {
			using (Stream objectStream = new MemoryStream()) {
				var formatter = new BinaryFormatter();
				formatter.Serialize(objectStream, this);
				objectStream.Seek(0, SeekOrigin.Begin);
				return (AbstractTreeNode)formatter.Deserialize(objectStream);
			}
		}
	}
}
