using System;
using System.Collections.Generic;

namespace Infragistics.Web.UI.NavigationControls
{
    /// <summary>
    /// Represents default EventArgs class that adds DataTreeNode property.
    /// </summary>
    public class DataTreeNodeEventArgs : EventArgs
    {
        private DataTreeNode _node;

        public DataTreeNodeEventArgs(DataTreeNode node)
        {
            _node = node;
        }

        /// <summary>
        /// Gets the node that the event is associated with. 
        /// </summary>
        public DataTreeNode Node
        {
            get
            {
                return _node;
            }
        }
    }

    /// <summary>
    /// Represents EventArgs class that is passed with NodeClick event.
    /// </summary>
    public class DataTreeNodeClickEventArgs : DataTreeNodeEventArgs
    {
		/// <summary>
		/// Starts at -1, but the constructor always overwrites it with the caller's button value.
		/// </summary>
		private int _button = -1;

        public DataTreeNodeClickEventArgs(DataTreeNode node, int button)
			: base(node)
        {
			this._button = button;
        }

		/// <summary>
		/// Indicates which mouse button was clicked.
		/// </summary>
		public int Button
		{
			get
			{
				return this._button;
			}
		}
    }
    
    /// <summary>
    /// Holds an info about selected nodes.
    /// </summary>
    public class DataTreeSelectionEventArgs : EventArgs
    {
        #region Private Members

        /// <summary>
        /// Internal and mutable so the control can fill the lists before raising the event. Both
        /// start empty, never null.
        /// </summary>
        internal List<DataTreeNode> _oldSelectedNodes;
        internal List<DataTreeNode> _newSelectedNodes;

        #endregion // Private Members

        #region Constructor

        public DataTreeSelectionEventArgs()
        {
            _oldSelectedNodes = new List<DataTreeNode>();
            _newSelectedNodes = new List<DataTreeNode>();
        }

        #endregion //Constructor

        #region Public Properties

        /// <summary>
        /// Gets the selected nodes before the SelectionChange event.
        /// </summary>
        public List<DataTreeNode> OldSelectedNodes
        {
            get
            {
                return _oldSelectedNodes;
            }
        }

        /// <summary>
        /// Gets the selected nodes.
        /// </summary>
        public List<DataTreeNode> NewSelectedNodes
        {
            get
            {
                return _newSelectedNodes;
            }
        }

        #endregion //Public Properties
    }
    /// <summary>
    /// Holds an info about checked nodes.
    /// </summary>
    public class DataTreeCheckBoxSelectionEventArgs : EventArgs
    {
        #region Private Members

        /// <summary>
        /// Filled by the control in the same way as the selection lists. An event with no changes
        /// arrives with empty lists, not null ones.
        /// </summary>
        internal List<DataTreeNode> _oldCheckedNodes;
        internal List<DataTreeNode> _newCheckedNodes;

        #endregion // Private Members

        #region Constructor

        public DataTreeCheckBoxSelectionEventArgs()
        {
            _oldCheckedNodes = new List<DataTreeNode>();
            _newCheckedNodes = new List<DataTreeNode>();
        }

        #endregion //Constructor

        #region Public Properties

        /// <summary>
        /// Gets the checked nodes before the SelectionChange event.
        /// </summary>
        public List<DataTreeNode> OldCheckedNodes
        {
            get
            {
                return _oldCheckedNodes;
            }
        }

        /// <summary>
        /// Gets the checked nodes.
        /// </summary>
        public List<DataTreeNode> NewCheckedNodes
        {
            get
            {
                return _newCheckedNodes;
            }
        }

        #endregion //Public Properties
    }

    /// <summary>
    /// Holds no checks: the source nodes list and the destination node are passed through exactly
    /// as the caller supplies them, including null.
    /// </summary>
    public class DataTreeNodeDroppedEventArgs : EventArgs
    {
        private WebDataTree _sourceTree;
        private List<DataTreeNode> _sourceNodes;
        private DataTreeNode _destNode;
        private DragDropEffect _dragDropEffect;
        private DragDropPoint _dropPoint;

        public DataTreeNodeDroppedEventArgs(
            WebDataTree sourceTree, 
            List<DataTreeNode> sourceNodes, 
            DataTreeNode destNode,             
            DragDropEffect dragDropEffect,
            DragDropPoint dropPoint)
        {
            _sourceTree = sourceTree;
            // Stores the caller's list reference, so later changes to that list show through
            // SourceNodes.
            _sourceNodes = sourceNodes;
            _destNode = destNode;
            _dragDropEffect = dragDropEffect;
            _dropPoint = dropPoint;
        }

        public WebDataTree SourceTree
        {
            get
            {
                return _sourceTree;
            }
        }

        public List<DataTreeNode> SourceNodes
        {
            get
            {
                return _sourceNodes;
            }
        }

        public DataTreeNode DestNode
        {
            get
            {
                return _destNode;
            }
        }

        public DragDropEffect DragDropEffect
        {
            get
            {
                return _dragDropEffect;
            }
        }

        public DragDropPoint DragDropPoint
        {
            get
            {
                return _dropPoint;
            }
        }        
    }

    /// <summary>
    /// Holds info about command event arguments.
    /// </summary>
    public class DataTreeCommandEventArgs : System.Web.UI.WebControls.CommandEventArgs
    {
        private object commandSource;
        private DataTreeNode node;

        /// <summary>
        /// The base CommandEventArgs copy constructor carries over CommandName and CommandArgument
        /// from originalArgs.
        /// </summary>
        public DataTreeCommandEventArgs(DataTreeNode node, object commandSource, System.Web.UI.WebControls.CommandEventArgs originalArgs) : base(originalArgs)
        {
            this.node = node;
            this.commandSource = commandSource;
        }

        /// <summary>
        /// Returns an instance of an object that was the command's initiator.
        /// </summary>
        public object CommandSource
        {
            get { return commandSource; }
        }

        /// <summary>
        /// Gets the node whose object was the command's initiator.
        /// </summary>
        public DataTreeNode Node
        {
            get { return node; }
        }       
    }

    public class DataTreeNodeRangeEventArgs : EventArgs
    {
        private DataTreeNodeCollection _nodes;

        public DataTreeNodeRangeEventArgs(DataTreeNodeCollection nodes)
        {
            _nodes = nodes;
        }

        /// <summary>
        /// Gets a collection of DataTreeNode objects.
        /// </summary>
        public DataTreeNodeCollection Nodes
        {
            get
            {
                return _nodes;
            }
        }

    }
}
