/*
 * Shows one page of device parameters as grouped label, combo and text controls, each tied through
 * its object-name properties to an applet item. The host first calls SetAppletItemManagRef, which
 * builds the shared item collection and registers the items this page reads or writes. It then
 * calls NotifyChanged for each item change, and a few item names trigger logic here: AO_REACTION
 * swaps which of two overlapping current-output boxes is visible, ErrorSignaling is mapped to a
 * combo index, and CFG_PV_SELECT or a connect event can restrict and force PRIMARY_UNITS.
 * RefreshStrings re-translates captions, IResource lookups are passed to the parent control, and
 * Destroy disposes the item collection.
 */
namespace RENSATO.Src
{
    #region Directories

    /// <summary>
    ///     Class name : Parameter_Setup<br />
    ///     Base Class : System.Windows.Forms.UserControl<br />
    ///     Description: Implements the View Interface and inherits UserControl functionality.<br />
    /// </summary>
    using System.Windows.Forms;
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using DRAVEVIO.DTM500.Library;
    using System.Globalization;
    using RENSATO;

    #endregion Directories

    #region public class Parameter_Setup: UserControl,IView, IResource

    /// <summary>
    /// The control is hosted as a child whose Parent answers the IResource lookups. It keeps no
    /// state beyond the item collection, the culture and the cached limit array declared below.
    /// </summary>
    public sealed class Parameter_Setup : UserControl, IView, IResource
    {
        #region "Variables&Constants"

        /// <summary>
        /// Used as the source tag on every trace and log message written by this control, so all of
        /// them can be filtered under one name.
        /// </summary>
        private const string COMPONENT_NAME = "ABBDTMTSP341N HART Parameterize-Parameter setup";
        /// <summary>
        /// Stays null until SetAppletItemManagRef runs. NotifyChanged uses it without a null check,
        /// so a notification arriving earlier throws, and the catch there only traces it.
        /// </summary>
        private DTGSVItems objDtgItems = null;
        /// <summary>
        /// Used as the number format provider for every Convert call in NotifyChanged. Nothing in
        /// this class assigns it, so it must be set from outside before notifications arrive, or
        /// each handled case throws and is traced.
        /// </summary>
        internal CultureInfo objCurrentCulture = null;

        /// <summary>
        /// The singleton is taken once at construction and used only to trace exceptions caught in
        /// NotifyChanged and SetAppletItemManagRef.
        /// </summary>
        private DTGDebuggerHelper objDTGDebuggerHelper = DTGDebuggerHelper.GetInstance;
        /// <summary>
        /// Rebuilt with the same contents each time a unit restriction is written, so its earlier
        /// value is never read back.
        /// </summary>
        private int[] intPrimaryUnitsLimit;
        #endregion "Variables&Constants"

        #region "Controls"

        /// <summary>
        /// These fields exist so RefreshStrings and the two visibility helpers can reach the
        /// controls after InitializeComponent has created them.
        /// </summary>
        private GroupBox gbMeasurementType;
        private DTGLblCmbUnit dtgLCUunit;
        private DTGLabelTextUnit dtgLTUprimaryDamp;
        private GroupBox gbCurrentOutput;
        private DTGLblCmbUnit dtgLCUAOReaction;
        private DTGLabelTextUnit dtgLTUAO_OverRangeValue;
        private DTGLabelTextUnit dtgLTUprimaryRangeLow;
        private DTGLabelTextUnit dtgLTUprimaryRangeHigh;
        private DTGLabelTextUnit dtgLTUAO_UnderRangeValue;
        private DTGLabel dtgLblLoopCurrent;
        private DTGLblCmbUnit dtgLblCmbUnit1;
        private GroupBox gbLimits;
        private DTGLabelTextUnit dtgLTUprimaryAlarmHIHI;
        private DTGLabelTextUnit dtgLTUprimaryWarningHI;
        private DTGLabelTextUnit dtgLTUprimaryWarningLO;
        private DTGLabelTextUnit dtgLTUprimaryAlarmLOLO;
        private GroupBox gbVariableSelection;
        private DTGLblCmbUnit dtgLCUquarternaryVariable;
        private DTGLblCmbUnit dtgLCUtertiaryVariable;
        private DTGLblCmbUnit dtgLCUsecondaryVariable;
        private GroupBox grpBxPipe;
        private DTGLblCmbUnit dtgLCUIsolation;
        private DTGLblCmbUnit dtgLCUQVUnit;
        private DTGLblCmbUnit dtgLCUTVUnit;
        private DTGLblCmbUnit dtgLCUSVUnit;
        private IContainer components = null;

        #endregion "Controls"

        #region "Constructor"

        /// <summary>
        ///     Constructor.<br />
        ///     Initializes a new instance of the Parameter_Setup class.
        /// </summary>
        public Parameter_Setup()
        {
            // Creates and lays out all child controls. Their captions start as resource ids and
            // stay that way until RefreshStrings is called.
            InitializeComponent();
        }

        #endregion "Constructor"

        #region "IView Interface"

        /// <summary>
        ///     Destroys this view
        /// </summary>
        /// <returns>ViewResult</returns>
        ViewResult IView.Destroy()
        {
            // Destroy may be called before SetAppletItemManagRef, so a missing item collection is
            // tolerated.
            if (null != objDtgItems)
                objDtgItems.Dispose();
            return ViewResult.OK;
        }

        /// <summary>
        ///     Hides this view. May be called by OnSetFocus().
        /// </summary>
        /// <returns>ViewResult</returns>
        ViewResult IView.Hide()
        {
            // Nothing is torn down on hide, so registered items and control state carry over to
            // the next Show.
            return ViewResult.OK;
        }

        /// <summary>
        ///     This function informs the view when an Applet Item has changed
        /// </summary>
        /// <param name="lAppletItemHandle">Handle to the Item that has changed</param>
        /// <param name="bShadowValue">true if new value was read from device, false if only local change was made</param>
        /// <param name="lStateInfo">Contains info about the Item change state</param>
        /// <param name="lUserLong">Contains user info if Item->NotifyChanged() was used to generate this call</param>
        /// <returns>TRUE if OK</returns>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            // The try also covers the item lookup, so any exception from the collection is traced
            // instead of reaching the framework.
            try
            {
                #region"HandleProtection"

                // Changes flagged with HandleProtection are ignored here, so writes this view
                // makes to its own items do not re-enter this handler.
                if (0 != (lStateInfo & (int)StateMask.HandleProtection))
                    return ViewResult.OK;

                // An unknown handle or an item with no name is not an error. The notification is
                // simply dropped.
                DTGSVItem objItem = objDtgItems.GetItemByHandle(lAppletItemHandle);
                if (null == objItem || null == objItem.ItemName)
                    return ViewResult.OK;

                #endregion"HandleProtection"

            // One scratch value is shared by every case. Each case assigns it before reading it,
            // so no value leaks from one case to the next.
            double dblTmp = 0;

                // Item names are matched by exact, case-sensitive string. A registered item with
                // no case here, such as MEASTYPE_RUI2 or SignallingType, falls to default and is
                // ignored.
                switch (objItem.ItemName.ToString ())
                {
                    #region"AO Reaction"
                    case "AO_REACTION":
                        // AO_REACTION is read as a number in the current culture, so the combo's
                        // stored value must parse with objCurrentCulture. If it does not, Convert
                        // throws and the outer catch logs it.
                        dblTmp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AO_REACTION"),objCurrentCulture.NumberFormat );
                        // A value of 0 shows the over-range box and hides the under-range box. Any
                        // other value, including negative ones, does the reverse. Both boxes sit
                        // at the same location, so exactly one of them should be visible at a
                        // time.
                        if (0 == dblTmp)
                        {
                            // Notifications may arrive off the UI thread. Control visibility must
                            // then be set through BeginInvoke, which queues the change rather than
                            // waiting for it.
                            if (this.InvokeRequired == true)
                            {
                                // The anonymous delegate captures this control. BeginInvoke posts
                                // the two visibility changes in call order, so on the UI thread
                                // the show runs before the matching hide.
                                MethodInvoker dele=delegate{this.AO_OverRange_Value_Visible(true);};
                                BeginInvoke(dele);
                            }
                            else
                                AO_OverRange_Value_Visible(true);
                            // InvokeRequired is checked again for each change. Both checks run in
                            // the same call on the same thread, so both changes take the same
                            // path.
                            if (this.InvokeRequired == true)
                            {
                                MethodInvoker dele=delegate{this.AO_UnderRange_Value_Visible(false);};
                                BeginInvoke(dele);
                            }
                            else 
                                AO_UnderRange_Value_Visible(false);
                        }
                        else
                        {
                            // This mirrors the zero branch with the values swapped. For example, a
                            // reaction value of 1 or -1 hides the over-range box and shows the
                            // under-range box.
                            if (this.InvokeRequired == true)
                            {
                                MethodInvoker dele=delegate{this.AO_OverRange_Value_Visible(false);};
                                BeginInvoke(dele);
                            }
                            else
                                AO_OverRange_Value_Visible(false);
                            if (this.InvokeRequired == true)
                            {
                                MethodInvoker dele=delegate{this.AO_UnderRange_Value_Visible(true);};
                                BeginInvoke(dele);
                            }
                            else
                                AO_UnderRange_Value_Visible(true);
                        }
                        break;

                    #endregion"AO Reaction"

                    #region"Error Signaling"
                    case "ErrorSignaling":
                        // ErrorSignalingText is re-written only when the change came from the
                        // device (Shadow bit). A purely local edit leaves the text item as it is.
                        if (0 != (lStateInfo & (int)StateMask.Shadow))
                        {
                            // The text item's current value is parsed as a number and written
                            // back. If the text does not parse, Convert throws and the rest of
                            // this case, including the combo update below, is skipped for this
                            // notification.
                            dblTmp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("ErrorSignalingText"),objCurrentCulture.NumberFormat );
                            objDtgItems.PutItemValue("ErrorSignalingText", dblTmp);
                        }
                        // Unlike the text update above, the combo index is recomputed on every
                        // change, whether it came from the device or from a local edit.
                        dblTmp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("ErrorSignaling"),objCurrentCulture.NumberFormat );
                        // Maps the numeric ErrorSignaling value to a combo index. For example, -5
                        // or 0 gives 0, 50 gives 1, and 120 or more gives 2. The boundary 120
                        // itself falls in the last band.
                        if (0 >= dblTmp)
                        {
                            objDtgItems.PutItemValue("ErrorSignalingCombo", 0);
                        }
                        else
                            if (120 > dblTmp)
                        {
                            // Band 1 covers only values strictly between 0 and 120, for example
                            // 0.5 or 119.9.
                            objDtgItems.PutItemValue("ErrorSignalingCombo", 1);
                        }
                        else
                        {
                            objDtgItems.PutItemValue("ErrorSignalingCombo", 2);
                        }
                        break;

                    #endregion"Error Signaling"

                    #region"CFG_PV_SELECT"
                    case "CFG_PV_SELECT":
                        // This reacts only to values read from the device, not to the user's own
                        // selection in the combo.
                        if (0 != (lStateInfo & (int)StateMask.Shadow))
                        {
                            // Any selection other than 5 writes nothing, so a unit restriction
                            // written earlier stays as it was.
                            dblTmp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_PV_SELECT"),objCurrentCulture.NumberFormat );
                            // When the primary variable selection is 5, the PRIMARY_UNITS choice
                            // is limited by writing the object-limit array first. The unit is then
                            // forced to 37. The limit is written before the value so that the new
                            // value lies within the new limit.
                            if (5 == dblTmp)
                            {
                                intPrimaryUnitsLimit = new int[] { 0, 0, 0, 0, 0, 255, 0, 0, 0, 0, 0 };
                                // This name is registered with DataTypeId.ObjectLimit in
                                // SetAppletItemManagRef. An int array is passed to the same
                                // PutItemValue call that plain values use.
                                objDtgItems.PutItemValue( "&&ObjectLimit&&PRIMARY_UNITS", intPrimaryUnitsLimit);
                                objDtgItems.PutItemValue("PRIMARY_UNITS", (int)Constants.EnumMeasurementUnits.OHM);
                            }
                        }
                        break;
                    #endregion"CFG_PV_SELECT"

