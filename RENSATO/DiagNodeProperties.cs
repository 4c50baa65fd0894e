/*
 * Binds one diagnosis tree node to a device value tag. The XML constructor reads the node's name,
 * parent, display text, tag names, availability and message conditions, then creates the tag
 * items; the value item's change event only stores the new value and raises a pending flag.
 * Register adds the items to the shared container, reads the current value and rebuilds the node
 * through the overview or the simulation routine, chosen by controlType. Each routine matches the
 * value against the message conditions, sets the node icon and lifts the highest child icon onto
 * the parent; the overview routine also updates the grandparent, its health text and the private
 * DiagnosisStatus tag. SetModifiedState and UpdateParent separately mark checked nodes and their
 * parent with the modified icon.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.Globalization;

using DRAVEVIO.DTM500.Library;
using Telerik.WinControls.UI;

namespace RENSATO
{
    internal sealed class DiagNodeProperties
    {
        //Variables & List
        private const string COMPONENT_NAME = "DiagNodeProperties";

        //Declaration
        internal DTGSVItems objSvItems;
        /// <summary>
        /// Created only when an enable tag name was read. Register and UnRegister add it to the
        /// container and remove it; its value is never read here.
        /// </summary>
        internal DTGSVItem objSvItemEnable;
        /// <summary>
        /// Value tag whose ValueChanged event feeds objDiagValue; it stays null when the XML names
        /// no value tag.
        /// </summary>
        private DTGSVItem objSvItemValue;

        /// <summary>
        /// Tag names from the SVDObjectValue and SVDObjectEnable elements; if a name stays empty,
        /// no item is created for it.
        /// </summary>
        private string strObjectValue = string.Empty;
        private string strObjectEnable = string.Empty;

        /// <summary>
        /// Last known tag value. It is null until Register reads the current value or the change
        /// event fires, and both rebuild routines return early while it is null.
        /// </summary>
        private object objDiagValue;

        /// <summary>
        /// Scratch target for the TryParse of each condition value in SetMessageNodesForOverview.
        /// </summary>
        private int intResult;

        /// <summary>
        /// Set by the change handler and cleared by the rebuild routines, so each value change
        /// rebuilds the node's children once. Register assigns objDiagValue without setting this
        /// flag, so the rebuild it starts does work only if a change event has already raised it.
        /// </summary>
        private bool blnValueChanged;

        /// <summary>
        /// Supplies the country code and the resource strings; it stays null when the first
        /// constructor is used.
        /// </summary>
        private IAlwaysView alwaysView;
        private XmlNode xNode = null;

        private string name;
        private Availability availability;
        private string parentName;
        private string displayText;
        /// <summary>
        /// Register uses this to choose the rebuild routine; with any other value, Register does
        /// not rebuild the node.
        /// </summary>
        internal DiagnosisControlType controlType;
        /// <summary>
        /// Stays null when the MessageCondition element has no ReadValue children; both rebuild
        /// routines then return without changing the tree.
        /// </summary>
        private List<MessageConditionStruct> messageCondition;
        private RadTreeNode diagRadTreeNode;
        /// <summary>
        /// SetModifiedState clears this when called with AllowPencil false.
        /// </summary>
        private bool initialCheckState;

        /// <summary>
        /// Raised when the diagnosis tree node shows a message for the current value
        /// </summary>
        public event RadTreeNodeData RadTreeNodeDataHandler;

        /// <summary>
        /// LCID 1033 is only the starting culture; LoadProperties replaces it with the view's
        /// country code before any number is parsed.
        /// </summary>
        private CultureInfo objCulture = new CultureInfo(1033);

        /// <summary>
        /// Shared tracing helper that receives the exceptions caught in this class.
        /// </summary>
        private DTGDebuggerHelper objDTGDebuggerHelper = DTGDebuggerHelper.GetInstance;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="initCheckState"></param>
        /// <param name="RadTreeNode"></param>
        /// <param name="objSvItems"></param>
        public DiagNodeProperties(bool initCheckState, RadTreeNode RadTreeNode, DTGSVItems objSvItems)
        {
            // This constructor skips LoadProperties and InitSVdObjects, so no tag items, names or
            // conditions exist, and alwaysView stays null.
            initialCheckState = initCheckState;
            diagRadTreeNode = RadTreeNode;
            this.objSvItems = objSvItems;
        }


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="node"></param>
        /// <param name="objSvItems"></param>
        /// <param name="alwaysView"></param>
        /// <param name="controlType"></param>
        public DiagNodeProperties(XmlNode node, DTGSVItems objSvItems, IAlwaysView alwaysView, DiagnosisControlType controlType)
        {
            // These fields must be assigned before LoadProperties, which reads both xNode and
            // alwaysView.
            xNode = node;
            this.objSvItems = objSvItems;
            this.alwaysView = alwaysView;
            this.controlType = controlType;
            //Load properties from xmlfile node.
            LoadProperties();
        }

        /// <summary>
        /// A property for availability
        /// </summary>
        internal Availability Availability
        {
            get { return availability; }
        }

        /// <summary>
        /// A property for name
        /// </summary>
        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// A property for parentname
        /// </summary>
        public string ParentName
        {
            get { return parentName; }
        }

        /// <summary>
        /// A property for displaytext
        /// </summary>
        public string DisplayText
        {
            get { return displayText; }
        }

        /// <summary>
        /// A property for messagecondition
        /// </summary>
        public List<MessageConditionStruct> MessageCondition
        {
            get { return messageCondition; }
        }

        /// <summary>
        /// A property for diagnosis radtreenode
        /// </summary>
        public RadTreeNode DiagRadTreeNode
        {
            // The rebuild and modified-state methods act on whichever node is set here when they
            // are called.
            get { return diagRadTreeNode; }
            set { diagRadTreeNode = value; }
        }

        /// <summary>
        /// A property for checkbox intial state
        /// </summary>
        public bool InitialCheckState
        {
            get { return initialCheckState; }
            set { initialCheckState = value; }
        }

        /// <summary>
        /// Loads properties from xmlfile node
        /// </summary>
        private void LoadProperties()
        {
            // The country code's culture is used for every later number parse and conversion,
            // including the Available value below.
            objCulture = new CultureInfo(alwaysView.GetCountryCode);

            XmlNode node = null;

            // Name and DisplayText are resource keys that are translated here; Parent is kept raw.
            // A missing element leaves its field unchanged.
            node = XMLHelper.GetSpecificNode(xNode, "Name");
            if (node != null) name = alwaysView.LoadResString(XMLHelper.GetNodeValue(node));
            node = XMLHelper.GetSpecificNode(xNode, "Parent");
            if (node != null) parentName = XMLHelper.GetNodeValue(node);
            node = XMLHelper.GetSpecificNode(xNode, "DisplayText");
            if (node != null) displayText = alwaysView.LoadResString(XMLHelper.GetNodeValue(node));

            node = XMLHelper.GetSpecificNode(xNode, "SVDObjectValue");
            if (node != null) strObjectValue = XMLHelper.GetNodeValue(node);
            node = XMLHelper.GetSpecificNode(xNode, "SVDObjectEnable");
            if (node != null) strObjectEnable = XMLHelper.GetNodeValue(node);
            node = XMLHelper.GetSpecificNode(xNode, "Available");
            // Int32.Parse throws on a non-numeric Available value, and nothing in this method
            // catches it.
            if (node != null) availability = (Availability)Int32.Parse(XMLHelper.GetNodeValue(node), objCulture);

            // The result is used without a null check, so the XML is expected to contain a
            // MessageCondition element.
            XmlNode node_message_condition = XMLHelper.GetSpecificNode(xNode, "MessageCondition");
            // Each ReadValue child becomes one condition, in document order. Order matters because
            // later matching entries overwrite the icon set by earlier ones.
            XmlNode[] xnodes1 = XMLHelper.GetChildNodes(node_message_condition.ChildNodes, "ReadValue");
            if (xnodes1 != null)
            {
                messageCondition = new List<MessageConditionStruct>();
                foreach (XmlNode xnode in xnodes1)
                {
                    MessageConditionStruct mcStruct = new MessageConditionStruct();
                    
                    // Value, Severity and IconIndex are stored as raw strings; the rebuild
                    // routines parse Value and IconIndex.
                    node = XMLHelper.GetSpecificNode(xnode, "Value");
                    mcStruct.value = XMLHelper.GetNodeValue(node);

                    node = XMLHelper.GetSpecificNode(xnode, "DiagCause");
                    // The cause and action texts are translated here. The rebuild routines pass
                    // them through LoadResString a second time when building the child texts.
                    mcStruct.diagCause = alwaysView.LoadResString(XMLHelper.GetNodeValue(node));

                    node = XMLHelper.GetSpecificNode(xnode, "DiagAction");
                    mcStruct.diagAction = alwaysView.LoadResString(XMLHelper.GetNodeValue(node));

                    node = XMLHelper.GetSpecificNode(xnode, "Severity");
                    mcStruct.severity = XMLHelper.GetNodeValue(node);

                    node = XMLHelper.GetSpecificNode(xnode, "IconIndex");
                    mcStruct.iconIndex = XMLHelper.GetNodeValue(node);

                    messageCondition.Add(mcStruct);
                }
            }
            // Runs last because it needs the tag names read above.
            InitSVdObjects();
        }

        /// <summary>
        /// Sets the messageconditions for overview
        /// </summary>
        internal void SetMessageNodesForOverview()
        {
            // When this returns, the flag is left as it is, so a pending change is still handled
            // on a later call once a value and conditions exist.
            if (objDiagValue == null || messageCondition == null) return;

            // Consumes the pending change, so a repeat call with no new value does nothing.
            if (blnValueChanged)
                blnValueChanged = false;
            else
                return;

            try
            {
                // The children are cleared on each rebuild, so cause and action nodes from an
                // earlier value do not pile up.
                DiagRadTreeNode.Nodes.Clear();

                // Both children are created with the resource key as their text; the text is
                // replaced only when a condition matches.
                RadTreeNode diagRadDescriptionNode = new RadTreeNode("DTM_DIAG_POSS_CAUSE");
                RadTreeNode diagRadSuggestionNode = new RadTreeNode("DTM_DIAG_SUGG_ACT");


                //Now fill the tree nodes with values
                if (Convert.ToInt32(objDiagValue, objCulture.NumberFormat) > 0)
                {
                    foreach (MessageConditionStruct mcStruct in messageCondition)
                    {
                        // A non-numeric condition value ends the whole method here, skipping the
                        // parent and grandparent updates.
                        if (!int.TryParse(mcStruct.value, NumberStyles.Any, objCulture.NumberFormat, out intResult))
                            return;

                        if (intResult == Convert.ToInt32(objDiagValue, objCulture.NumberFormat))
                        {
                            diagRadDescriptionNode.Text = alwaysView.LoadResString("DTM_DIAG_POSS_CAUSE") + ": " + alwaysView.LoadResString(mcStruct.diagCause);
                            diagRadSuggestionNode.Text = alwaysView.LoadResString("DTM_DIAG_SUGG_ACT") + ": " + alwaysView.LoadResString(mcStruct.diagAction);

                            if (!string.IsNullOrEmpty(mcStruct.diagCause)) diagRadTreeNode.Nodes.Add(diagRadDescriptionNode);
                            if (!string.IsNullOrEmpty(mcStruct.diagAction)) diagRadTreeNode.Nodes.Add(diagRadSuggestionNode);

                            // IconIndex must parse as an integer. FormatException is not among the
                            // caught types, so a bad index leaves this method.
                            diagRadTreeNode.ImageIndex = int.Parse(mcStruct.iconIndex, objCulture.NumberFormat);
                            diagRadTreeNode.SelectedImageIndex = int.Parse(mcStruct.iconIndex, objCulture.NumberFormat);

                            diagRadTreeNode.Visible = true;
                            // The event is invoked directly, so a subscriber is expected. With
                            // none, the NullReferenceException lands in the catch below and the
                            // parent updates are skipped.
                            RadTreeNodeDataHandler(diagRadTreeNode, Convert.ToInt32(objDiagValue, objCulture.NumberFormat));
                        }
                    }
                }
                else if (Convert.ToInt32(objDiagValue, objCulture.NumberFormat) == 0)
                {
                    // A value of 0 means no message: the entry goes back to the OK icon, the same
                    // icon the parent reset uses, and is hidden.
                    diagRadTreeNode.ImageIndex = (int)ImageListIconIndex.OK;
                    // Negative values match neither branch, so the icon keeps its old value while
                    // the parent logic below still runs.
                    diagRadTreeNode.SelectedImageIndex = (int)ImageListIconIndex.OK;
                    diagRadTreeNode.Visible = false;
                }

                // The node named nodeHealth is not propagated upward.
                if (diagRadTreeNode.Name != "nodeHealth")
                {
                    // GetParentByDepth takes an absolute depth, so Level - 1 is the direct parent.
                    if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1) != null)
                    {
                        //Check if the child has higher level then parent
                        if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex != diagRadTreeNode.ImageIndex)
                        {
                            //First set parentnode to okay
                            diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex = (int)ImageListIconIndex.OK;
                            diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).SelectedImageIndex = (int)ImageListIconIndex.OK;

                            //Reset parentnode level if necessary
                            foreach (RadTreeNode rNode in diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).Nodes)
                            {
                                // After the reset, the parent takes the largest ImageIndex among
                                // its children, so the numeric order of the icon indexes decides
                                // which child wins. Example: children at 2, 5 and 3, all above OK,
                                // give the parent 5.
                                if (rNode.ImageIndex > diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex)
                                {
                                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex = rNode.ImageIndex;
                                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).SelectedImageIndex = rNode.ImageIndex;
                                }
                            }
                        }
                        // Runs whether or not the parent changed. The grandparent at Level - 2 is
                        // used without a null check.
                        if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).ImageIndex != diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex)
                        {
                            //First set grandparent to okay
                            diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).ImageIndex = (int)ImageListIconIndex.OK;
                            diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex = (int)ImageListIconIndex.OK;

                            //Reset grandparent node level if necessary
                            foreach (RadTreeNode rNode in diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Nodes)
                            {
                                // rNode is a child of the grandparent, so its own GetParentByDepth
                                // at that same absolute depth returns the grandparent. With >=, a
                                // later child of equal index still overwrites, and the selected
                                // index is copied from the child's selected index.
                                if (rNode.ImageIndex >= rNode.GetParentByDepth(diagRadTreeNode.Level - 2).ImageIndex)
                                {
                                    rNode.GetParentByDepth(diagRadTreeNode.Level - 2).ImageIndex = rNode.ImageIndex;
                                    rNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex = rNode.SelectedImageIndex;
                                } 
                            }

                            //Display text with highest severity *
                            setRootNodeText(diagRadTreeNode);
                        }

                        //Check if message is not null/0 then expand
                        if (Convert.ToInt32(objDiagValue, objCulture.NumberFormat) > 0)
                        {
                            // Only a positive value expands the parent and the node, so its cause
                            // and action children become visible.
                            diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).Expand();
                            diagRadTreeNode.Expand();
                        }
                    }
                }
            }
            catch (NullReferenceException ex)
            {
                // Each caught type is traced and swallowed; other exception types, such as
                // FormatException, leave the method.
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.CRITICAL, ex.Message + ex.StackTrace);
            }
            catch (InsufficientMemoryException ex)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.CRITICAL, ex.Message + ex.StackTrace);
            }
            catch (IndexOutOfRangeException ex)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.CRITICAL, ex.Message + ex.StackTrace);
            }
            catch (InvalidOperationException ex)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.CRITICAL, ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Sets the root node text with the highest severity *
        /// </summary>
        /// <param name="diagRadTreeNode"></param>
        private void setRootNodeText(RadTreeNode diagRadTreeNode)
        {
            // Maps the grandparent's selected icon to a health text and writes the matching
            // DeviceDiagnosisStatus to the private tag registered in InitSVdObjects. For any other
            // icon, both the text and the tag stay unchanged.
            try
            {
                // Level - 2 is the grandparent node
                if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex == Convert.ToInt32(ImageListIconIndex.OK, objCulture))
                {
                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text = alwaysView.LoadResString("DTM_HEALTH") + " : " + alwaysView.LoadResString("DTM_NAMUR_OK");
                    // This private tag carries the status that goes with the health text just set.
                    objSvItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.LokayNoAlarm);
                }
                else if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex == Convert.ToInt32(ImageListIconIndex.Fail, objCulture))
                {
                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text = alwaysView.LoadResString("DTM_HEALTH") + " : " + alwaysView.LoadResString("DTM_NAMUR_FAILURE");
                    objSvItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.Fail);
                }
                else if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex == Convert.ToInt32(ImageListIconIndex.Maintenance, objCulture))
                {
                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text = alwaysView.LoadResString("DTM_HEALTH") + " : " + alwaysView.LoadResString("DTM_NAMUR_MAINTENANCE_REQUEST");
                    objSvItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.MaintenanceRequest);
                }
                else if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex == Convert.ToInt32(ImageListIconIndex.OutOfSpecs, objCulture))
                {
                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text = alwaysView.LoadResString("DTM_HEALTH") + " : " + alwaysView.LoadResString("DTM_NAMUR_OUT_OF_SPECIFICATION");
                    objSvItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.OutOfSpecification);
                }
                else if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex == Convert.ToInt32(ImageListIconIndex.Test, objCulture))
                {
                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text = alwaysView.LoadResString("DTM_HEALTH") + " : " + alwaysView.LoadResString("DTM_NAMUR_FUNCTION_CHECK");
                    objSvItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.FunctionCheck);
                }
            }
            catch (IndexOutOfRangeException indexEx)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.CRITICAL, indexEx.Message + indexEx.StackTrace);
            }
            catch (NullReferenceException nullEx)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.CRITICAL, nullEx.Message + nullEx.StackTrace);
            }
            catch (InvalidOperationException invEx)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.CRITICAL, invEx.Message + invEx.StackTrace);
            }
        }

        /// <summary>
        /// Sets the messageconditions for overviewSimulation
        /// </summary>
        internal void SetMessageNodesForOverviewSimulation()
        {
            // Unlike the overview routine, it clears the flag before the null checks, uses
            // int.Parse, keeps the node's check state, raises no event and leaves the grandparent
            // and the health text alone.
            bool blnDiagNodeParentChecked = false;

            // A change seen while the value or the conditions are still missing is consumed here
            // and not handled again.
            if (blnValueChanged)
                blnValueChanged = false;
            else
                return;

            if (objDiagValue == null || messageCondition == null)
                return;

            try
            {
                DiagRadTreeNode.Nodes.Clear();
                // The check state is captured before the children are rebuilt and is set back on
                // the node after each match.
                if (diagRadTreeNode.Checked)
                    blnDiagNodeParentChecked = true;

                RadTreeNode diagRadDescriptionNode = new RadTreeNode("DTM_DIAG_POSS_CAUSE");
                RadTreeNode diagRadSuggestionNode = new RadTreeNode("DTM_DIAG_SUGG_ACT");

                //Now fill the tree nodes with values
                if (Convert.ToInt32(objDiagValue, objCulture.NumberFormat) > 0)
                {
                    foreach (MessageConditionStruct mcStruct in messageCondition)
                    {
                        // int.Parse throws on a non-numeric condition value. FormatException is
                        // not caught here, unlike the TryParse path in the overview routine.
                        if (int.Parse(mcStruct.value, objCulture.NumberFormat) == Convert.ToInt32(objDiagValue, objCulture.NumberFormat))
                        {
                            diagRadDescriptionNode.Text = alwaysView.LoadResString("DTM_DIAG_POSS_CAUSE") + ": " + alwaysView.LoadResString(mcStruct.diagCause);
                            diagRadSuggestionNode.Text = alwaysView.LoadResString("DTM_DIAG_SUGG_ACT") + ": " + alwaysView.LoadResString(mcStruct.diagAction);

                            if (!string.IsNullOrEmpty(mcStruct.diagCause)) diagRadTreeNode.Nodes.Add(diagRadDescriptionNode);
                            if (!string.IsNullOrEmpty(mcStruct.diagAction)) diagRadTreeNode.Nodes.Add(diagRadSuggestionNode);

                            // Cause and action children get no checkbox, so only the diagnosis
                            // node itself can be checked.
                            diagRadDescriptionNode.ShowCheckBox = false;
                            diagRadSuggestionNode.ShowCheckBox = false;

                            if (blnDiagNodeParentChecked)
                                diagRadTreeNode.Checked = true;

                            diagRadTreeNode.ImageIndex = int.Parse(mcStruct.iconIndex, objCulture.NumberFormat);
                            diagRadTreeNode.SelectedImageIndex = int.Parse(mcStruct.iconIndex, objCulture.NumberFormat);
                        }
                    }
                }
                else
                {
                    // Zero and negative values both reset the icon to OK; the node stays visible,
                    // unlike in the overview routine.
                    diagRadTreeNode.ImageIndex = (int)ImageListIconIndex.OK;
                    diagRadTreeNode.SelectedImageIndex = (int)ImageListIconIndex.OK;
                }

                if (diagRadTreeNode.Name != "nodeHealth")
                {
                    if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1) != null)
                    {
                        //Check if the child has higher level then parent
                        if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex != diagRadTreeNode.ImageIndex)
                        {
                            //First reset parentnode to okay
                            diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex = (int)ImageListIconIndex.OK;
                            diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).SelectedImageIndex = (int)ImageListIconIndex.OK;

                            //Reset parentnode level if necessary
                            foreach (RadTreeNode rNode in diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).Nodes)
                            {
                                // As in the overview routine, the parent ends with the highest
                                // child ImageIndex that is above OK.
                                if (rNode.ImageIndex > diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex)
                                {
                                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex = rNode.ImageIndex;
                                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).SelectedImageIndex = rNode.ImageIndex;
                                }
                            }
                        }

                        //Check if message is not null/0 then expand
                        if (Convert.ToInt32(objDiagValue, objCulture.NumberFormat) > 0)
                        {
                            diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).Expand();
                            diagRadTreeNode.Expand();
                        }
                    }
                }
            }
            catch (NullReferenceException ex)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.CRITICAL, ex.Message + ex.StackTrace);
            }
            catch (InsufficientMemoryException ex)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.CRITICAL, ex.Message + ex.StackTrace);
            }
            catch (IndexOutOfRangeException ex)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.CRITICAL, ex.Message + ex.StackTrace);
            }
            catch (InvalidOperationException ex)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.CRITICAL, ex.Message + ex.StackTrace);
            }
         
        }

        /// <summary>
        /// Initializes SVD object and subscribe on value changed events.
        /// </summary>
        public bool InitSVdObjects()
        {
            //Register the internal devicediagnosisstatus
            if (null == objSvItems.GetItemByName("&&private&&DiagnosisStatus"))
                objSvItems.Register(DataTypeId.IntegerVariableType, "&&private&&DiagnosisStatus", false, DTGSVItemType.ctTag);

            //Register tags
            if (strObjectEnable != null && strObjectEnable.Length > 0)
            {
                // The private DiagnosisStatus tag above is registered only if the container has no
                // item of that name. The enable item is only built here; Register adds it to the
                // container.
                objSvItemEnable = new DTGSVItem(strObjectEnable, DataTypeId.IntegerVariableType, 0, false);
                objSvItemEnable.ItemType = DTGSVItemType.ctTag;
            }
            if (strObjectValue != null && strObjectValue.Length > 0)
            {
                // Both items are integer tags created with an initial value of 0.
                objSvItemValue = new DTGSVItem(strObjectValue, DataTypeId.IntegerVariableType, 0, false);
                objSvItemValue.ItemType = DTGSVItemType.ctTag;
                // The handler only records the value; the tree changes only when a rebuild routine
                // runs afterward.
                objSvItemValue.ValueChanged += new EventHandler<ValueChangedEventArgs>(objSvItemValue_ValueChanged);
            }

            // Always true; a failed registration shows only in Register's result.
            return true;
        }


        /// <summary>
        /// Evenhandler for objSvItemValue_ValueChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void objSvItemValue_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            // Equals on the boxed values compares value and type, so a repeated value of 3 raises
            // no flag, and a first value sets the flag whenever it is not null.
            if (!Equals(e.Value, objDiagValue))
            {
                objDiagValue = e.Value;
                blnValueChanged = true;
            }
        }

        /// <summary>
        /// Set's modified state
        /// </summary>
        /// <param name="AllowPencil"></param>
        public void SetModifiedState(bool AllowPencil)
        {
            // With AllowPencil false, only initialCheckState is cleared and no icons change.
            try
            {
                if (AllowPencil)
                {
                    // A checked node shows the modified icon. For an unchecked node, a modified
                    // icon goes back to OK, and any other icon other than OK becomes modified.
                    // Example: an unchecked node with the Fail icon ends up modified.
                    if (diagRadTreeNode.Checked)
                    {
                        if (diagRadTreeNode.ImageIndex != Convert.ToInt32(ImageListIconIndex.Modified, objCulture))
                        {
                            diagRadTreeNode.ImageIndex = Convert.ToInt32(ImageListIconIndex.Modified, objCulture);
                            diagRadTreeNode.SelectedImageIndex = Convert.ToInt32(ImageListIconIndex.Modified, objCulture);
                        }
                    }
                    else
                    {
                        if (diagRadTreeNode.ImageIndex == Convert.ToInt32(ImageListIconIndex.Modified, objCulture))
                        {
                            diagRadTreeNode.ImageIndex = Convert.ToInt32(ImageListIconIndex.OK, objCulture);
                            diagRadTreeNode.SelectedImageIndex = Convert.ToInt32(ImageListIconIndex.OK, objCulture);
                        }
                        else
                        {
                            if (diagRadTreeNode.ImageIndex != Convert.ToInt32(ImageListIconIndex.OK, objCulture))
                            {
                                diagRadTreeNode.ImageIndex = Convert.ToInt32(ImageListIconIndex.Modified, objCulture);
                                diagRadTreeNode.SelectedImageIndex = Convert.ToInt32(ImageListIconIndex.Modified, objCulture);
                            }
                        }
                    }
                    // The parent must exist; at the top level the resulting NullReferenceException
                    // is caught below.
                    UpdateParent(diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1));
                }
                else
                {
                    initialCheckState = false;
                }
            }
            catch (NullReferenceException ex)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.CRITICAL, ex.Message + ex.StackTrace);
            }
            catch (IndexOutOfRangeException ex)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.CRITICAL, ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Updates the parent node image index
        /// </summary>
        /// <param name="radParentNode"></param>
        private void UpdateParent(RadTreeNode radParentNode)
        {
            // The parent starts at NotModified. The first child with the modified icon wins and
            // stops the scan; otherwise the largest child index is taken. Example: children at 3,
            // then modified, then 7 give modified.
            radParentNode.ImageIndex = Convert.ToInt32(ImageListIconIndex.NotModified, objCulture);
            radParentNode.SelectedImageIndex = Convert.ToInt32(ImageListIconIndex.NotModified, objCulture);

            foreach (RadTreeNode rNode in radParentNode.Nodes)
            {
                if (rNode.ImageIndex == Convert.ToInt32(ImageListIconIndex.Modified, objCulture))
                {
                    radParentNode.ImageIndex = rNode.ImageIndex;
                    radParentNode.SelectedImageIndex = rNode.ImageIndex;
                    break;
                }
                else if (rNode.ImageIndex > radParentNode.ImageIndex)
                {
                    radParentNode.ImageIndex = rNode.ImageIndex;
                    radParentNode.SelectedImageIndex = rNode.ImageIndex;
                }
            }
        }

        /// <summary>
        /// Register the tag with svditem
        /// </summary>
        public bool Register()
        {
            // The result is that of the last registration tried. A failed value tag followed by a
            // successful enable tag returns true.
            bool result = true;
            try
            {
                //Register the different phase objects
                if (objSvItemValue != null)
                {
                    result = objSvItems.Register(objSvItemValue);
                    // The current value is read only when the value item was registered.
                    if (result)
                        objDiagValue = objSvItems.GetItemCurrentValue(objSvItemValue);
                }

                if (objSvItemEnable != null)
                {
                    result = objSvItems.Register(objSvItemEnable);
                }

                // The node is rebuilt only for the two overview types, and only if the pending
                // flag is set.
                if (controlType == DiagnosisControlType.Overview)
                    SetMessageNodesForOverview();
                else if (controlType == DiagnosisControlType.OverviewSimulation)
                    SetMessageNodesForOverviewSimulation();

                return result;
            }
            catch (NullReferenceException nullEx)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.CRITICAL, nullEx.Message + nullEx.StackTrace);
                // Returns the result reached before the exception.
                return result;
            }
        }

        /// <summary>
        /// Unregister the tag with svditem
        /// </summary>
        public void UnRegister()
        {
            // Mirrors Register. The items and the ValueChanged subscription are kept, so a later
            // Register reuses them.
            if (objSvItemEnable != null)
                objSvItems.UnRegister(objSvItemEnable);

            if (objSvItemValue != null)
                objSvItems.UnRegister(objSvItemValue);
        }
    }
}
