// Stands in for the commercial tree-view control used by the views (RadTreeView, RadTreeNode,
// their node collection and mouse event): every call is handed on to the WinForms TreeView and
// TreeNode.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Tree control: a WinForms TreeView docked inside a plain control.
    /// </summary>
    public class RadTreeView : Control, ISupportInitialize
    {
        #region Declarations

        /// <summary>
        /// Handler of the node mouse events.
        /// </summary>
        public delegate void TreeViewMouseEventHandler(object sender, RadTreeViewMouseEventArgs e);

        private readonly TreeView objTreeView;
        private readonly RadTreeNodeCollection objNodes;

        /// <summary>
        /// Raised when a mouse button is released over a node.
        /// </summary>
        public event TreeViewMouseEventHandler NodeMouseUp;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates the control with an empty tree.
        /// </summary>
        public RadTreeView()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            objTreeView = new TreeView();
            objTreeView.Dock = DockStyle.Fill;
            objTreeView.HideSelection = false;
            objTreeView.NodeMouseClick += new TreeNodeMouseClickEventHandler(OnTreeNodeMouseClick);
            Controls.Add(objTreeView);
            objNodes = new RadTreeNodeCollection(this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The root nodes.
        /// </summary>
        public RadTreeNodeCollection Nodes
        {
            get { return objNodes; }
        }

        /// <summary>
        /// Whether the built-in context menu is offered (no menu is shown here).
        /// </summary>
        public bool AllowDefaultContextMenu { get; set; }

        /// <summary>
        /// Whether lines join the nodes.
        /// </summary>
        public bool ShowLines
        {
            get { return objTreeView.ShowLines; }
            set { objTreeView.ShowLines = value; }
        }

        /// <summary>
        /// Name of the visual theme (kept only).
        /// </summary>
        public string ThemeName { get; set; }

        /// <summary>
        /// The WinForms tree shown.
        /// </summary>
        internal TreeView InnerTreeView
        {
            get { return objTreeView; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Expands every node.
        /// </summary>
        public void ExpandAll()
        {
            objTreeView.ExpandAll();
        }

        /// <summary>
        /// Redraws the tree after node changes.
        /// </summary>
        public void InvalidateLayout()
        {
            objTreeView.Invalidate();
        }

        /// <summary>
        /// Start of the designer's initialization.
        /// </summary>
        public void BeginInit()
        {
        }

        /// <summary>
        /// End of the designer's initialization.
        /// </summary>
        public void EndInit()
        {
        }

        /// <summary>
        /// Opaque back colours are handed on to the tree.
        /// </summary>
        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            if (BackColor.A == 255)
            {
                objTreeView.BackColor = BackColor;
            }
        }

        /// <summary>
        /// Raises NodeMouseUp with the node that was clicked.
        /// </summary>
        private void OnTreeNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            RadTreeNode objNode = e.Node == null ? null : e.Node.Tag as RadTreeNode;
            if (objNode != null && NodeMouseUp != null)
            {
                NodeMouseUp(this, new RadTreeViewMouseEventArgs(objNode));
            }
        }

        #endregion
    }

    /// <summary>
    /// Arguments of the node mouse events.
    /// </summary>
    public class RadTreeViewMouseEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the arguments for a node.
        /// </summary>
        public RadTreeViewMouseEventArgs(RadTreeNode node)
        {
            Node = node;
        }

        /// <summary>
        /// The node under the mouse.
        /// </summary>
        public RadTreeNode Node { get; private set; }
    }

    /// <summary>
    /// Tree node: wraps a WinForms TreeNode, whose Tag points back here.
    /// </summary>
    public class RadTreeNode
    {
        #region Declarations

        private readonly TreeNode objTreeNode;
        private readonly RadTreeNodeCollection objNodes;
        private bool blnVisible = true;
        private bool blnSelected;
        private bool blnShowCheckBox;
        private int intImageIndex = -1;
        private int intSelectedImageIndex = -1;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a node with no text.
        /// </summary>
        public RadTreeNode() : this(string.Empty)
        {
        }

        /// <summary>
        /// Creates a node with a text.
        /// </summary>
        public RadTreeNode(string text)
        {
            objTreeNode = new TreeNode(text);
            objTreeNode.Tag = this;
            objNodes = new RadTreeNodeCollection(this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Shown text.
        /// </summary>
        public string Text
        {
            get { return objTreeNode.Text; }
            set { objTreeNode.Text = value; }
        }

        /// <summary>
        /// Name of the node.
        /// </summary>
        public string Name
        {
            get { return objTreeNode.Name; }
            set { objTreeNode.Name = value; }
        }

        /// <summary>
        /// Caller's data.
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// Check state.
        /// </summary>
        public bool Checked
        {
            get { return objTreeNode.Checked; }
            set { objTreeNode.Checked = value; }
        }

        /// <summary>
        /// Whether the node is the selected one of its tree.
        /// </summary>
        public bool Selected
        {
            get
            {
                TreeView objTree = objTreeNode.TreeView;
                return objTree != null ? objTree.SelectedNode == objTreeNode : blnSelected;
            }
            set
            {
                blnSelected = value;
                TreeView objTree = objTreeNode.TreeView;
                if (objTree == null)
                {
                    return;
                }
                if (value)
                {
                    objTree.SelectedNode = objTreeNode;
                }
                else if (objTree.SelectedNode == objTreeNode)
                {
                    objTree.SelectedNode = null;
                }
            }
        }

        /// <summary>
        /// Whether the node is shown; a hidden node leaves the WinForms tree and comes back at
        /// its place among its siblings.
        /// </summary>
        public bool Visible
        {
            get { return blnVisible; }
            set
            {
                if (blnVisible == value)
                {
                    return;
                }
                blnVisible = value;
                if (Owner != null)
                {
                    Owner.UpdateVisibility(this);
                }
            }
        }

        /// <summary>
        /// Whether the node shows a check box (the tree shows check boxes once a node asks for one).
        /// </summary>
        public bool ShowCheckBox
        {
            get { return blnShowCheckBox; }
            set
            {
                blnShowCheckBox = value;
                if (value && objTreeNode.TreeView != null)
                {
                    objTreeNode.TreeView.CheckBoxes = true;
                }
            }
        }

        /// <summary>
        /// Image index of the node.
        /// </summary>
        public int ImageIndex
        {
            get { return intImageIndex; }
            set
            {
                intImageIndex = value;
                objTreeNode.ImageIndex = value;
            }
        }

        /// <summary>
        /// Image index of the node while selected.
        /// </summary>
        public int SelectedImageIndex
        {
            get { return intSelectedImageIndex; }
            set
            {
                intSelectedImageIndex = value;
                objTreeNode.SelectedImageIndex = value;
            }
        }

        /// <summary>
        /// Depth of the node: 0 for a root node.
        /// </summary>
        public int Level
        {
            get { return Parent == null ? 0 : Parent.Level + 1; }
        }

        /// <summary>
        /// Font of the node.
        /// </summary>
        public Font Font
        {
            get { return objTreeNode.NodeFont; }
            set { objTreeNode.NodeFont = value; }
        }

        /// <summary>
        /// The child nodes.
        /// </summary>
        public RadTreeNodeCollection Nodes
        {
            get { return objNodes; }
        }

        /// <summary>
        /// The parent node, null for a root node or a node in no collection.
        /// </summary>
        internal RadTreeNode Parent { get; set; }

        /// <summary>
        /// The collection holding the node.
        /// </summary>
        internal RadTreeNodeCollection Owner { get; set; }

        /// <summary>
        /// The WinForms node shown for this node.
        /// </summary>
        internal TreeNode InnerNode
        {
            get { return objTreeNode; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The ancestor at a depth (0 = root); the node itself when depth equals Level; null
        /// when depth is out of range.
        /// </summary>
        public RadTreeNode GetParentByDepth(int depth)
        {
            int intLevel = Level;
            if (depth < 0 || depth > intLevel)
            {
                return null;
            }
            RadTreeNode objNode = this;
            for (int intCount = intLevel; intCount > depth; intCount--)
            {
                objNode = objNode.Parent;
            }
            return objNode;
        }

        /// <summary>
        /// Expands the node.
        /// </summary>
        public void Expand()
        {
            objTreeNode.Expand();
        }

        /// <summary>
        /// The node's text.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }

        #endregion
    }

    /// <summary>
    /// Nodes of a tree or of a node, kept in step with the WinForms node collection (hidden
    /// nodes stay here but not there).
    /// </summary>
    public class RadTreeNodeCollection : Collection<RadTreeNode>
    {
        #region Declarations

        private readonly RadTreeNode objOwnerNode;
        private readonly RadTreeView objOwnerView;

        #endregion

        #region Constructors

        /// <summary>
        /// Children of a node.
        /// </summary>
        internal RadTreeNodeCollection(RadTreeNode owner)
        {
            objOwnerNode = owner;
        }

        /// <summary>
        /// Root nodes of a tree.
        /// </summary>
        internal RadTreeNodeCollection(RadTreeView owner)
        {
            objOwnerView = owner;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds a new node with a text and returns it.
        /// </summary>
        public RadTreeNode Add(string text)
        {
            RadTreeNode objNode = new RadTreeNode(text);
            Add(objNode);
            return objNode;
        }

        /// <summary>
        /// The WinForms collection this one stands for.
        /// </summary>
        private TreeNodeCollection InnerNodes
        {
            get { return objOwnerNode != null ? objOwnerNode.InnerNode.Nodes : objOwnerView.InnerTreeView.Nodes; }
        }

        /// <summary>
        /// Number of shown nodes before a position.
        /// </summary>
        private int VisibleIndex(int index)
        {
            int intVisible = 0;
            for (int intCount = 0; intCount < index; intCount++)
            {
                if (this[intCount].Visible)
                {
                    intVisible++;
                }
            }
            return intVisible;
        }

        /// <summary>
        /// Puts a node into or takes it out of the WinForms tree after its Visible changed.
        /// </summary>
        internal void UpdateVisibility(RadTreeNode item)
        {
            if (item.Visible)
            {
                InnerNodes.Insert(VisibleIndex(IndexOf(item)), item.InnerNode);
            }
            else
            {
                item.InnerNode.Remove();
            }
        }

        /// <summary>
        /// Inserts a node, moving it out of any collection it was in.
        /// </summary>
        protected override void InsertItem(int index, RadTreeNode item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            if (item.Owner != null)
            {
                int intOld = item.Owner.IndexOf(item);
                if (item.Owner == this && intOld < index)
                {
                    index--;
                }
                item.Owner.Remove(item);
            }
            base.InsertItem(index, item);
            item.Owner = this;
            item.Parent = objOwnerNode;
            if (item.Visible)
            {
                InnerNodes.Insert(VisibleIndex(index), item.InnerNode);
            }
        }

        /// <summary>
        /// Removes a node.
        /// </summary>
        protected override void RemoveItem(int index)
        {
            RadTreeNode objNode = this[index];
            base.RemoveItem(index);
            Detach(objNode);
        }

        /// <summary>
        /// Replaces a node.
        /// </summary>
        protected override void SetItem(int index, RadTreeNode item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        /// <summary>
        /// Removes every node.
        /// </summary>
        protected override void ClearItems()
        {
            foreach (RadTreeNode objNode in this)
            {
                Detach(objNode);
            }
            base.ClearItems();
        }

        /// <summary>
        /// Unlinks a removed node.
        /// </summary>
        private static void Detach(RadTreeNode item)
        {
            if (item.InnerNode.Parent != null || item.InnerNode.TreeView != null)
            {
                item.InnerNode.Remove();
            }
            item.Owner = null;
            item.Parent = null;
        }

        #endregion
    }
}