                    #region"Connect"
                    case "&&private&&Connect":
                        {
                            // On connect, or when the state is unknown, the same unit restriction
                            // is reapplied from the current CFG_PV_SELECT. This keeps it in force
                            // even if no shadow change of CFG_PV_SELECT arrives.
                            var objState = (ConnectState) System.Convert.ToInt16(objDtgItems.GetItemCurrentValue("&&private&&Connect"), objCurrentCulture.NumberFormat);
                            // Any connect state other than these two leaves the unit limit and
                            // PRIMARY_UNITS untouched.
                            if ((objState == ConnectState.STATE_CONNECT) || (objState == ConnectState.STATE_UNKNOWN))
                            {
                            // These steps repeat the CFG_PV_SELECT case exactly. A change to the
                            // limit array or the forced unit must be made in both places.
                            dblTmp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_PV_SELECT"), objCurrentCulture.NumberFormat);
                            if (5 == dblTmp)
                            {
                                intPrimaryUnitsLimit = new int[] { 0, 0, 0, 0, 0, 255, 0, 0, 0, 0, 0 };
                                objDtgItems.PutItemValue("&&ObjectLimit&&PRIMARY_UNITS", intPrimaryUnitsLimit);
                                objDtgItems.PutItemValue("PRIMARY_UNITS", (int)Constants.EnumMeasurementUnits.OHM);
                            }
                        }
					}
                        break;
                    #endregion"Connect"
                    // Notifications for any other item are accepted and need no reaction from this
                    // view.
                    default:
                        break;
                }
            }
            catch (Exception objException)
            {
                // Any failure is only traced. OK is still returned, so the framework never sees an
                // error from this view.
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.Error, objException.Message + objException.StackTrace);
                // This return is reached only from the catch. It keeps the result identical to the
                // normal path.
                return ViewResult.OK;
            }
            return ViewResult.OK;
        }

        /// <summary>
        ///     This view sets the SVItemManager Reference
        /// </summary>
        /// <param name="lViewHandle">Handle of this view</param>
        /// <param name="clsAppletItemManager">Applet Item Manager reference</param>
        /// <returns>ViewResult</returns>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            // Only NullReferenceException is caught here. Any other exception thrown during
            // construction or registration propagates to the host.
            try
            {
                // This must run first, because the DTGItems property used in the registrations
                // below returns objDtgItems.
                objDtgItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                // This stays true only if every Register call below returns an item.
                bool bRetVal = true;
                // Each failed registration is logged on its own and the remaining ones are still
                // attempted. One failure does not stop the rest.
                if (null == DTGItems.Register(DataTypeId.Float, "AO_REACTION", false, DTGSVItemType.ConcreteWrite))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object AO_REACTION");
                    bRetVal = false;
                }
                if (null == DTGItems.Register(DataTypeId.Float, "ErrorSignalingCombo", false, DTGSVItemType.ConcreteWrite))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object ErrorSignalingCombo");
                    bRetVal = false;
                }
                if (null == DTGItems.Register(DataTypeId.String, "ErrorSignalingText", false, DTGSVItemType.ConcreteWrite))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object ErrorSignalingText");
                    bRetVal = false;
                }
                if (null == DTGItems.Register(DataTypeId.Float, "ErrorSignaling", false, DTGSVItemType.ConcreteWrite))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object ErrorSignaling");
                    bRetVal = false;
                }
                if (null == DTGItems.Register(DataTypeId.String, "PRIMARY_RANGE_LOW", false, DTGSVItemType.ConcreteWrite))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object PRIMARY_RANGE_LOW");
                    bRetVal = false;
                }
                if (null == DTGItems.Register(DataTypeId.String, "PRIMARY_RANGE_HIGH", false, DTGSVItemType.ConcreteWrite))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object PRIMARY_RANGE_HIGH");
                    bRetVal = false;
                }
                // MEASTYPE_RUI2 and SignallingType are registered here, but NotifyChanged has no
                // case for them. Their changes reach the default branch.
                if (null == DTGItems.Register(DataTypeId.Float, "MEASTYPE_RUI2", false, DTGSVItemType.ConcreteWrite))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object: MEASTYPE_RUI2");
                    bRetVal = false;
                }
                if (null == DTGItems.Register(DataTypeId.Byte, "SignallingType", false, DTGSVItemType.ConcreteWrite))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object: SignallingType");
                    bRetVal = false;
                }
                // DTGItems and objDtgItems refer to the same collection, so the calls before and
                // after this point register into one place.
                if (null == objDtgItems.Register(DataTypeId.Float, "PRIMARY_UNITS", false, DTGSVItemType.ConcreteWrite))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object PRIMARY_UNITS");
                    bRetVal = false;
                }
                // This registration must succeed for the unit-limit writes in NotifyChanged to
                // reach the item manager.
                if (null == objDtgItems.Register(DataTypeId.ObjectLimit, "&&ObjectLimit&&PRIMARY_UNITS", false, DTGSVItemType.ConcreteWrite))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to register Object Limit Item PRIMARY_UNITS");
                    bRetVal = false;
                }
                if (null == objDtgItems.Register(DataTypeId.Float, "CFG_PV_SELECT", false, DTGSVItemType.ConcreteWrite))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object: SignallingType");
                    bRetVal = false;
                }
                if (null == objDtgItems.Register(DataTypeId.Float, "&&private&&Connect", false, DTGSVItemType.ConcreteWrite))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object: PRIV_APPLETITEM_CONNECT");
                    bRetVal = false;
                }
                // A summary error is logged when any registration failed, but the method still
                // returns OK. Only a NullReferenceException produces Fail.
                if (false == bRetVal)
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Objects in Parameter-setup");
                // The item collection stays assigned even when some registrations failed, so later
                // notifications still use it.
                return ViewResult.OK;
            }
            catch (NullReferenceException Ex)
            {
                // The collection may already be assigned when this is thrown, so a Fail result
                // does not guarantee that objDtgItems is null.
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.Error, Ex.Message + Ex.StackTrace);
                return ViewResult.Fail;
            }
        }

        /// <summary>
        ///     Shows this view. May be called by OnGetFocus().
        /// </summary>
        /// <returns>ViewResult</returns>
        ViewResult IView.Show()
        {
            // Showing needs no work, because control values are bound through their object names
            // rather than filled in here.
            return ViewResult.OK;
        }

        #endregion "IView Interface"

        #region "Properties"

        /// <summary>
        /// This exposes the item collection created in SetAppletItemManagRef. It is null until that
        /// call has been made.
        /// </summary>
        internal DTGSVItems DTGItems
        {
            get
            {
                // Returns the live field, not a copy. Callers see a disposed collection after
                // Destroy.
                return objDtgItems;
            }
        }

        #endregion "Properties"

        #region "Functions"

        /// <summary>
        /// This must be called on the UI thread. NotifyChanged marshals through BeginInvoke when
        /// needed.
        /// </summary>
        internal void AO_OverRange_Value_Visible(bool value)
        {
            dtgLTUAO_OverRangeValue.Visible = value;
        }

        /// <summary>
        /// This is the counterpart for the under-range box and has the same UI-thread requirement.
        /// NotifyChanged always sets both boxes in one pass.
        /// </summary>
        internal void AO_UnderRange_Value_Visible(bool value)
        {
            dtgLTUAO_UnderRangeValue.Visible = value;
        }

        /// <summary>
        /// This re-translates captions after a language switch. Group boxes take the texts of their
        /// designer resource ids.
        /// </summary>
        internal void RefreshStrings(IAlwaysView objAlwaysView)
        {
            #region LanguageSwitchingResourceA4

            #region "LanguageSupport"

            // Without a view to load strings from, captions are left unchanged.
            if (null == objAlwaysView)
                return;
            // The loop-current label is looked up through its own LabelTextID. Every other text
            // below uses a fixed resource id.
            dtgLblLoopCurrent.Caption = objAlwaysView.LoadResString(dtgLblLoopCurrent.LabelTextID);
            gbMeasurementType.Text = objAlwaysView.LoadResString("DTM_MEASURMENT_TYPE");
            gbVariableSelection.Text = objAlwaysView.LoadResString("DTM_DEV_VAR_SEL");
            gbLimits.Text = objAlwaysView.LoadResString("DTM_LIMITS");
            grpBxPipe.Text = objAlwaysView.LoadResString("DTM_PIPE");
            gbCurrentOutput.Text = objAlwaysView.LoadResString("DTM_CURRENT_OUTPUT");
            gbMeasurementType.Text = objAlwaysView.LoadResString("DTM_MEASURMENT_TYPE");
            dtgLTUprimaryDamp.CaptionUnit = objAlwaysView.LoadResString("DTM_UNIT_S");
// Both AO value boxes get the same unit caption, so the text stays right whichever of them is
// visible.
dtgLTUAO_OverRangeValue.CaptionUnit = objAlwaysView.LoadResString("DTM_UNIT_MA");
            dtgLTUAO_UnderRangeValue.CaptionUnit = objAlwaysView.LoadResString("DTM_UNIT_MA");
            // The id loaded here matches the label id the designer set for this combo.
            dtgLCUIsolation.CaptionUnit = objAlwaysView.LoadResString("DTM_ISOLATION");
            // Combo widths are set here, after the captions are loaded. They replace the 280 set
            // in the designer: 200 for the variable and unit combos, and 153 for the AO reaction
            // combo.
            dtgLblCmbUnit1.ComboWidth = 200;
            dtgLCUunit.ComboWidth = 200;
            dtgLCUAOReaction.ComboWidth = 153;
            dtgLCUsecondaryVariable.ComboWidth = 200;
            dtgLCUtertiaryVariable.ComboWidth = 200;
            dtgLCUquarternaryVariable.ComboWidth = 200;

            #endregion "LanguageSupport"
            #endregion LanguageSwitchingResourceA4
        }

        #region "GUI Event Methods"

        #endregion "GUI Event Methods"

        #endregion "Functions"

        #region"DynamicRefreshOfantechFramworkIssue"

        /// <summary>
        /// Resource lookups are delegated to the parent control. The cast throws
        /// InvalidCastException if the parent does not implement IResource, and it fails with a
        /// null Parent.
        /// </summary>
        Icon IResource.GetIconFromResource(string ResourceId)
        {
            // Whatever the parent returns is passed through unchanged, including null.
            return ((IResource)Parent).GetIconFromResource(ResourceId);
        }

        Image IResource.GetImageFromResource(string ResourceId)
        {
            // The lookup goes to the parent in the same way, so the same rules about a missing or
            // non-IResource parent apply.
            return ((IResource)Parent).GetImageFromResource(ResourceId);
        }

        string IResource.GetTextFromResource(string ResourceId)
        {
            // Text lookups follow the same forwarding as icons and images.
            return ((IResource)Parent).GetTextFromResource(ResourceId);
        }

        /// <summary>
        /// This call is accepted and ignored, so this page takes no extra steps when started from a
        /// setup sequence.
        /// </summary>
        void IResource.IsLaunchedFromEasySetUp()
        {
        }

        /// <summary>
        /// The assigned value is discarded. Nothing in this control depends on how it was launched.
        /// </summary>
        bool IResource.IsLaunchedfromMDI
        {
            set
            {}
        }

        /// <summary>
        /// Audit events are accepted and dropped. Nothing is recorded for parameter changes made on
        /// this page.
        /// </summary>
        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
        }

        /// <summary>
        /// Data-state updates have no effect on these controls' display.
        /// </summary>
        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {
        }

        /// <summary>
        /// The ref parameters are left untouched, so the caller reads back the same values it
        /// passed in.
        /// </summary>
        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
        }

        #endregion"   "

        #region "Component Designer generated code"

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here. objDtgItems is released in
            // IView.Destroy, not in this method.
            if (disposing && components != null)
            {
                // This container holds only designer components. The child controls are released
                // by base.Dispose through the Controls collection.
                components.Dispose();
            }
            // The base call must run even when disposing is false, so that the UserControl's own
            // cleanup happens.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds five group boxes stacked at x 18, at y 13, 133, 224, 345 and 436. The over-range
        /// and under-range boxes share location 414,21 in the current-output group, and both start
        /// visible until the first AO_REACTION notification. The secondary, tertiary and quaternary
        /// unit combos are created with Enabled false. Group texts and captions are resource ids
        /// until RefreshStrings replaces them.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbMeasurementType = new GroupBox();
            this.dtgLblLoopCurrent = new DTGLabel();
            this.dtgLblCmbUnit1 = new DTGLblCmbUnit();
            this.dtgLTUprimaryDamp = new DTGLabelTextUnit();
            this.dtgLCUunit = new DTGLblCmbUnit();
            this.gbCurrentOutput = new GroupBox();
            this.dtgLTUAO_UnderRangeValue = new DTGLabelTextUnit();
            this.dtgLTUprimaryRangeHigh = new DTGLabelTextUnit();
            this.dtgLTUprimaryRangeLow = new DTGLabelTextUnit();
            this.dtgLTUAO_OverRangeValue = new DTGLabelTextUnit();
            this.dtgLCUAOReaction = new DTGLblCmbUnit();
            this.gbLimits = new GroupBox();
            this.dtgLTUprimaryAlarmHIHI = new DTGLabelTextUnit();
            this.dtgLTUprimaryWarningHI = new DTGLabelTextUnit();
            this.dtgLTUprimaryWarningLO = new DTGLabelTextUnit();
            this.dtgLTUprimaryAlarmLOLO = new DTGLabelTextUnit();
            this.gbVariableSelection = new GroupBox();
            this.dtgLCUQVUnit = new DTGLblCmbUnit();
            this.dtgLCUTVUnit = new DTGLblCmbUnit();
            this.dtgLCUSVUnit = new DTGLblCmbUnit();
            this.dtgLCUquarternaryVariable = new DTGLblCmbUnit();
            this.dtgLCUtertiaryVariable = new DTGLblCmbUnit();
            this.dtgLCUsecondaryVariable = new DTGLblCmbUnit();
            this.grpBxPipe = new GroupBox();
            this.dtgLCUIsolation = new DTGLblCmbUnit();
            this.gbMeasurementType.SuspendLayout();
            this.gbCurrentOutput.SuspendLayout();
            this.gbLimits.SuspendLayout();
            this.gbVariableSelection.SuspendLayout();
            this.grpBxPipe.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbMeasurementType
            // 
            this.gbMeasurementType.Controls.Add(this.dtgLblLoopCurrent);
            this.gbMeasurementType.Controls.Add(this.dtgLblCmbUnit1);
            this.gbMeasurementType.Controls.Add(this.dtgLTUprimaryDamp);
            this.gbMeasurementType.Controls.Add(this.dtgLCUunit);
            this.gbMeasurementType.Location = new Point(18, 13);
            this.gbMeasurementType.Name = "gbMeasurementType";
            this.gbMeasurementType.Size = new Size(597, 113);
            this.gbMeasurementType.TabIndex = 0;
            this.gbMeasurementType.TabStop = false;
            this.gbMeasurementType.Text = "DTM_MEASURMENT_TYPE";
            // 
            // dtgLblLoopCurrent
            // 
            this.dtgLblLoopCurrent.AutoSize = true;
            this.dtgLblLoopCurrent.Caption = "DTM_LOOP_CURRENT";
            this.dtgLblLoopCurrent.LabelTextID = "DTM_LOOP_CURRENT";
            this.dtgLblLoopCurrent.Location = new Point(422, 22);
            this.dtgLblLoopCurrent.Name = "dtgLblLoopCurrent";
            this.dtgLblLoopCurrent.ObjectNameLabel = "";
            this.dtgLblLoopCurrent.SetPrecision = 0;
            this.dtgLblLoopCurrent.Size = new Size(125, 13);
            this.dtgLblLoopCurrent.TabIndex = 9;
            this.dtgLblLoopCurrent.Text = "DTM_LOOP_CURRENT";
            this.dtgLblLoopCurrent.ToolTipTextID = "";
            // 
            // dtgLblCmbUnit1
            // 
            this.dtgLblCmbUnit1.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgLblCmbUnit1.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLblCmbUnit1.AutoCompleteMode = AutoCompleteMode.None;
            this.dtgLblCmbUnit1.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.dtgLblCmbUnit1.BackColorControl = SystemColors.Window;
            this.dtgLblCmbUnit1.CaptionLabel = "DTM_PRIVARIABLE";
            this.dtgLblCmbUnit1.CaptionUnit = null;
            this.dtgLblCmbUnit1.ComboWidth = 280;
            this.dtgLblCmbUnit1.CycleTimeCombo = 0;
            this.dtgLblCmbUnit1.DataSource = null;
            this.dtgLblCmbUnit1.DrawMode = DrawMode.Normal;
            this.dtgLblCmbUnit1.DropDownHeight = 106;
            this.dtgLblCmbUnit1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dtgLblCmbUnit1.DropDownWidth = 156;
            this.dtgLblCmbUnit1.Editable = true;
            this.dtgLblCmbUnit1.FlatStyle = FlatStyle.Standard;
            this.dtgLblCmbUnit1.FormatInfo = null;
            this.dtgLblCmbUnit1.FormattingEnabled = true;
            this.dtgLblCmbUnit1.IntegralHeight = true;
            this.dtgLblCmbUnit1.ItemHeight = 13;
            this.dtgLblCmbUnit1.LabelTextId = "DTM_PRIVARIABLE";
            this.dtgLblCmbUnit1.LeftCombo = 170;
            this.dtgLblCmbUnit1.LeftLabel = 0;
            this.dtgLblCmbUnit1.LeftUnit = 456;
            this.dtgLblCmbUnit1.Location = new Point(8, 22);
            this.dtgLblCmbUnit1.MaxDropDownItems = 8;
            this.dtgLblCmbUnit1.MaxLength = 0;
            this.dtgLblCmbUnit1.Name = "dtgLblCmbUnit1";
            this.dtgLblCmbUnit1.ObjectNameCombo = "CFG_PV_SELECT";
            this.dtgLblCmbUnit1.ObjectNameUnit = "Unit";
            this.dtgLblCmbUnit1.RegisterStatusCombo = false;
            this.dtgLblCmbUnit1.RegisterStatusUnit = false;
            this.dtgLblCmbUnit1.SelectedIndex = -1;
            this.dtgLblCmbUnit1.SelectedItem = null;
            this.dtgLblCmbUnit1.SelectedValue = null;
            this.dtgLblCmbUnit1.SetIcon = ComboParameterIcon.Default;
            this.dtgLblCmbUnit1.ShowIcon = true;
            this.dtgLblCmbUnit1.Size = new Size(450, 21);
            this.dtgLblCmbUnit1.Sorted = false;
            this.dtgLblCmbUnit1.SuppressResize = true;
            this.dtgLblCmbUnit1.TabIndex = 0;
            this.dtgLblCmbUnit1.ToolTipIcon = null;
            this.dtgLblCmbUnit1.ToolTipText = "";
            this.dtgLblCmbUnit1.UnitTextId = "";
            this.dtgLblCmbUnit1.VisibleLabel = true;
            this.dtgLblCmbUnit1.VisibleUnit = false;
            this.dtgLblCmbUnit1.WidthLabel = 140;
            this.dtgLblCmbUnit1.WidthUnit = 41;
            // 
            // dtgLTUprimaryDamp
            // 
            this.dtgLTUprimaryDamp.AcceptsReturn = false;
            this.dtgLTUprimaryDamp.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgLTUprimaryDamp.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLTUprimaryDamp.AutoCompleteMode = AutoCompleteMode.None;
            this.dtgLTUprimaryDamp.AutoCompleteSource = AutoCompleteSource.None;
            this.dtgLTUprimaryDamp.AutoSize = true;
            this.dtgLTUprimaryDamp.BackColorControl = SystemColors.Window;
            this.dtgLTUprimaryDamp.BorderStyle = BorderStyle.Fixed3D;
            this.dtgLTUprimaryDamp.CaptionLabel = "DTM_DAMPING";
            this.dtgLTUprimaryDamp.CaptionUnit = "DTM_UNIT_S";
            this.dtgLTUprimaryDamp.CharacterCasing = CharacterCasing.Normal;
            this.dtgLTUprimaryDamp.CycleTimeText = 0;
            this.dtgLTUprimaryDamp.CycleTimeUnit = 0;
            this.dtgLTUprimaryDamp.HideSelection = true;
            this.dtgLTUprimaryDamp.LabelTextId = "DTM_DAMPING";
            this.dtgLTUprimaryDamp.LeftLabel = 0;
            this.dtgLTUprimaryDamp.LeftText = 170;
            this.dtgLTUprimaryDamp.LeftUnit = 376;
            this.dtgLTUprimaryDamp.Lines = new string[0];
            this.dtgLTUprimaryDamp.Location = new Point(8, 78);
            this.dtgLTUprimaryDamp.MaxLength = 32767;
            this.dtgLTUprimaryDamp.MaxLimt = "";
            this.dtgLTUprimaryDamp.MinLimt = "";
            this.dtgLTUprimaryDamp.Multiline = false;
            this.dtgLTUprimaryDamp.Name = "dtgLTUprimaryDamp";
            this.dtgLTUprimaryDamp.ObjectNameDispVal = "";
            this.dtgLTUprimaryDamp.ObjectNameText = "PRIMARY_DAMP";
            this.dtgLTUprimaryDamp.ObjectNameUnit = "";
            this.dtgLTUprimaryDamp.PasswordChar = '\0';
            this.dtgLTUprimaryDamp.ReadOnly = false;
            this.dtgLTUprimaryDamp.RegisterStatusText = false;
            this.dtgLTUprimaryDamp.RegisterStatusUnit = false;
            this.dtgLTUprimaryDamp.ScrollBars = ScrollBars.None;
            this.dtgLTUprimaryDamp.SetIcon = ParameterIcon.Default;
            this.dtgLTUprimaryDamp.SetPrecision = 2;
            this.dtgLTUprimaryDamp.ShowIcon = true;
            this.dtgLTUprimaryDamp.Size = new Size(412, 20);
            this.dtgLTUprimaryDamp.SuppressResize = true;
            this.dtgLTUprimaryDamp.TabIndex = 2;
            this.dtgLTUprimaryDamp.TextAlign = HorizontalAlignment.Right;
            this.dtgLTUprimaryDamp.TextWidth = 200;
            this.dtgLTUprimaryDamp.ToolTipIcon = null;
            this.dtgLTUprimaryDamp.ToolTipText = "";
            this.dtgLTUprimaryDamp.UnitTextId = "";
            this.dtgLTUprimaryDamp.UseSystemPasswordChar = false;
            this.dtgLTUprimaryDamp.VisibleLabel = true;
            this.dtgLTUprimaryDamp.VisibleUnit = true;
            this.dtgLTUprimaryDamp.WidthLabel = 140;
            this.dtgLTUprimaryDamp.WidthUnit = 35;
            this.dtgLTUprimaryDamp.WordWrap = true;
            // 
            // dtgLCUunit
            // 
            this.dtgLCUunit.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgLCUunit.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLCUunit.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.dtgLCUunit.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.dtgLCUunit.BackColorControl = SystemColors.Window;
            this.dtgLCUunit.CaptionLabel = "DTM_UNIT";
            this.dtgLCUunit.CaptionUnit = null;
            this.dtgLCUunit.ComboWidth = 280;
            this.dtgLCUunit.CycleTimeCombo = 0;
            this.dtgLCUunit.DataSource = null;
            this.dtgLCUunit.DrawMode = DrawMode.Normal;
            this.dtgLCUunit.DropDownHeight = 106;
            this.dtgLCUunit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dtgLCUunit.DropDownWidth = 90;
            this.dtgLCUunit.Editable = true;
            this.dtgLCUunit.FlatStyle = FlatStyle.Standard;
            this.dtgLCUunit.FormatInfo = null;
            this.dtgLCUunit.FormattingEnabled = true;
            this.dtgLCUunit.IntegralHeight = true;
            this.dtgLCUunit.ItemHeight = 13;
            this.dtgLCUunit.LabelTextId = "DTM_UNIT";
            this.dtgLCUunit.LeftCombo = 170;
            this.dtgLCUunit.LeftLabel = 0;
            this.dtgLCUunit.LeftUnit = 456;
            this.dtgLCUunit.Location = new Point(8, 49);
            this.dtgLCUunit.MaxDropDownItems = 8;
            this.dtgLCUunit.MaxLength = 0;
            this.dtgLCUunit.Name = "dtgLCUunit";
            this.dtgLCUunit.ObjectNameCombo = "PRIMARY_UNITS";
            this.dtgLCUunit.ObjectNameUnit = "Unit";
            this.dtgLCUunit.RegisterStatusCombo = false;
            this.dtgLCUunit.RegisterStatusUnit = false;
            this.dtgLCUunit.SelectedIndex = -1;
            this.dtgLCUunit.SelectedItem = null;
            this.dtgLCUunit.SelectedValue = null;
            this.dtgLCUunit.SetIcon = ComboParameterIcon.Default;
            this.dtgLCUunit.ShowIcon = true;
            this.dtgLCUunit.Size = new Size(450, 21);
            this.dtgLCUunit.Sorted = false;
            this.dtgLCUunit.SuppressResize = true;
            this.dtgLCUunit.TabIndex = 1;
            this.dtgLCUunit.ToolTipIcon = null;
            this.dtgLCUunit.ToolTipText = "";
            this.dtgLCUunit.UnitTextId = "";
            this.dtgLCUunit.VisibleLabel = true;
            this.dtgLCUunit.VisibleUnit = false;
            this.dtgLCUunit.WidthLabel = 140;
            this.dtgLCUunit.WidthUnit = 41;
            // 
            // gbCurrentOutput
            // 
            this.gbCurrentOutput.Controls.Add(this.dtgLTUAO_UnderRangeValue);
            this.gbCurrentOutput.Controls.Add(this.dtgLTUprimaryRangeHigh);
            this.gbCurrentOutput.Controls.Add(this.dtgLTUprimaryRangeLow);
            this.gbCurrentOutput.Controls.Add(this.dtgLTUAO_OverRangeValue);
            this.gbCurrentOutput.Controls.Add(this.dtgLCUAOReaction);
            this.gbCurrentOutput.Location = new Point(18, 133);
            this.gbCurrentOutput.Name = "gbCurrentOutput";
            this.gbCurrentOutput.Size = new Size(597, 85);
            this.gbCurrentOutput.TabIndex = 1;
            this.gbCurrentOutput.TabStop = false;
            this.gbCurrentOutput.Text = "DTM_CURRENT_OUTPUT";
            // 
            // dtgLTUAO_UnderRangeValue
            // 
            this.dtgLTUAO_UnderRangeValue.AcceptsReturn = false;
            this.dtgLTUAO_UnderRangeValue.AlignmentLabel = ContentAlignment.MiddleRight;
            this.dtgLTUAO_UnderRangeValue.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLTUAO_UnderRangeValue.AutoCompleteMode = AutoCompleteMode.None;
            this.dtgLTUAO_UnderRangeValue.AutoCompleteSource = AutoCompleteSource.None;
            this.dtgLTUAO_UnderRangeValue.AutoSize = true;
            this.dtgLTUAO_UnderRangeValue.BackColorControl = SystemColors.Window;
            this.dtgLTUAO_UnderRangeValue.BorderStyle = BorderStyle.Fixed3D;
            this.dtgLTUAO_UnderRangeValue.CaptionLabel = "";
            this.dtgLTUAO_UnderRangeValue.CaptionUnit = "DTM_UNIT_MA";
            this.dtgLTUAO_UnderRangeValue.CharacterCasing = CharacterCasing.Normal;
            this.dtgLTUAO_UnderRangeValue.CycleTimeText = 0;
            this.dtgLTUAO_UnderRangeValue.CycleTimeUnit = 0;
            this.dtgLTUAO_UnderRangeValue.HideSelection = true;
            this.dtgLTUAO_UnderRangeValue.LabelTextId = "";
            this.dtgLTUAO_UnderRangeValue.LeftLabel = 0;
            this.dtgLTUAO_UnderRangeValue.LeftText = 24;
            this.dtgLTUAO_UnderRangeValue.LeftUnit = 131;
            this.dtgLTUAO_UnderRangeValue.Lines = new string[0];
            this.dtgLTUAO_UnderRangeValue.Location = new Point(414, 21);
            this.dtgLTUAO_UnderRangeValue.MaxLength = 32767;
            this.dtgLTUAO_UnderRangeValue.MaxLimt = "";
            this.dtgLTUAO_UnderRangeValue.MinLimt = "";
            this.dtgLTUAO_UnderRangeValue.Multiline = false;
            this.dtgLTUAO_UnderRangeValue.Name = "dtgLTUAO_UnderRangeValue";
            this.dtgLTUAO_UnderRangeValue.ObjectNameDispVal = "";
            this.dtgLTUAO_UnderRangeValue.ObjectNameText = "AO_UNDERRANGE_VALUE";
            this.dtgLTUAO_UnderRangeValue.ObjectNameUnit = "";
            this.dtgLTUAO_UnderRangeValue.PasswordChar = '\0';
            this.dtgLTUAO_UnderRangeValue.ReadOnly = false;
            this.dtgLTUAO_UnderRangeValue.RegisterStatusText = false;
            this.dtgLTUAO_UnderRangeValue.RegisterStatusUnit = false;
            this.dtgLTUAO_UnderRangeValue.ScrollBars = ScrollBars.None;
            this.dtgLTUAO_UnderRangeValue.SetIcon = ParameterIcon.Default;
            this.dtgLTUAO_UnderRangeValue.SetPrecision = 2;
            this.dtgLTUAO_UnderRangeValue.ShowIcon = true;
            this.dtgLTUAO_UnderRangeValue.Size = new Size(157, 20);
            this.dtgLTUAO_UnderRangeValue.SuppressResize = false;
            this.dtgLTUAO_UnderRangeValue.TabIndex = 1;
            this.dtgLTUAO_UnderRangeValue.TextAlign = HorizontalAlignment.Right;
            this.dtgLTUAO_UnderRangeValue.TextWidth = 101;
            this.dtgLTUAO_UnderRangeValue.ToolTipIcon = null;
            this.dtgLTUAO_UnderRangeValue.ToolTipText = "";
            this.dtgLTUAO_UnderRangeValue.UnitTextId = "";
            this.dtgLTUAO_UnderRangeValue.UseSystemPasswordChar = false;
            this.dtgLTUAO_UnderRangeValue.VisibleLabel = false;
            this.dtgLTUAO_UnderRangeValue.VisibleUnit = true;
            this.dtgLTUAO_UnderRangeValue.WidthLabel = 45;
            this.dtgLTUAO_UnderRangeValue.WidthUnit = 25;
            this.dtgLTUAO_UnderRangeValue.WordWrap = true;
            // 
            // dtgLTUprimaryRangeHigh
            // 
            this.dtgLTUprimaryRangeHigh.AcceptsReturn = false;
            this.dtgLTUprimaryRangeHigh.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgLTUprimaryRangeHigh.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLTUprimaryRangeHigh.AutoCompleteMode = AutoCompleteMode.None;
            this.dtgLTUprimaryRangeHigh.AutoCompleteSource = AutoCompleteSource.None;
            this.dtgLTUprimaryRangeHigh.AutoSize = true;
            this.dtgLTUprimaryRangeHigh.BackColorControl = SystemColors.Window;
            this.dtgLTUprimaryRangeHigh.BorderStyle = BorderStyle.Fixed3D;
            this.dtgLTUprimaryRangeHigh.CaptionLabel = "DTM_TO";
            this.dtgLTUprimaryRangeHigh.CaptionUnit = null;
            this.dtgLTUprimaryRangeHigh.CharacterCasing = CharacterCasing.Normal;
            this.dtgLTUprimaryRangeHigh.CycleTimeText = 0;
            this.dtgLTUprimaryRangeHigh.CycleTimeUnit = 0;
            this.dtgLTUprimaryRangeHigh.HideSelection = true;
            this.dtgLTUprimaryRangeHigh.LabelTextId = "DTM_TO";
            this.dtgLTUprimaryRangeHigh.LeftLabel = 0;
            this.dtgLTUprimaryRangeHigh.LeftText = 70;
            this.dtgLTUprimaryRangeHigh.LeftUnit = 176;
            this.dtgLTUprimaryRangeHigh.Lines = new string[0];
            this.dtgLTUprimaryRangeHigh.Location = new Point(366, 47);
            this.dtgLTUprimaryRangeHigh.MaxLength = 32767;
            this.dtgLTUprimaryRangeHigh.MaxLimt = "";
            this.dtgLTUprimaryRangeHigh.MinLimt = "";
            this.dtgLTUprimaryRangeHigh.Multiline = false;
            this.dtgLTUprimaryRangeHigh.Name = "dtgLTUprimaryRangeHigh";
            this.dtgLTUprimaryRangeHigh.ObjectNameDispVal = "";
            this.dtgLTUprimaryRangeHigh.ObjectNameText = "PRIMARY_RANGE_HIGH";
            this.dtgLTUprimaryRangeHigh.ObjectNameUnit = "PRIMARY_RANGE_UNITS";
            this.dtgLTUprimaryRangeHigh.PasswordChar = '\0';
            this.dtgLTUprimaryRangeHigh.ReadOnly = false;
            this.dtgLTUprimaryRangeHigh.RegisterStatusText = false;
            this.dtgLTUprimaryRangeHigh.RegisterStatusUnit = false;
            this.dtgLTUprimaryRangeHigh.ScrollBars = ScrollBars.None;
            this.dtgLTUprimaryRangeHigh.SetIcon = ParameterIcon.Default;
            this.dtgLTUprimaryRangeHigh.SetPrecision = 2;
            this.dtgLTUprimaryRangeHigh.ShowIcon = true;
            this.dtgLTUprimaryRangeHigh.Size = new Size(208, 20);
            this.dtgLTUprimaryRangeHigh.SuppressResize = true;
            this.dtgLTUprimaryRangeHigh.TabIndex = 5;
            this.dtgLTUprimaryRangeHigh.TextAlign = HorizontalAlignment.Right;
            this.dtgLTUprimaryRangeHigh.TextWidth = 100;
            this.dtgLTUprimaryRangeHigh.ToolTipIcon = null;
            this.dtgLTUprimaryRangeHigh.ToolTipText = "";
            this.dtgLTUprimaryRangeHigh.UnitTextId = "";
            this.dtgLTUprimaryRangeHigh.UseSystemPasswordChar = false;
            this.dtgLTUprimaryRangeHigh.VisibleLabel = true;
            this.dtgLTUprimaryRangeHigh.VisibleUnit = true;
            this.dtgLTUprimaryRangeHigh.WidthLabel = 40;
            this.dtgLTUprimaryRangeHigh.WidthUnit = 31;
            this.dtgLTUprimaryRangeHigh.WordWrap = true;
            // 
            // dtgLTUprimaryRangeLow
            // 
            this.dtgLTUprimaryRangeLow.AcceptsReturn = false;
            this.dtgLTUprimaryRangeLow.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgLTUprimaryRangeLow.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLTUprimaryRangeLow.AutoCompleteMode = AutoCompleteMode.None;
            this.dtgLTUprimaryRangeLow.AutoCompleteSource = AutoCompleteSource.None;
            this.dtgLTUprimaryRangeLow.AutoSize = true;
            this.dtgLTUprimaryRangeLow.BackColorControl = SystemColors.Window;
            this.dtgLTUprimaryRangeLow.BorderStyle = BorderStyle.Fixed3D;
            this.dtgLTUprimaryRangeLow.CaptionLabel = "DTM_MEASURINGRANGE";
            this.dtgLTUprimaryRangeLow.CaptionUnit = null;
            this.dtgLTUprimaryRangeLow.CharacterCasing = CharacterCasing.Normal;
            this.dtgLTUprimaryRangeLow.CycleTimeText = 0;
            this.dtgLTUprimaryRangeLow.CycleTimeUnit = 0;
            this.dtgLTUprimaryRangeLow.HideSelection = true;
            this.dtgLTUprimaryRangeLow.LabelTextId = "DTM_MEASURINGRANGE";
            this.dtgLTUprimaryRangeLow.LeftLabel = 0;
            this.dtgLTUprimaryRangeLow.LeftText = 170;
            this.dtgLTUprimaryRangeLow.LeftUnit = 328;
            this.dtgLTUprimaryRangeLow.Lines = new string[0];
            this.dtgLTUprimaryRangeLow.Location = new Point(8, 47);
            this.dtgLTUprimaryRangeLow.MaxLength = 32767;
            this.dtgLTUprimaryRangeLow.MaxLimt = "";
            this.dtgLTUprimaryRangeLow.MinLimt = "";
            this.dtgLTUprimaryRangeLow.Multiline = false;
            this.dtgLTUprimaryRangeLow.Name = "dtgLTUprimaryRangeLow";
            this.dtgLTUprimaryRangeLow.ObjectNameDispVal = "";
            this.dtgLTUprimaryRangeLow.ObjectNameText = "PRIMARY_RANGE_LOW";
            this.dtgLTUprimaryRangeLow.ObjectNameUnit = "PRIMARY_RANGE_UNITS";
            this.dtgLTUprimaryRangeLow.PasswordChar = '\0';
            this.dtgLTUprimaryRangeLow.ReadOnly = false;
            this.dtgLTUprimaryRangeLow.RegisterStatusText = false;
            this.dtgLTUprimaryRangeLow.RegisterStatusUnit = false;
            this.dtgLTUprimaryRangeLow.ScrollBars = ScrollBars.None;
            this.dtgLTUprimaryRangeLow.SetIcon = ParameterIcon.Default;
            this.dtgLTUprimaryRangeLow.SetPrecision = 2;
            this.dtgLTUprimaryRangeLow.ShowIcon = true;
            this.dtgLTUprimaryRangeLow.Size = new Size(359, 20);
            this.dtgLTUprimaryRangeLow.SuppressResize = true;
            this.dtgLTUprimaryRangeLow.TabIndex = 4;
            this.dtgLTUprimaryRangeLow.TextAlign = HorizontalAlignment.Right;
            this.dtgLTUprimaryRangeLow.TextWidth = 152;
            this.dtgLTUprimaryRangeLow.ToolTipIcon = null;
            this.dtgLTUprimaryRangeLow.ToolTipText = "";
            this.dtgLTUprimaryRangeLow.UnitTextId = "";
            this.dtgLTUprimaryRangeLow.UseSystemPasswordChar = false;
            this.dtgLTUprimaryRangeLow.VisibleLabel = true;
            this.dtgLTUprimaryRangeLow.VisibleUnit = true;
            this.dtgLTUprimaryRangeLow.WidthLabel = 140;
            this.dtgLTUprimaryRangeLow.WidthUnit = 30;
            this.dtgLTUprimaryRangeLow.WordWrap = true;
            // 
            // dtgLTUAO_OverRangeValue
            // 
            this.dtgLTUAO_OverRangeValue.AcceptsReturn = false;
            this.dtgLTUAO_OverRangeValue.AlignmentLabel = ContentAlignment.MiddleRight;
            this.dtgLTUAO_OverRangeValue.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLTUAO_OverRangeValue.AutoCompleteMode = AutoCompleteMode.None;
            this.dtgLTUAO_OverRangeValue.AutoCompleteSource = AutoCompleteSource.None;
            this.dtgLTUAO_OverRangeValue.AutoSize = true;
            this.dtgLTUAO_OverRangeValue.BackColorControl = SystemColors.Window;
            this.dtgLTUAO_OverRangeValue.BorderStyle = BorderStyle.Fixed3D;
            this.dtgLTUAO_OverRangeValue.CaptionLabel = "";
            this.dtgLTUAO_OverRangeValue.CaptionUnit = "DTM_UNIT_MA";
            this.dtgLTUAO_OverRangeValue.CharacterCasing = CharacterCasing.Normal;
            this.dtgLTUAO_OverRangeValue.CycleTimeText = 0;
            this.dtgLTUAO_OverRangeValue.CycleTimeUnit = 0;
            this.dtgLTUAO_OverRangeValue.HideSelection = true;
            this.dtgLTUAO_OverRangeValue.LabelTextId = "";
            this.dtgLTUAO_OverRangeValue.LeftLabel = 0;
            this.dtgLTUAO_OverRangeValue.LeftText = 24;
            this.dtgLTUAO_OverRangeValue.LeftUnit = 131;
            this.dtgLTUAO_OverRangeValue.Lines = new string[0];
            this.dtgLTUAO_OverRangeValue.Location = new Point(414, 21);
            this.dtgLTUAO_OverRangeValue.MaxLength = 32767;
            this.dtgLTUAO_OverRangeValue.MaxLimt = "";
            this.dtgLTUAO_OverRangeValue.MinLimt = "";
            this.dtgLTUAO_OverRangeValue.Multiline = false;
            this.dtgLTUAO_OverRangeValue.Name = "dtgLTUAO_OverRangeValue";
            this.dtgLTUAO_OverRangeValue.ObjectNameDispVal = "";
            this.dtgLTUAO_OverRangeValue.ObjectNameText = "AO_OVERRANGE_VALUE";
            this.dtgLTUAO_OverRangeValue.ObjectNameUnit = "";
            this.dtgLTUAO_OverRangeValue.PasswordChar = '\0';
            this.dtgLTUAO_OverRangeValue.ReadOnly = false;
            this.dtgLTUAO_OverRangeValue.RegisterStatusText = false;
            this.dtgLTUAO_OverRangeValue.RegisterStatusUnit = false;
            this.dtgLTUAO_OverRangeValue.ScrollBars = ScrollBars.None;
            this.dtgLTUAO_OverRangeValue.SetIcon = ParameterIcon.Default;
            this.dtgLTUAO_OverRangeValue.SetPrecision = 2;
            this.dtgLTUAO_OverRangeValue.ShowIcon = true;
            this.dtgLTUAO_OverRangeValue.Size = new Size(157, 20);
            this.dtgLTUAO_OverRangeValue.SuppressResize = false;
            this.dtgLTUAO_OverRangeValue.TabIndex = 2;
            this.dtgLTUAO_OverRangeValue.TextAlign = HorizontalAlignment.Right;
            this.dtgLTUAO_OverRangeValue.TextWidth = 101;
            this.dtgLTUAO_OverRangeValue.ToolTipIcon = null;
            this.dtgLTUAO_OverRangeValue.ToolTipText = "";
            this.dtgLTUAO_OverRangeValue.UnitTextId = "";
            this.dtgLTUAO_OverRangeValue.UseSystemPasswordChar = false;
            this.dtgLTUAO_OverRangeValue.VisibleLabel = false;
            this.dtgLTUAO_OverRangeValue.VisibleUnit = true;
            this.dtgLTUAO_OverRangeValue.WidthLabel = 45;
            this.dtgLTUAO_OverRangeValue.WidthUnit = 25;
            this.dtgLTUAO_OverRangeValue.WordWrap = true;
            // 
            // dtgLCUAOReaction
            // 
            this.dtgLCUAOReaction.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgLCUAOReaction.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLCUAOReaction.AutoCompleteMode = AutoCompleteMode.None;
            this.dtgLCUAOReaction.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.dtgLCUAOReaction.BackColorControl = SystemColors.Window;
            this.dtgLCUAOReaction.CaptionLabel = "DTM_REACTNONERR";
            this.dtgLCUAOReaction.CaptionUnit = null;
            this.dtgLCUAOReaction.ComboWidth = 280;
            this.dtgLCUAOReaction.CycleTimeCombo = 0;
            this.dtgLCUAOReaction.DataSource = null;
            this.dtgLCUAOReaction.DrawMode = DrawMode.Normal;
            this.dtgLCUAOReaction.DropDownHeight = 106;
            this.dtgLCUAOReaction.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dtgLCUAOReaction.DropDownWidth = 90;
            this.dtgLCUAOReaction.Editable = true;
            this.dtgLCUAOReaction.FlatStyle = FlatStyle.Standard;
            this.dtgLCUAOReaction.FormatInfo = null;
            this.dtgLCUAOReaction.FormattingEnabled = true;
            this.dtgLCUAOReaction.IntegralHeight = true;
            this.dtgLCUAOReaction.ItemHeight = 13;
            this.dtgLCUAOReaction.LabelTextId = "DTM_REACTNONERR";
            this.dtgLCUAOReaction.LeftCombo = 170;
            this.dtgLCUAOReaction.LeftLabel = 0;
            this.dtgLCUAOReaction.LeftUnit = 456;
            this.dtgLCUAOReaction.Location = new Point(8, 20);
            this.dtgLCUAOReaction.MaxDropDownItems = 8;
            this.dtgLCUAOReaction.MaxLength = 0;
            this.dtgLCUAOReaction.Name = "dtgLCUAOReaction";
            this.dtgLCUAOReaction.ObjectNameCombo = "AO_REACTION";
            this.dtgLCUAOReaction.ObjectNameUnit = "Unit";
            this.dtgLCUAOReaction.RegisterStatusCombo = false;
            this.dtgLCUAOReaction.RegisterStatusUnit = false;
            this.dtgLCUAOReaction.SelectedIndex = -1;
            this.dtgLCUAOReaction.SelectedItem = null;
            this.dtgLCUAOReaction.SelectedValue = null;
            this.dtgLCUAOReaction.SetIcon = ComboParameterIcon.Default;
            this.dtgLCUAOReaction.ShowIcon = true;
            this.dtgLCUAOReaction.Size = new Size(450, 21);
            this.dtgLCUAOReaction.Sorted = false;
            this.dtgLCUAOReaction.SuppressResize = true;
            this.dtgLCUAOReaction.TabIndex = 0;
            this.dtgLCUAOReaction.ToolTipIcon = null;
            this.dtgLCUAOReaction.ToolTipText = "";
            this.dtgLCUAOReaction.UnitTextId = "";
            this.dtgLCUAOReaction.VisibleLabel = true;
            this.dtgLCUAOReaction.VisibleUnit = false;
            this.dtgLCUAOReaction.WidthLabel = 140;
            this.dtgLCUAOReaction.WidthUnit = 41;
            // 
            // gbLimits
            // 
            this.gbLimits.Controls.Add(this.dtgLTUprimaryAlarmHIHI);
            this.gbLimits.Controls.Add(this.dtgLTUprimaryWarningHI);
            this.gbLimits.Controls.Add(this.dtgLTUprimaryWarningLO);
            this.gbLimits.Controls.Add(this.dtgLTUprimaryAlarmLOLO);
            this.gbLimits.Location = new Point(18, 345);
            this.gbLimits.Name = "gbLimits";
            this.gbLimits.Size = new Size(597, 85);
            this.gbLimits.TabIndex = 3;
            this.gbLimits.TabStop = false;
            this.gbLimits.Text = "DTM_LIMITS";
            // 
            // dtgLTUprimaryAlarmHIHI
            // 
            this.dtgLTUprimaryAlarmHIHI.AcceptsReturn = false;
            this.dtgLTUprimaryAlarmHIHI.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgLTUprimaryAlarmHIHI.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLTUprimaryAlarmHIHI.AutoCompleteMode = AutoCompleteMode.None;
            this.dtgLTUprimaryAlarmHIHI.AutoCompleteSource = AutoCompleteSource.None;
            this.dtgLTUprimaryAlarmHIHI.AutoSize = true;
            this.dtgLTUprimaryAlarmHIHI.BackColorControl = SystemColors.Window;
            this.dtgLTUprimaryAlarmHIHI.BorderStyle = BorderStyle.Fixed3D;
            this.dtgLTUprimaryAlarmHIHI.CaptionLabel = "DTM_HIHILIMIT";
            this.dtgLTUprimaryAlarmHIHI.CaptionUnit = null;
            this.dtgLTUprimaryAlarmHIHI.CharacterCasing = CharacterCasing.Normal;
            this.dtgLTUprimaryAlarmHIHI.CycleTimeText = 0;
            this.dtgLTUprimaryAlarmHIHI.CycleTimeUnit = 0;
            this.dtgLTUprimaryAlarmHIHI.HideSelection = true;
            this.dtgLTUprimaryAlarmHIHI.LabelTextId = "DTM_HIHILIMIT";
            this.dtgLTUprimaryAlarmHIHI.LeftLabel = 0;
            this.dtgLTUprimaryAlarmHIHI.LeftText = 115;
            this.dtgLTUprimaryAlarmHIHI.LeftUnit = 221;
            this.dtgLTUprimaryAlarmHIHI.Lines = new string[0];
            this.dtgLTUprimaryAlarmHIHI.Location = new Point(327, 49);
            this.dtgLTUprimaryAlarmHIHI.MaxLength = 32767;
            this.dtgLTUprimaryAlarmHIHI.MaxLimt = "";
            this.dtgLTUprimaryAlarmHIHI.MinLimt = "";
            this.dtgLTUprimaryAlarmHIHI.Multiline = false;
            this.dtgLTUprimaryAlarmHIHI.Name = "dtgLTUprimaryAlarmHIHI";
            this.dtgLTUprimaryAlarmHIHI.ObjectNameDispVal = "";
            this.dtgLTUprimaryAlarmHIHI.ObjectNameText = "PRIMARY_ALARM_HIGH_LIMIT";
            this.dtgLTUprimaryAlarmHIHI.ObjectNameUnit = "PRIMARY_RANGE_UNITS";
            this.dtgLTUprimaryAlarmHIHI.PasswordChar = '\0';
            this.dtgLTUprimaryAlarmHIHI.ReadOnly = false;
            this.dtgLTUprimaryAlarmHIHI.RegisterStatusText = false;
            this.dtgLTUprimaryAlarmHIHI.RegisterStatusUnit = false;
            this.dtgLTUprimaryAlarmHIHI.ScrollBars = ScrollBars.None;
            this.dtgLTUprimaryAlarmHIHI.SetIcon = ParameterIcon.Default;
            this.dtgLTUprimaryAlarmHIHI.SetPrecision = 2;
            this.dtgLTUprimaryAlarmHIHI.ShowIcon = true;
            this.dtgLTUprimaryAlarmHIHI.Size = new Size(256, 20);
            this.dtgLTUprimaryAlarmHIHI.SuppressResize = true;
            this.dtgLTUprimaryAlarmHIHI.TabIndex = 3;
            this.dtgLTUprimaryAlarmHIHI.TextAlign = HorizontalAlignment.Right;
            this.dtgLTUprimaryAlarmHIHI.TextWidth = 100;
            this.dtgLTUprimaryAlarmHIHI.ToolTipIcon = null;
            this.dtgLTUprimaryAlarmHIHI.ToolTipText = "";
            this.dtgLTUprimaryAlarmHIHI.UnitTextId = "";
            this.dtgLTUprimaryAlarmHIHI.UseSystemPasswordChar = false;
            this.dtgLTUprimaryAlarmHIHI.VisibleLabel = true;
            this.dtgLTUprimaryAlarmHIHI.VisibleUnit = true;
            this.dtgLTUprimaryAlarmHIHI.WidthLabel = 85;
            this.dtgLTUprimaryAlarmHIHI.WidthUnit = 34;
            this.dtgLTUprimaryAlarmHIHI.WordWrap = true;
            // 
            // dtgLTUprimaryWarningHI
            // 
            this.dtgLTUprimaryWarningHI.AcceptsReturn = false;
            this.dtgLTUprimaryWarningHI.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgLTUprimaryWarningHI.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLTUprimaryWarningHI.AutoCompleteMode = AutoCompleteMode.None;
            this.dtgLTUprimaryWarningHI.AutoCompleteSource = AutoCompleteSource.None;
            this.dtgLTUprimaryWarningHI.AutoSize = true;
            this.dtgLTUprimaryWarningHI.BackColorControl = SystemColors.Window;
            this.dtgLTUprimaryWarningHI.BorderStyle = BorderStyle.Fixed3D;
            this.dtgLTUprimaryWarningHI.CaptionLabel = "DTM_HILIMIT";
            this.dtgLTUprimaryWarningHI.CaptionUnit = null;
            this.dtgLTUprimaryWarningHI.CharacterCasing = CharacterCasing.Normal;
            this.dtgLTUprimaryWarningHI.CycleTimeText = 0;
            this.dtgLTUprimaryWarningHI.CycleTimeUnit = 0;
            this.dtgLTUprimaryWarningHI.HideSelection = true;
            this.dtgLTUprimaryWarningHI.LabelTextId = "DTM_HILIMIT";
            this.dtgLTUprimaryWarningHI.LeftLabel = 0;
            this.dtgLTUprimaryWarningHI.LeftText = 170;
            this.dtgLTUprimaryWarningHI.LeftUnit = 276;
            this.dtgLTUprimaryWarningHI.Lines = new string[0];
            this.dtgLTUprimaryWarningHI.Location = new Point(8, 49);
            this.dtgLTUprimaryWarningHI.MaxLength = 32767;
            this.dtgLTUprimaryWarningHI.MaxLimt = "";
            this.dtgLTUprimaryWarningHI.MinLimt = "";
            this.dtgLTUprimaryWarningHI.Multiline = false;
            this.dtgLTUprimaryWarningHI.Name = "dtgLTUprimaryWarningHI";
            this.dtgLTUprimaryWarningHI.ObjectNameDispVal = "";
            this.dtgLTUprimaryWarningHI.ObjectNameText = "PRIMARY_WARNING_HIGH_LIMIT";
            this.dtgLTUprimaryWarningHI.ObjectNameUnit = "PRIMARY_RANGE_UNITS";
            this.dtgLTUprimaryWarningHI.PasswordChar = '\0';
            this.dtgLTUprimaryWarningHI.ReadOnly = false;
            this.dtgLTUprimaryWarningHI.RegisterStatusText = false;
            this.dtgLTUprimaryWarningHI.RegisterStatusUnit = false;
            this.dtgLTUprimaryWarningHI.ScrollBars = ScrollBars.None;
            this.dtgLTUprimaryWarningHI.SetIcon = ParameterIcon.Default;
            this.dtgLTUprimaryWarningHI.SetPrecision = 2;
            this.dtgLTUprimaryWarningHI.ShowIcon = true;
            this.dtgLTUprimaryWarningHI.Size = new Size(311, 20);
            this.dtgLTUprimaryWarningHI.SuppressResize = true;
            this.dtgLTUprimaryWarningHI.TabIndex = 2;
            this.dtgLTUprimaryWarningHI.TextAlign = HorizontalAlignment.Right;
            this.dtgLTUprimaryWarningHI.TextWidth = 100;
            this.dtgLTUprimaryWarningHI.ToolTipIcon = null;
            this.dtgLTUprimaryWarningHI.ToolTipText = "";
            this.dtgLTUprimaryWarningHI.UnitTextId = "";
            this.dtgLTUprimaryWarningHI.UseSystemPasswordChar = false;
            this.dtgLTUprimaryWarningHI.VisibleLabel = true;
            this.dtgLTUprimaryWarningHI.VisibleUnit = true;
            this.dtgLTUprimaryWarningHI.WidthLabel = 140;
            this.dtgLTUprimaryWarningHI.WidthUnit = 34;
            this.dtgLTUprimaryWarningHI.WordWrap = true;
            // 
            // dtgLTUprimaryWarningLO
            // 
            this.dtgLTUprimaryWarningLO.AcceptsReturn = false;
            this.dtgLTUprimaryWarningLO.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgLTUprimaryWarningLO.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLTUprimaryWarningLO.AutoCompleteMode = AutoCompleteMode.None;
            this.dtgLTUprimaryWarningLO.AutoCompleteSource = AutoCompleteSource.None;
            this.dtgLTUprimaryWarningLO.AutoSize = true;
            this.dtgLTUprimaryWarningLO.BackColorControl = SystemColors.Window;
            this.dtgLTUprimaryWarningLO.BorderStyle = BorderStyle.Fixed3D;
            this.dtgLTUprimaryWarningLO.CaptionLabel = "DTM_LOLIMIT";
            this.dtgLTUprimaryWarningLO.CaptionUnit = null;
            this.dtgLTUprimaryWarningLO.CharacterCasing = CharacterCasing.Normal;
            this.dtgLTUprimaryWarningLO.CycleTimeText = 0;
            this.dtgLTUprimaryWarningLO.CycleTimeUnit = 0;
            this.dtgLTUprimaryWarningLO.HideSelection = true;
            this.dtgLTUprimaryWarningLO.LabelTextId = "DTM_LOLIMIT";
            this.dtgLTUprimaryWarningLO.LeftLabel = 0;
            this.dtgLTUprimaryWarningLO.LeftText = 170;
            this.dtgLTUprimaryWarningLO.LeftUnit = 276;
            this.dtgLTUprimaryWarningLO.Lines = new string[0];
            this.dtgLTUprimaryWarningLO.Location = new Point(8, 20);
            this.dtgLTUprimaryWarningLO.MaxLength = 32767;
            this.dtgLTUprimaryWarningLO.MaxLimt = "";
            this.dtgLTUprimaryWarningLO.MinLimt = "";
            this.dtgLTUprimaryWarningLO.Multiline = false;
            this.dtgLTUprimaryWarningLO.Name = "dtgLTUprimaryWarningLO";
            this.dtgLTUprimaryWarningLO.ObjectNameDispVal = "";
            this.dtgLTUprimaryWarningLO.ObjectNameText = "PRIMARY_WARNING_LOW_LIMIT";
            this.dtgLTUprimaryWarningLO.ObjectNameUnit = "PRIMARY_RANGE_UNITS";
            this.dtgLTUprimaryWarningLO.PasswordChar = '\0';
            this.dtgLTUprimaryWarningLO.ReadOnly = false;
            this.dtgLTUprimaryWarningLO.RegisterStatusText = false;
            this.dtgLTUprimaryWarningLO.RegisterStatusUnit = false;
            this.dtgLTUprimaryWarningLO.ScrollBars = ScrollBars.None;
            this.dtgLTUprimaryWarningLO.SetIcon = ParameterIcon.Default;
            this.dtgLTUprimaryWarningLO.SetPrecision = 2;
            this.dtgLTUprimaryWarningLO.ShowIcon = true;
            this.dtgLTUprimaryWarningLO.Size = new Size(311, 20);
            this.dtgLTUprimaryWarningLO.SuppressResize = true;
            this.dtgLTUprimaryWarningLO.TabIndex = 0;
            this.dtgLTUprimaryWarningLO.TextAlign = HorizontalAlignment.Right;
            this.dtgLTUprimaryWarningLO.TextWidth = 100;
            this.dtgLTUprimaryWarningLO.ToolTipIcon = null;
            this.dtgLTUprimaryWarningLO.ToolTipText = "";
            this.dtgLTUprimaryWarningLO.UnitTextId = "";
            this.dtgLTUprimaryWarningLO.UseSystemPasswordChar = false;
            this.dtgLTUprimaryWarningLO.VisibleLabel = true;
            this.dtgLTUprimaryWarningLO.VisibleUnit = true;
            this.dtgLTUprimaryWarningLO.WidthLabel = 140;
            this.dtgLTUprimaryWarningLO.WidthUnit = 34;
            this.dtgLTUprimaryWarningLO.WordWrap = true;
            // 
            // dtgLTUprimaryAlarmLOLO
            // 
            this.dtgLTUprimaryAlarmLOLO.AcceptsReturn = false;
            this.dtgLTUprimaryAlarmLOLO.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgLTUprimaryAlarmLOLO.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLTUprimaryAlarmLOLO.AutoCompleteMode = AutoCompleteMode.None;
            this.dtgLTUprimaryAlarmLOLO.AutoCompleteSource = AutoCompleteSource.None;
            this.dtgLTUprimaryAlarmLOLO.AutoSize = true;
            this.dtgLTUprimaryAlarmLOLO.BackColorControl = SystemColors.Window;
            this.dtgLTUprimaryAlarmLOLO.BorderStyle = BorderStyle.Fixed3D;
            this.dtgLTUprimaryAlarmLOLO.CaptionLabel = "DTM_LOLOLIMIT";
            this.dtgLTUprimaryAlarmLOLO.CaptionUnit = null;
            this.dtgLTUprimaryAlarmLOLO.CharacterCasing = CharacterCasing.Normal;
            this.dtgLTUprimaryAlarmLOLO.CycleTimeText = 0;
            this.dtgLTUprimaryAlarmLOLO.CycleTimeUnit = 0;
            this.dtgLTUprimaryAlarmLOLO.HideSelection = true;
            this.dtgLTUprimaryAlarmLOLO.LabelTextId = "DTM_LOLOLIMIT";
            this.dtgLTUprimaryAlarmLOLO.LeftLabel = 0;
            this.dtgLTUprimaryAlarmLOLO.LeftText = 115;
            this.dtgLTUprimaryAlarmLOLO.LeftUnit = 221;
            this.dtgLTUprimaryAlarmLOLO.Lines = new string[0];
            this.dtgLTUprimaryAlarmLOLO.Location = new Point(326, 19);
            this.dtgLTUprimaryAlarmLOLO.MaxLength = 32767;
            this.dtgLTUprimaryAlarmLOLO.MaxLimt = "";
            this.dtgLTUprimaryAlarmLOLO.MinLimt = "";
            this.dtgLTUprimaryAlarmLOLO.Multiline = false;
            this.dtgLTUprimaryAlarmLOLO.Name = "dtgLTUprimaryAlarmLOLO";
            this.dtgLTUprimaryAlarmLOLO.ObjectNameDispVal = "";
            this.dtgLTUprimaryAlarmLOLO.ObjectNameText = "PRIMARY_ALARM_LOW_LIMIT";
            this.dtgLTUprimaryAlarmLOLO.ObjectNameUnit = "PRIMARY_RANGE_UNITS";
            this.dtgLTUprimaryAlarmLOLO.PasswordChar = '\0';
            this.dtgLTUprimaryAlarmLOLO.ReadOnly = false;
            this.dtgLTUprimaryAlarmLOLO.RegisterStatusText = false;
            this.dtgLTUprimaryAlarmLOLO.RegisterStatusUnit = false;
            this.dtgLTUprimaryAlarmLOLO.ScrollBars = ScrollBars.None;
            this.dtgLTUprimaryAlarmLOLO.SetIcon = ParameterIcon.Default;
            this.dtgLTUprimaryAlarmLOLO.SetPrecision = 2;
            this.dtgLTUprimaryAlarmLOLO.ShowIcon = true;
            this.dtgLTUprimaryAlarmLOLO.Size = new Size(257, 20);
            this.dtgLTUprimaryAlarmLOLO.SuppressResize = true;
            this.dtgLTUprimaryAlarmLOLO.TabIndex = 1;
            this.dtgLTUprimaryAlarmLOLO.TextAlign = HorizontalAlignment.Right;
            this.dtgLTUprimaryAlarmLOLO.TextWidth = 100;
            this.dtgLTUprimaryAlarmLOLO.ToolTipIcon = null;
            this.dtgLTUprimaryAlarmLOLO.ToolTipText = "";
            this.dtgLTUprimaryAlarmLOLO.UnitTextId = "";
            this.dtgLTUprimaryAlarmLOLO.UseSystemPasswordChar = false;
            this.dtgLTUprimaryAlarmLOLO.VisibleLabel = true;
            this.dtgLTUprimaryAlarmLOLO.VisibleUnit = true;
            this.dtgLTUprimaryAlarmLOLO.WidthLabel = 85;
            this.dtgLTUprimaryAlarmLOLO.WidthUnit = 34;
            this.dtgLTUprimaryAlarmLOLO.WordWrap = true;
            // 
            // gbVariableSelection
            // 
            this.gbVariableSelection.Controls.Add(this.dtgLCUQVUnit);
            this.gbVariableSelection.Controls.Add(this.dtgLCUTVUnit);
            this.gbVariableSelection.Controls.Add(this.dtgLCUSVUnit);
            this.gbVariableSelection.Controls.Add(this.dtgLCUquarternaryVariable);
            this.gbVariableSelection.Controls.Add(this.dtgLCUtertiaryVariable);
            this.gbVariableSelection.Controls.Add(this.dtgLCUsecondaryVariable);
            this.gbVariableSelection.Location = new Point(18, 224);
            this.gbVariableSelection.Name = "gbVariableSelection";
            this.gbVariableSelection.Size = new Size(597, 115);
            this.gbVariableSelection.TabIndex = 2;
            this.gbVariableSelection.TabStop = false;
            this.gbVariableSelection.Text = "DTM_DEV_VAR_SEL";
            // 
            // dtgLCUQVUnit
            // 
            this.dtgLCUQVUnit.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgLCUQVUnit.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLCUQVUnit.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.dtgLCUQVUnit.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.dtgLCUQVUnit.BackColorControl = SystemColors.Window;
            this.dtgLCUQVUnit.CaptionLabel = "";
            this.dtgLCUQVUnit.CaptionUnit = null;
            this.dtgLCUQVUnit.ComboWidth = 90;
            this.dtgLCUQVUnit.CycleTimeCombo = 0;
            this.dtgLCUQVUnit.DataSource = null;
            this.dtgLCUQVUnit.DrawMode = DrawMode.Normal;
            this.dtgLCUQVUnit.DropDownHeight = 106;
            this.dtgLCUQVUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dtgLCUQVUnit.DropDownWidth = 90;
            this.dtgLCUQVUnit.Editable = true;
            this.dtgLCUQVUnit.Enabled = false;
            this.dtgLCUQVUnit.FlatStyle = FlatStyle.Standard;
            this.dtgLCUQVUnit.FormatInfo = null;
            this.dtgLCUQVUnit.FormattingEnabled = true;
            this.dtgLCUQVUnit.IntegralHeight = true;
            this.dtgLCUQVUnit.ItemHeight = 13;
            this.dtgLCUQVUnit.LabelTextId = "DTM_UNIT";
            this.dtgLCUQVUnit.LeftCombo = 24;
            this.dtgLCUQVUnit.LeftLabel = 0;
            this.dtgLCUQVUnit.LeftUnit = 0;
            this.dtgLCUQVUnit.Location = new Point(414, 78);
            this.dtgLCUQVUnit.MaxDropDownItems = 8;
            this.dtgLCUQVUnit.MaxLength = 0;
            this.dtgLCUQVUnit.Name = "dtgLCUQVUnit";
            this.dtgLCUQVUnit.ObjectNameCombo = "FOURTH_UNITS";
            this.dtgLCUQVUnit.ObjectNameUnit = "Unit";
            this.dtgLCUQVUnit.RegisterStatusCombo = false;
            this.dtgLCUQVUnit.RegisterStatusUnit = false;
            this.dtgLCUQVUnit.SelectedIndex = -1;
            this.dtgLCUQVUnit.SelectedItem = null;
            this.dtgLCUQVUnit.SelectedValue = null;
            this.dtgLCUQVUnit.SetIcon = ComboParameterIcon.Default;
            this.dtgLCUQVUnit.ShowIcon = true;
            this.dtgLCUQVUnit.Size = new Size(114, 21);
            this.dtgLCUQVUnit.Sorted = false;
            this.dtgLCUQVUnit.SuppressResize = true;
            this.dtgLCUQVUnit.TabIndex = 5;
            this.dtgLCUQVUnit.ToolTipIcon = null;
            this.dtgLCUQVUnit.ToolTipText = "";
            this.dtgLCUQVUnit.UnitTextId = "";
            this.dtgLCUQVUnit.VisibleLabel = false;
            this.dtgLCUQVUnit.VisibleUnit = false;
            this.dtgLCUQVUnit.WidthLabel = 24;
            this.dtgLCUQVUnit.WidthUnit = 12;
            // 
            // dtgLCUTVUnit
            // 
            this.dtgLCUTVUnit.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgLCUTVUnit.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLCUTVUnit.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.dtgLCUTVUnit.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.dtgLCUTVUnit.BackColorControl = SystemColors.Window;
            this.dtgLCUTVUnit.CaptionLabel = "";
            this.dtgLCUTVUnit.CaptionUnit = null;
            this.dtgLCUTVUnit.ComboWidth = 90;
            this.dtgLCUTVUnit.CycleTimeCombo = 0;
            this.dtgLCUTVUnit.DataSource = null;
            this.dtgLCUTVUnit.DrawMode = DrawMode.Normal;
            this.dtgLCUTVUnit.DropDownHeight = 106;
            this.dtgLCUTVUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dtgLCUTVUnit.DropDownWidth = 90;
            this.dtgLCUTVUnit.Editable = true;
            this.dtgLCUTVUnit.Enabled = false;
            this.dtgLCUTVUnit.FlatStyle = FlatStyle.Standard;
            this.dtgLCUTVUnit.FormatInfo = null;
            this.dtgLCUTVUnit.FormattingEnabled = true;
            this.dtgLCUTVUnit.IntegralHeight = true;
            this.dtgLCUTVUnit.ItemHeight = 13;
            this.dtgLCUTVUnit.LabelTextId = "DTM_UNIT";
            this.dtgLCUTVUnit.LeftCombo = 24;
            this.dtgLCUTVUnit.LeftLabel = 0;
            this.dtgLCUTVUnit.LeftUnit = 0;
            this.dtgLCUTVUnit.Location = new Point(414, 49);
            this.dtgLCUTVUnit.MaxDropDownItems = 8;
            this.dtgLCUTVUnit.MaxLength = 0;
            this.dtgLCUTVUnit.Name = "dtgLCUTVUnit";
            this.dtgLCUTVUnit.ObjectNameCombo = "THIRD_UNITS";
            this.dtgLCUTVUnit.ObjectNameUnit = "Unit";
            this.dtgLCUTVUnit.RegisterStatusCombo = false;
            this.dtgLCUTVUnit.RegisterStatusUnit = false;
            this.dtgLCUTVUnit.SelectedIndex = -1;
            this.dtgLCUTVUnit.SelectedItem = null;
            this.dtgLCUTVUnit.SelectedValue = null;
            this.dtgLCUTVUnit.SetIcon = ComboParameterIcon.Default;
            this.dtgLCUTVUnit.ShowIcon = true;
            this.dtgLCUTVUnit.Size = new Size(114, 21);
            this.dtgLCUTVUnit.Sorted = false;
            this.dtgLCUTVUnit.SuppressResize = true;
            this.dtgLCUTVUnit.TabIndex = 4;
            this.dtgLCUTVUnit.ToolTipIcon = null;
            this.dtgLCUTVUnit.ToolTipText = "";
            this.dtgLCUTVUnit.UnitTextId = "";
            this.dtgLCUTVUnit.VisibleLabel = false;
            this.dtgLCUTVUnit.VisibleUnit = false;
            this.dtgLCUTVUnit.WidthLabel = 24;
            this.dtgLCUTVUnit.WidthUnit = 12;
            // 
            // dtgLCUSVUnit
            // 
            this.dtgLCUSVUnit.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgLCUSVUnit.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLCUSVUnit.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.dtgLCUSVUnit.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.dtgLCUSVUnit.BackColorControl = SystemColors.Window;
            this.dtgLCUSVUnit.CaptionLabel = "";
            this.dtgLCUSVUnit.CaptionUnit = null;
            this.dtgLCUSVUnit.ComboWidth = 90;
            this.dtgLCUSVUnit.CycleTimeCombo = 0;
            this.dtgLCUSVUnit.DataSource = null;
            this.dtgLCUSVUnit.DrawMode = DrawMode.Normal;
            this.dtgLCUSVUnit.DropDownHeight = 106;
            this.dtgLCUSVUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dtgLCUSVUnit.DropDownWidth = 90;
            this.dtgLCUSVUnit.Editable = true;
            this.dtgLCUSVUnit.Enabled = false;
            this.dtgLCUSVUnit.FlatStyle = FlatStyle.Standard;
            this.dtgLCUSVUnit.FormatInfo = null;
            this.dtgLCUSVUnit.FormattingEnabled = true;
            this.dtgLCUSVUnit.IntegralHeight = true;
            this.dtgLCUSVUnit.ItemHeight = 13;
            this.dtgLCUSVUnit.LabelTextId = "DTM_UNIT";
            this.dtgLCUSVUnit.LeftCombo = 24;
            this.dtgLCUSVUnit.LeftLabel = 0;
            this.dtgLCUSVUnit.LeftUnit = 0;
            this.dtgLCUSVUnit.Location = new Point(414, 20);
            this.dtgLCUSVUnit.MaxDropDownItems = 8;
            this.dtgLCUSVUnit.MaxLength = 0;
            this.dtgLCUSVUnit.Name = "dtgLCUSVUnit";
            this.dtgLCUSVUnit.ObjectNameCombo = "SECOND_UNITS";
            this.dtgLCUSVUnit.ObjectNameUnit = "Unit";
            this.dtgLCUSVUnit.RegisterStatusCombo = false;
            this.dtgLCUSVUnit.RegisterStatusUnit = false;
            this.dtgLCUSVUnit.SelectedIndex = -1;
            this.dtgLCUSVUnit.SelectedItem = null;
            this.dtgLCUSVUnit.SelectedValue = null;
            this.dtgLCUSVUnit.SetIcon = ComboParameterIcon.Default;
            this.dtgLCUSVUnit.ShowIcon = true;
            this.dtgLCUSVUnit.Size = new Size(114, 21);
            this.dtgLCUSVUnit.Sorted = false;
            this.dtgLCUSVUnit.SuppressResize = true;
            this.dtgLCUSVUnit.TabIndex = 3;
            this.dtgLCUSVUnit.ToolTipIcon = null;
            this.dtgLCUSVUnit.ToolTipText = "";
            this.dtgLCUSVUnit.UnitTextId = "";
            this.dtgLCUSVUnit.VisibleLabel = false;
            this.dtgLCUSVUnit.VisibleUnit = false;
            this.dtgLCUSVUnit.WidthLabel = 24;
            this.dtgLCUSVUnit.WidthUnit = 12;
            // 
            // dtgLCUquarternaryVariable
            // 
            this.dtgLCUquarternaryVariable.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgLCUquarternaryVariable.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLCUquarternaryVariable.AutoCompleteMode = AutoCompleteMode.None;
            this.dtgLCUquarternaryVariable.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.dtgLCUquarternaryVariable.BackColorControl = SystemColors.Window;
            this.dtgLCUquarternaryVariable.CaptionLabel = "DTM_QUARVARIABLE";
            this.dtgLCUquarternaryVariable.CaptionUnit = null;
            this.dtgLCUquarternaryVariable.ComboWidth = 280;
            this.dtgLCUquarternaryVariable.CycleTimeCombo = 0;
            this.dtgLCUquarternaryVariable.DataSource = null;
            this.dtgLCUquarternaryVariable.DrawMode = DrawMode.Normal;
            this.dtgLCUquarternaryVariable.DropDownHeight = 106;
            this.dtgLCUquarternaryVariable.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dtgLCUquarternaryVariable.DropDownWidth = 156;
            this.dtgLCUquarternaryVariable.Editable = true;
            this.dtgLCUquarternaryVariable.FlatStyle = FlatStyle.Standard;
            this.dtgLCUquarternaryVariable.FormatInfo = null;
            this.dtgLCUquarternaryVariable.FormattingEnabled = true;
            this.dtgLCUquarternaryVariable.IntegralHeight = false;
            this.dtgLCUquarternaryVariable.ItemHeight = 13;
            this.dtgLCUquarternaryVariable.LabelTextId = "DTM_QUARVARIABLE";
            this.dtgLCUquarternaryVariable.LeftCombo = 170;
            this.dtgLCUquarternaryVariable.LeftLabel = 0;
            this.dtgLCUquarternaryVariable.LeftUnit = 456;
            this.dtgLCUquarternaryVariable.Location = new Point(8, 78);
            this.dtgLCUquarternaryVariable.MaxDropDownItems = 8;
            this.dtgLCUquarternaryVariable.MaxLength = 0;
            this.dtgLCUquarternaryVariable.Name = "dtgLCUquarternaryVariable";
            this.dtgLCUquarternaryVariable.ObjectNameCombo = "CFG_QV_SELECT";
            this.dtgLCUquarternaryVariable.ObjectNameUnit = "Unit";
            this.dtgLCUquarternaryVariable.RegisterStatusCombo = false;
            this.dtgLCUquarternaryVariable.RegisterStatusUnit = false;
            this.dtgLCUquarternaryVariable.SelectedIndex = -1;
            this.dtgLCUquarternaryVariable.SelectedItem = null;
            this.dtgLCUquarternaryVariable.SelectedValue = null;
            this.dtgLCUquarternaryVariable.SetIcon = ComboParameterIcon.Default;
            this.dtgLCUquarternaryVariable.ShowIcon = true;
            this.dtgLCUquarternaryVariable.Size = new Size(450, 21);
            this.dtgLCUquarternaryVariable.Sorted = false;
            this.dtgLCUquarternaryVariable.SuppressResize = true;
            this.dtgLCUquarternaryVariable.TabIndex = 2;
            this.dtgLCUquarternaryVariable.ToolTipIcon = null;
            this.dtgLCUquarternaryVariable.ToolTipText = "";
            this.dtgLCUquarternaryVariable.UnitTextId = "";
            this.dtgLCUquarternaryVariable.VisibleLabel = true;
            this.dtgLCUquarternaryVariable.VisibleUnit = false;
            this.dtgLCUquarternaryVariable.WidthLabel = 140;
            this.dtgLCUquarternaryVariable.WidthUnit = 41;
            // 
            // dtgLCUtertiaryVariable
            // 
            this.dtgLCUtertiaryVariable.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgLCUtertiaryVariable.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLCUtertiaryVariable.AutoCompleteMode = AutoCompleteMode.None;
            this.dtgLCUtertiaryVariable.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.dtgLCUtertiaryVariable.BackColorControl = SystemColors.Window;
            this.dtgLCUtertiaryVariable.CaptionLabel = "DTM_TERVARIABLE";
            this.dtgLCUtertiaryVariable.CaptionUnit = null;
            this.dtgLCUtertiaryVariable.ComboWidth = 280;
            this.dtgLCUtertiaryVariable.CycleTimeCombo = 0;
            this.dtgLCUtertiaryVariable.DataSource = null;
            this.dtgLCUtertiaryVariable.DrawMode = DrawMode.Normal;
            this.dtgLCUtertiaryVariable.DropDownHeight = 106;
            this.dtgLCUtertiaryVariable.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dtgLCUtertiaryVariable.DropDownWidth = 156;
            this.dtgLCUtertiaryVariable.Editable = true;
            this.dtgLCUtertiaryVariable.FlatStyle = FlatStyle.Standard;
            this.dtgLCUtertiaryVariable.FormatInfo = null;
            this.dtgLCUtertiaryVariable.FormattingEnabled = true;
            this.dtgLCUtertiaryVariable.IntegralHeight = false;
            this.dtgLCUtertiaryVariable.ItemHeight = 13;
            this.dtgLCUtertiaryVariable.LabelTextId = "DTM_TERVARIABLE";
            this.dtgLCUtertiaryVariable.LeftCombo = 170;
            this.dtgLCUtertiaryVariable.LeftLabel = 0;
            this.dtgLCUtertiaryVariable.LeftUnit = 456;
            this.dtgLCUtertiaryVariable.Location = new Point(8, 49);
            this.dtgLCUtertiaryVariable.MaxDropDownItems = 8;
            this.dtgLCUtertiaryVariable.MaxLength = 0;
            this.dtgLCUtertiaryVariable.Name = "dtgLCUtertiaryVariable";
            this.dtgLCUtertiaryVariable.ObjectNameCombo = "CFG_TV_SELECT";
            this.dtgLCUtertiaryVariable.ObjectNameUnit = "Unit";
            this.dtgLCUtertiaryVariable.RegisterStatusCombo = false;
            this.dtgLCUtertiaryVariable.RegisterStatusUnit = false;
            this.dtgLCUtertiaryVariable.SelectedIndex = -1;
            this.dtgLCUtertiaryVariable.SelectedItem = null;
            this.dtgLCUtertiaryVariable.SelectedValue = null;
            this.dtgLCUtertiaryVariable.SetIcon = ComboParameterIcon.Default;
            this.dtgLCUtertiaryVariable.ShowIcon = true;
            this.dtgLCUtertiaryVariable.Size = new Size(450, 21);
            this.dtgLCUtertiaryVariable.Sorted = false;
            this.dtgLCUtertiaryVariable.SuppressResize = true;
            this.dtgLCUtertiaryVariable.TabIndex = 1;
            this.dtgLCUtertiaryVariable.ToolTipIcon = null;
            this.dtgLCUtertiaryVariable.ToolTipText = "";
            this.dtgLCUtertiaryVariable.UnitTextId = "";
            this.dtgLCUtertiaryVariable.VisibleLabel = true;
            this.dtgLCUtertiaryVariable.VisibleUnit = false;
            this.dtgLCUtertiaryVariable.WidthLabel = 140;
            this.dtgLCUtertiaryVariable.WidthUnit = 41;
            // 
            // dtgLCUsecondaryVariable
            // 
            this.dtgLCUsecondaryVariable.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgLCUsecondaryVariable.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLCUsecondaryVariable.AutoCompleteMode = AutoCompleteMode.None;
            this.dtgLCUsecondaryVariable.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.dtgLCUsecondaryVariable.BackColorControl = SystemColors.Window;
            this.dtgLCUsecondaryVariable.CaptionLabel = "DTM_SECVARIABLE";
            this.dtgLCUsecondaryVariable.CaptionUnit = null;
            this.dtgLCUsecondaryVariable.ComboWidth = 280;
            this.dtgLCUsecondaryVariable.CycleTimeCombo = 0;
            this.dtgLCUsecondaryVariable.DataSource = null;
            this.dtgLCUsecondaryVariable.DrawMode = DrawMode.Normal;
            this.dtgLCUsecondaryVariable.DropDownHeight = 106;
            this.dtgLCUsecondaryVariable.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dtgLCUsecondaryVariable.DropDownWidth = 160;
            this.dtgLCUsecondaryVariable.Editable = true;
            this.dtgLCUsecondaryVariable.FlatStyle = FlatStyle.Standard;
            this.dtgLCUsecondaryVariable.FormatInfo = null;
            this.dtgLCUsecondaryVariable.FormattingEnabled = true;
            this.dtgLCUsecondaryVariable.IntegralHeight = false;
            this.dtgLCUsecondaryVariable.ItemHeight = 13;
            this.dtgLCUsecondaryVariable.LabelTextId = "DTM_SECVARIABLE";
            this.dtgLCUsecondaryVariable.LeftCombo = 170;
            this.dtgLCUsecondaryVariable.LeftLabel = 0;
            this.dtgLCUsecondaryVariable.LeftUnit = 456;
            this.dtgLCUsecondaryVariable.Location = new Point(8, 20);
            this.dtgLCUsecondaryVariable.MaxDropDownItems = 8;
            this.dtgLCUsecondaryVariable.MaxLength = 0;
            this.dtgLCUsecondaryVariable.Name = "dtgLCUsecondaryVariable";
            this.dtgLCUsecondaryVariable.ObjectNameCombo = "CFG_SV_SELECT";
            this.dtgLCUsecondaryVariable.ObjectNameUnit = "Unit";
            this.dtgLCUsecondaryVariable.RegisterStatusCombo = false;
            this.dtgLCUsecondaryVariable.RegisterStatusUnit = false;
            this.dtgLCUsecondaryVariable.SelectedIndex = -1;
            this.dtgLCUsecondaryVariable.SelectedItem = null;
            this.dtgLCUsecondaryVariable.SelectedValue = null;
            this.dtgLCUsecondaryVariable.SetIcon = ComboParameterIcon.Default;
            this.dtgLCUsecondaryVariable.ShowIcon = true;
            this.dtgLCUsecondaryVariable.Size = new Size(450, 21);
            this.dtgLCUsecondaryVariable.Sorted = false;
            this.dtgLCUsecondaryVariable.SuppressResize = true;
            this.dtgLCUsecondaryVariable.TabIndex = 0;
            this.dtgLCUsecondaryVariable.ToolTipIcon = null;
            this.dtgLCUsecondaryVariable.ToolTipText = "";
            this.dtgLCUsecondaryVariable.UnitTextId = "";
            this.dtgLCUsecondaryVariable.VisibleLabel = true;
            this.dtgLCUsecondaryVariable.VisibleUnit = false;
            this.dtgLCUsecondaryVariable.WidthLabel = 140;
            this.dtgLCUsecondaryVariable.WidthUnit = 41;
            // 
            // grpBxPipe
            // 
            this.grpBxPipe.Controls.Add(this.dtgLCUIsolation);
            this.grpBxPipe.Location = new Point(18, 436);
            this.grpBxPipe.Name = "grpBxPipe";
            this.grpBxPipe.Size = new Size(597, 57);
            this.grpBxPipe.TabIndex = 4;
            this.grpBxPipe.TabStop = false;
            this.grpBxPipe.Text = "DTM_PIPE";
            // 
            // dtgLCUIsolation
            // 
            this.dtgLCUIsolation.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgLCUIsolation.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLCUIsolation.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.dtgLCUIsolation.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.dtgLCUIsolation.BackColorControl = SystemColors.Window;
            this.dtgLCUIsolation.CaptionLabel = "DTM_ISOLATION";
            this.dtgLCUIsolation.CaptionUnit = null;
            this.dtgLCUIsolation.ComboWidth = 280;
            this.dtgLCUIsolation.CycleTimeCombo = 0;
            this.dtgLCUIsolation.DataSource = null;
            this.dtgLCUIsolation.DrawMode = DrawMode.Normal;
            this.dtgLCUIsolation.DropDownHeight = 106;
            this.dtgLCUIsolation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dtgLCUIsolation.DropDownWidth = 90;
            this.dtgLCUIsolation.Editable = true;
            this.dtgLCUIsolation.FlatStyle = FlatStyle.Standard;
            this.dtgLCUIsolation.FormatInfo = null;
            this.dtgLCUIsolation.FormattingEnabled = true;
            this.dtgLCUIsolation.IntegralHeight = true;
            this.dtgLCUIsolation.ItemHeight = 13;
            this.dtgLCUIsolation.LabelTextId = "DTM_ISOLATION";
            this.dtgLCUIsolation.LeftCombo = 170;
            this.dtgLCUIsolation.LeftLabel = 0;
            this.dtgLCUIsolation.LeftUnit = 456;
            this.dtgLCUIsolation.Location = new Point(8, 19);
            this.dtgLCUIsolation.MaxDropDownItems = 8;
            this.dtgLCUIsolation.MaxLength = 0;
            this.dtgLCUIsolation.Name = "dtgLCUIsolation";
            this.dtgLCUIsolation.ObjectNameCombo = "PipeIsolation";
            this.dtgLCUIsolation.ObjectNameUnit = "Unit";
            this.dtgLCUIsolation.RegisterStatusCombo = false;
            this.dtgLCUIsolation.RegisterStatusUnit = false;
            this.dtgLCUIsolation.SelectedIndex = -1;
            this.dtgLCUIsolation.SelectedItem = null;
            this.dtgLCUIsolation.SelectedValue = null;
            this.dtgLCUIsolation.SetIcon = ComboParameterIcon.Default;
            this.dtgLCUIsolation.ShowIcon = true;
            this.dtgLCUIsolation.Size = new Size(450, 21);
            this.dtgLCUIsolation.Sorted = false;
            this.dtgLCUIsolation.SuppressResize = true;
            this.dtgLCUIsolation.TabIndex = 2;
            this.dtgLCUIsolation.ToolTipIcon = null;
            this.dtgLCUIsolation.ToolTipText = "";
            this.dtgLCUIsolation.UnitTextId = "";
            this.dtgLCUIsolation.VisibleLabel = true;
            this.dtgLCUIsolation.VisibleUnit = false;
            this.dtgLCUIsolation.WidthLabel = 140;
            this.dtgLCUIsolation.WidthUnit = 41;
            // 
            // Parameter_Setup
            // 
            this.BackColor = Color.FromArgb(240, 240, 240);
            this.Controls.Add(this.grpBxPipe);
            this.Controls.Add(this.gbLimits);
            this.Controls.Add(this.gbVariableSelection);
            this.Controls.Add(this.gbCurrentOutput);
            this.Controls.Add(this.gbMeasurementType);
            this.Name = "Parameter_Setup";
            this.Size = new Size(633, 515);
            this.gbMeasurementType.ResumeLayout(false);
            this.gbMeasurementType.PerformLayout();
            this.gbCurrentOutput.ResumeLayout(false);
            this.gbCurrentOutput.PerformLayout();
            this.gbLimits.ResumeLayout(false);
            this.gbLimits.PerformLayout();
            this.gbVariableSelection.ResumeLayout(false);
            this.grpBxPipe.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion "Component Designer generated code"
    }

    #endregion "public class Parameter_Setup: UserControl,IView, IResource"
}
