/*
 * Extends the AlwaysView partial class with dataset checking for single data access, resource
 * lookup, teardown, and driver-handled upload and download. Resource requests go to
 * objResourseServer first. When the server returns the key itself, the lookup falls back to a
 * named resource file. Upload and download requests store a completion callback and start a named
 * sequence. SendCallBack fires that callback once and clears it, so any later call does nothing.
 * Dispose removes event subscriptions while the manager references are still set, then drops those
 * references. The blnDisposed flag makes every later teardown a no-op.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using DRAVEVIO.DTM500.Library;
using System.Windows.Forms;

namespace RENSATO
{
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable, IUploadDownloadHandlingByDriver
    {
        #region VARIABLE_DECLARATION

        /// <summary>
        /// Menu Masks
        /// </summary>
        internal enum MenuStatusMasks : int
        {
            /// <summary>
            /// Menu is Visible
            /// </summary>
            IsVisible = 0x01,

            /// <summary>
            /// Menu is Active
            /// </summary>
            IsActive = 0x02,

            /// <summary>
            /// Menu is Checked
            /// </summary>
            IsChecked = 0x04
        }

        #endregion


        #region IDTMStartAlwaysCallback members
        /// <summary>
        /// Checks each dataset item whose Parameter matches a recognised name, using the data type
        /// tied to that name, and skips items it does not recognise. StatusInfo is always replaced
        /// by a new 114-slot array. stsDataIndex advances only when a check fails, so failure
        /// entries are packed from slot 0 upward. The result starts true and becomes false after
        /// the first failed check. Type then sets enumType for read or write access.
        /// </summary>
        bool IDTMStartAlwaysCallback.VerifyDatasetandUpdateforSingleDataAccess(ref DatasetItem[] Dataset, ref StatusInformation[] StatusInfo, SingleDataAccessType Type)
        {
            if (null == objDtgItems)
            {
                DebugTrace.LogError(COMPONENT_NAME, "dtgItems is null in IDTMStartAlwaysCallback.GetOnlineDeviceStatus");
                // Returns before StatusInfo is reallocated, so on this path the caller keeps the
                // array it passed in and gets a true result.
                return true;
            }

            bool blnReturn = true, blnPartialResult;
            int stsDataIndex = 0;
            // The capacity is fixed, not sized from Dataset. Slots after the last failure keep
            // their default value.
            StatusInfo = new StatusInformation[114];
            foreach (DatasetItem item in Dataset)
            {
                if (item.Parameter == "SENSORTYPE1")
                {
                    blnPartialResult = SingleDataAccessCheckValidity(DataTypeId.OctetString, item.Parameter, stsDataIndex, ref StatusInfo);
                    if (!blnPartialResult)
                    {
                        // blnPartialResult is always false inside this branch, so this sets
                        // blnReturn to false. Once false, no later item can turn it back to true.
                        blnReturn = (false == blnReturn) ? false : blnPartialResult;
                        // Moving the index only on failure means that a passing check leaves the
                        // next item free to use the same slot.
                        stsDataIndex++;
                    }

                }
                else if (item.Parameter == "WIRE_NUMBER1")
                {
                    blnPartialResult = SingleDataAccessCheckValidity(DataTypeId.OctetString, item.Parameter, stsDataIndex, ref StatusInfo);
                    if (!blnPartialResult)
                    {
                        blnReturn = (false == blnReturn) ? false : blnPartialResult;
                        stsDataIndex++;
                    }
                }
                else if (item.Parameter == "MEASTYPE_CJMODE1")
                {
                    blnPartialResult = SingleDataAccessCheckValidity(DataTypeId.OctetString, item.Parameter, stsDataIndex, ref StatusInfo);
                    if (!blnPartialResult)
                    {
                        blnReturn = (false == blnReturn) ? false : blnPartialResult;
                        stsDataIndex++;
                    }
                }
                else if (item.Parameter == "SENSORTYPE2")
                {
                    blnPartialResult = SingleDataAccessCheckValidity(DataTypeId.OctetString, item.Parameter, stsDataIndex, ref StatusInfo);
                    if (!blnPartialResult)
                    {
                        blnReturn = (false == blnReturn) ? false : blnPartialResult;
                        stsDataIndex++;
                    }
                }
                else if (item.Parameter == "WIRE_NUMBER2")
                {
                    blnPartialResult = SingleDataAccessCheckValidity(DataTypeId.OctetString, item.Parameter, stsDataIndex, ref StatusInfo);
                    if (!blnPartialResult)
                    {
                        blnReturn = (false == blnReturn) ? false : blnPartialResult;
                        stsDataIndex++;
                    }
                }
                else if (item.Parameter == "MEASTYPE_CJMODE2")
                {
                    blnPartialResult = SingleDataAccessCheckValidity(DataTypeId.OctetString, item.Parameter, stsDataIndex, ref StatusInfo);
                    if (!blnPartialResult)
                    {
                        blnReturn = (false == blnReturn) ? false : blnPartialResult;
                        stsDataIndex++;
                    }
                }
                else if (item.Parameter == "Drift_limit_2")
                {
                    // Drift limits, damping, ranges, alarm and warning limits, and fixpoint
                    // coordinates are checked as floating-point numbers. Selectors, units,
                    // identifiers and sensor settings are checked as octet strings.
                    blnPartialResult = SingleDataAccessCheckValidity(DataTypeId.FloatingPointNumber, item.Parameter, stsDataIndex, ref StatusInfo);
                    if (!blnPartialResult)
                    {
                        blnReturn = (false == blnReturn) ? false : blnPartialResult;
                        stsDataIndex++;
                    }
                }
                else if (item.Parameter == "DriftTimeLimit")
                {
                    blnPartialResult = SingleDataAccessCheckValidity(DataTypeId.FloatingPointNumber, item.Parameter, stsDataIndex, ref StatusInfo);
                    if (!blnPartialResult)
                    {
                        blnReturn = (false == blnReturn) ? false : blnPartialResult;
                        stsDataIndex++;
                    }
                }
                else if (item.Parameter == "CFG_PV_SELECT")
                {
                    blnPartialResult = SingleDataAccessCheckValidity(DataTypeId.OctetString, item.Parameter, stsDataIndex, ref StatusInfo);
                    if (!blnPartialResult)
                    {
                        blnReturn = (false == blnReturn) ? false : blnPartialResult;
                        stsDataIndex++;
                    }
                }
                else if (item.Parameter == "PRIMARY_UNITS")
                {
                    blnPartialResult = SingleDataAccessCheckValidity(DataTypeId.OctetString, item.Parameter, stsDataIndex, ref StatusInfo);
                    if (!blnPartialResult)
                    {
                        blnReturn = (false == blnReturn) ? false : blnPartialResult;
                        stsDataIndex++;
                    }
                }
                else if (item.Parameter == "PRIMARY_DAMP")
                {
                    blnPartialResult = SingleDataAccessCheckValidity(DataTypeId.FloatingPointNumber, item.Parameter, stsDataIndex, ref StatusInfo);
                    if (!blnPartialResult)
                    {
                        blnReturn = (false == blnReturn) ? false : blnPartialResult;
                        stsDataIndex++;
                    }
                }
                else if (item.Parameter == "AO_REACTION")
                {
                    blnPartialResult = SingleDataAccessCheckValidity(DataTypeId.OctetString, item.Parameter, stsDataIndex, ref StatusInfo);
                    if (!blnPartialResult)
                    {
                        blnReturn = (false == blnReturn) ? false : blnPartialResult;
                        stsDataIndex++;
                    }
                }
                else if (item.Parameter == "PRIMARY_RANGE_LOW")
                {
                    blnPartialResult = SingleDataAccessCheckValidity(DataTypeId.FloatingPointNumber, item.Parameter, stsDataIndex, ref StatusInfo);
                    if (!blnPartialResult)
                    {
                        blnReturn = (false == blnReturn) ? false : blnPartialResult;
                        stsDataIndex++;
                    }
                }
                else if (item.Parameter == "PRIMARY_RANGE_HIGH")
                {
                    blnPartialResult = SingleDataAccessCheckValidity(DataTypeId.FloatingPointNumber, item.Parameter, stsDataIndex, ref StatusInfo);
                    if (!blnPartialResult)
                    {
                        blnReturn = (false == blnReturn) ? false : blnPartialResult;
                        stsDataIndex++;
                    }
                }
                else if (item.Parameter == "PRIMARY_ALARM_LOW_LIMIT")
                {
                    blnPartialResult = SingleDataAccessCheckValidity(DataTypeId.FloatingPointNumber, item.Parameter, stsDataIndex, ref StatusInfo);
                    if (!blnPartialResult)
                    {
                        blnReturn = (false == blnReturn) ? false : blnPartialResult;
                        stsDataIndex++;
                    }
                }
                else if (item.Parameter == "PRIMARY_ALARM_HIGH_LIMIT")
                {
                    blnPartialResult = SingleDataAccessCheckValidity(DataTypeId.FloatingPointNumber, item.Parameter, stsDataIndex, ref StatusInfo);
                    if (!blnPartialResult)
                    {
                        blnReturn = (false == blnReturn) ? false : blnPartialResult;
                        stsDataIndex++;
                    }
                }
                else if (item.Parameter == "PRIMARY_WARNING_LOW_LIMIT")
                {
                    blnPartialResult = SingleDataAccessCheckValidity(DataTypeId.FloatingPointNumber, item.Parameter, stsDataIndex, ref StatusInfo);
                    if (!blnPartialResult)
                    {
                        blnReturn = (false == blnReturn) ? false : blnPartialResult;
                        stsDataIndex++;
                    }
                }
                else if (item.Parameter == "PRIMARY_WARNING_HIGH_LIMIT")
                {
                    blnPartialResult = SingleDataAccessCheckValidity(DataTypeId.FloatingPointNumber, item.Parameter, stsDataIndex, ref StatusInfo);
                    if (!blnPartialResult)
                    {
                        blnReturn = (false == blnReturn) ? false : blnPartialResult;
                        stsDataIndex++;
                    }
                }
                else if (item.Parameter == "CFG_SV_SELECT")
                {
                    blnPartialResult = SingleDataAccessCheckValidity(DataTypeId.OctetString, item.Parameter, stsDataIndex, ref StatusInfo);
                    if (!blnPartialResult)
                    {
                        blnReturn = (false == blnReturn) ? false : blnPartialResult;
                        stsDataIndex++;
                    }
                }
                else if (item.Parameter == "CFG_QV_SELECT")
                {
                    blnPartialResult = SingleDataAccessCheckValidity(DataTypeId.OctetString, item.Parameter, stsDataIndex, ref StatusInfo);
                    if (!blnPartialResult)
                    {
                        blnReturn = (false == blnReturn) ? false : blnPartialResult;
                        stsDataIndex++;
                    }
                }
                else if (item.Parameter == "CFG_TV_SELECT")
                {
                    blnPartialResult = SingleDataAccessCheckValidity(DataTypeId.OctetString, item.Parameter, stsDataIndex, ref StatusInfo);
                    if (!blnPartialResult)
                    {
                        blnReturn = (false == blnReturn) ? false : blnPartialResult;
                        stsDataIndex++;
                    }
                }
                else if (item.Parameter == "INPUT_ENG_UNIT_SENSOR1")
                {
                    blnPartialResult = SingleDataAccessCheckValidity(DataTypeId.OctetString, item.Parameter, stsDataIndex, ref StatusInfo);
                    if (!blnPartialResult)
                    {
                        blnReturn = (false == blnReturn) ? false : blnPartialResult;
                        stsDataIndex++;
                    }
                }
                else if (item.Parameter == "OUTPUT_ENG_UNIT_SENSOR1")
                {
                    blnPartialResult = SingleDataAccessCheckValidity(DataTypeId.OctetString, item.Parameter, stsDataIndex, ref StatusInfo);
                    if (!blnPartialResult)
                    {
                        blnReturn = (false == blnReturn) ? false : blnPartialResult;
                        stsDataIndex++;
                    }
                }
                else if (item.Parameter.Contains("FIXPOINT_TABLE"))
                {
                    // Any name containing FIXPOINT_TABLE is compared against every generated pair
                    // for tables 0 to 4 and values 0 to 31. For example,
                    // "FIXPOINT_TABLE2_VALUE5_y" matches when j is 2 and i is 5. A name such as
                    // "FIXPOINT_TABLE5_VALUE0_x" matches nothing and is skipped without a status
                    // entry.
                    string strNameX, strNameY;
                    for (int j = 0; j <= 4; j++)
                    {
                        for (int i = 0; i <= 31; i++)
                        {
                            strNameX = "FIXPOINT_TABLE" + j + "_VALUE" + i + "_x";
                            strNameY = "FIXPOINT_TABLE" + j + "_VALUE" + i + "_y";
                            if (item.Parameter == strNameX)
                            {
                                blnPartialResult = SingleDataAccessCheckValidity(DataTypeId.FloatingPointNumber, strNameX, stsDataIndex, ref StatusInfo);
                                if (!blnPartialResult)
                                {
                                    blnReturn = (false == blnReturn) ? false : blnPartialResult;
                                    stsDataIndex++;
                                }
                                // This break exits only the inner i loop. The outer j loop keeps
                                // building names, but none of them can match the same parameter
                                // again.
                                break;
                            }
                            if (item.Parameter == strNameY)
                            {
                                blnPartialResult = SingleDataAccessCheckValidity(DataTypeId.FloatingPointNumber, strNameY, stsDataIndex, ref StatusInfo);
                                
                                if (!blnPartialResult)
                                {
                                    blnReturn = (false == blnReturn) ? false : blnPartialResult;
                                    stsDataIndex++;
                                }
                                break;
                            }
                        }
                    }
                }
                else if (item.Parameter == "MFR_ID")
                {
                    blnPartialResult = SingleDataAccessCheckValidity(DataTypeId.OctetString, item.Parameter, stsDataIndex, ref StatusInfo);
                    if (!blnPartialResult)
                    {
                        blnReturn = (false == blnReturn) ? false : blnPartialResult;
                        stsDataIndex++;
                    }
                }
                else if (item.Parameter == "MFR_DEVICE_TYPE")
                {
                    blnPartialResult = SingleDataAccessCheckValidity(DataTypeId.OctetString, item.Parameter, stsDataIndex, ref StatusInfo);
                    if (!blnPartialResult)
                    {
                        blnReturn = (false == blnReturn) ? false : blnPartialResult;
                        stsDataIndex++;
                    }
                }
                else if (item.Parameter == "DEVICE_ID")
                {
                    blnPartialResult = SingleDataAccessCheckValidity(DataTypeId.OctetString, item.Parameter, stsDataIndex, ref StatusInfo);
                    if (!blnPartialResult)
                    {
                        blnReturn = (false == blnReturn) ? false : blnPartialResult;
                        stsDataIndex++;
                    }
                }
                else if (item.Parameter == "FINAL_ASSEMBLY_NUMBER")
                {
                    blnPartialResult = SingleDataAccessCheckValidity(DataTypeId.OctetString, item.Parameter, stsDataIndex, ref StatusInfo);
                    if (!blnPartialResult)
                    {
                        blnReturn = (false == blnReturn) ? false : blnPartialResult;
                        stsDataIndex++;
                    }
                }
            }
            // Any other access type leaves enumType at its previous value.
            if (Type == SingleDataAccessType.GetDataAlone || Type == SingleDataAccessType.GetDataWithoutContextAssociation)
                enumType = ItemListtype.Readonly;
            else if (Type == SingleDataAccessType.PutDataAlone || Type == SingleDataAccessType.PutDataWithoutContextAssociation)
                enumType = ItemListtype.Writeonly;

            // This is written through the error log even when every check passed. The text carries
            // the final true or false result.
            DebugTrace.LogError(COMPONENT_NAME, "Finished VerifyDatasetandUpdateforSingleDataAccessResult--" + blnReturn);

            return blnReturn;
        }

        #endregion

        #region IResource members
        /// <summary>
        /// Returns the String resource 
        /// </summary>
        /// <param name="strResourceName">Resource Id</param>
        /// <returns>String Message</returns>
        public string LoadResString(string strResourceName)
        {
            // When a process-variable label has changed, the generic trend key is swapped for the
            // stored label before lookup. For example, with blnPVchanged true, a request for
            // "DTM_TREND_PV" looks up strPVlabel instead. Each flag affects only its own key.
            if (true == blnPVchanged)
            {
                if (strResourceName == "DTM_TREND_PV")
                    strResourceName = strPVlabel;
            }
            if (true == blnSVchanged)
            {
                if (strResourceName == "DTM_TREND_SV")
                    strResourceName = strSVlabel;
            }
            if (true == blnTVchanged)
            {
                if (strResourceName == "DTM_TREND_TV")
                    strResourceName = strTVlabel;
            }
            if (true == blnQVchanged)
            {
                if (strResourceName == "DTM_TREND_QV")
                    strResourceName = strQVlabel;
            }
            // A result equal to the requested key triggers a second lookup in the named resource
            // file. A null result returns the key itself, so callers always get a string. Any
            // other result is returned as given.
            string strReturn = objResourseServer.GetString(strResourceName);
            if (null != strReturn && strReturn.Equals(strResourceName))
                return objResourseServer.GetStringFromFile(strResourceName, "ABB_DTM_TSP341-N-HART");
            else if (null == strReturn)
                return strResourceName;
            return strReturn;
        }

        /// <summary>
        /// Unlike the public overload, this first queries the server without swapping trend labels.
        /// It delegates to the public overload only when the server echoes the key back. The public
        /// overload then applies the label swap and queries the server again.
        /// </summary>
        string IAlwaysView.LoadResString(string strResourceName)
        {
            string strReturn = objResourseServer.GetString(strResourceName);
            if (null != strReturn && strReturn.Equals(strResourceName))
                return LoadResString(strResourceName);
            else if (null == strReturn)
                return strResourceName;
            return strReturn;
        }
        /// <summary>
        /// Returns the Menu associated with the Identifier
        /// </summary>
        /// <param name="menuIdentifier">Menu Identifier</param>
        /// <returns>DTGMenu Object</returns>
        public DTGMenu GetMenu(string menuIdentifier)
        {
            // Menu lookup is passed straight to objMenuManager.
            return objMenuManager.GetMenu(menuIdentifier);
        }

        /// <summary>
        /// Returns the Icon associated with the resource Id
        /// </summary>
        /// <param name="resourceId">Resource Id</param>
        /// <returns>Icon Object</returns>
        public object LoadResIcon(string resourceId)
        {
            // Icons and images are always read from the named resource file here, without asking
            // the server first.
            return objResourseServer.GetIconFromFile(resourceId, "ABB_DTM_TSP341-N-HART");
        }


        /// <summary>
        /// Returns the Image object
        /// </summary>
        /// <param name="resourceId">Resource Id</param>
        /// <returns>Image Object</returns>
        public object LoadResImage(string resourceId)
        {
            return objResourseServer.GetImageFromFile(resourceId, "ABB_DTM_TSP341-N-HART");
        }

        /// <summary>
        /// Checks the Communication Status
        /// </summary>
        /// <returns>Communication Status</returns>
        public bool IsCommunicationSet()
        {
            if (((int)Convert.ToDouble(objDtgItems.GetItemCurrentValue("&&Menu_State&&Connect"),objCurrentCulture.NumberFormat ) & (int)MenuStatusMasks.IsActive) != 0)
                return true;
            else
                return false;           
        }
        public int GetCountryCode
        {
            get
            {
                // Returns the stored country code field unchanged.
                return intCountrycode;
            }
        }

        /// <summary>
        /// Return Icon object associated with ResourceId
        /// </summary>
        /// <param name="ResourceId">ResourceId</param>
        /// <returns>Icon object</returns>
        Icon IResource.GetIconFromResource(string ResourceId)
        {
            // The server's icon is preferred. The resource file is consulted only when the server
            // returns null.
            Icon ret = objResourseServer.GetIcon(ResourceId);
            if (null == ret)
                ret = (Icon)LoadResIcon(ResourceId);
            return ret;
        }

        /// <summary>
        /// Return Image object associated with ResourceId
        /// </summary>
        /// <param name="ResourceId">ResourceId</param>
        /// <returns>Image object</returns>
        Image IResource.GetImageFromResource(string ResourceId)
        {
            // Always goes through the file-based loader and casts its object result to Image.
            return (Image)LoadResImage(ResourceId);
        }

        /// <summary>
        /// Return string associated with ResourceId
        /// </summary>
        /// <param name="ResourceId">ResourceId</param>
        /// <returns>String object</returns>
        string IResource.GetTextFromResource(string ResourceId)
        {
            // Falls back to LoadResString only when the server echoes the id. A null from the
            // server is returned as null here, unlike in the two LoadResString variants.
            string strReturn = "";
            strReturn = objResourseServer.GetString(ResourceId);
            if (strReturn == ResourceId)
                strReturn = LoadResString(ResourceId);
            return strReturn;
        }
        /// <summary>
        /// Set if the Dtm is launched from MDI
        /// </summary>
        bool IResource.IsLaunchedfromMDI
        {
            // The setter accepts a value and discards it.
            set
            {
                ;
            }
        }

        /// <summary>
        /// These interface members have empty bodies, so calling them has no effect.
        /// </summary>
        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
            ;
        }

        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {
            ;
        }
        public void IsLaunchedFromEasySetUp()
        {
            ;
        }
        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
            ;
        }

        #endregion

        #region IDissosable members
        /// <summary>
        /// DisposeObjects is guarded by blnDisposed, so calling Dispose again after the first time
        /// releases nothing further.
        /// </summary>
        public void Dispose()
        {
            DisposeObjects();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Removes seq_SequenceStateChanged from every sequence the manager reports. Removal works
        /// with a new delegate because delegates compare equal by target and method. A null list is
        /// only logged. This must run before objSequenceManager is set to null in DisposeObjects.
        /// </summary>
        private void UnRegisterSequenceEvents()
        {
            List<DTGSequence> seqs = objSequenceManager.FetchAllRegisteredSequences();
            if (null == seqs)
                DebugTrace.LogError("SequenceManager", "No Sequence is Registered");
            else
            {
                foreach (DTGSequence seq in seqs)
                    seq.SequenceStateChanged -= new EventHandler<SequenceStateEventArgs>(seq_SequenceStateChanged);
            }
        }

        /// <summary>
        /// Unregisters all the Events and also disposes all the objects
        /// </summary>
        private void DisposeObjects()
        {
            // Order matters here. Record and sequence events are unsubscribed first, then the view
            // is unregistered and the FDT reference released, all while the managers are still
            // referenced. After that the references are cleared. objDlg and objDtgItems are
            // cleaned up but not set to null.
            if (!blnDisposed)
            {
                UnRegisterRecordEvents();
                UnRegisterSequenceEvents();
                if (objAppletItemManager != null)
                    objAppletItemManager.fncUnRegisterView(this);
                if (null != objFDTManagerCallback)
                    objFDTManagerCallback.ReleaseStartAlwaysViewRef();
                objResourseServer = null;
                objRecordManager = null;
                objSequenceManager = null;
                objMenuManager = null;
                objFDTManagerCallback = null;
                objAppletItemManager = null;
                objDlg.CleanUp();
                objDtgItems.Dispose();
                blnDisposed = true;
            }
        }

        /// <summary>
        /// Copies the string held in item1 into item2 when the two differ. Both values have ASCII
        /// zeros stripped before they are compared. Only null-reference and index-out-of-range
        /// exceptions are caught, and both are only traced, so any other exception reaches the
        /// caller.
        /// </summary>
        private void CopyStringsBetweenAppletItems(int item1, int item2, bool bSync ,bool bTag)
        {
            try
            {
                string strDest = string.Empty;
                string strSource = string.Empty;
                string strDestBase = string.Empty;
                // item2 is read first to get the current destination value. strDest is then reused
                // as the buffer when item1 is read.
                objAppletItemManager.fncGetAsString(item2, ref strDest, false);
                if (!string.IsNullOrEmpty(strDest))
                {
                    strDestBase = StripASCIIZeros(strDest);
                }
                objAppletItemManager.fncGetAsString(item1, ref strDest, false);
                if (!string.IsNullOrEmpty(strDest))
                {
                    strSource = StripASCIIZeros(strDest);
                }
                // The comparison ignores leading and trailing spaces, so values that differ only
                // in padding are not copied.
                if (strSource.Trim() != strDestBase.Trim())
                {
                    if (true == bSync)
                    {
                        // With bSync set, the source is truncated to 8 characters for a tag or 16
                        // otherwise, then upper-cased. This happens before the write.
                        strSource = ChopString(strSource, bTag);
                    }
                    GeneralCodes enmRetStatus;
                    if (false == bTag)
                    {
                        // For non-tag copies, every detected difference is written to item2.
                        enmRetStatus = objAppletItemManager.fncPutValueAsString(item2, strSource);
                        if (GeneralCodes.OK != enmRetStatus)
                        {
                            DebugTrace.LogError(COMPONENT_NAME, "fncPutValueAsString returned error");
                        }
                    }
                    else
                    {
                        // For tag copies, the first call writes only when the destination already
                        // holds text, then sets the shared blnCheckEmpty flag. Every later tag
                        // copy writes unconditionally, even when the destination is empty.
                        if (false == blnCheckEmpty)
                        {
                            if (!string.IsNullOrEmpty(strDestBase))
                            {
                                enmRetStatus = objAppletItemManager.fncPutValueAsString(item2, strSource);
                                if (GeneralCodes.OK != enmRetStatus)
                                {
                                    DebugTrace.LogError(COMPONENT_NAME, "fncPutValueAsString returned error");
                                }
                            }
                            blnCheckEmpty = true;
                        }
                        else
                        {
                            enmRetStatus = objAppletItemManager.fncPutValueAsString(item2, strSource);
                            if (GeneralCodes.OK != enmRetStatus)
                            {
                                DebugTrace.LogError(COMPONENT_NAME, "fncPutValueAsString returned error");
                            }
                        }
                    }
                }
            }
            catch (NullReferenceException nullex)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.Error, nullex.Message + nullex.StackTrace);
            }
            catch (IndexOutOfRangeException indexex)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.Error, indexex.Message + indexex.StackTrace);
            }
        }
        /// <summary>
        /// Truncates to 8 characters when bTag is set and to 16 otherwise. A shorter string makes
        /// Substring throw, which is caught, so the string is kept whole. For example, "abc" with
        /// bTag becomes "ABC", and "transmitter-01-xyz" without bTag becomes "TRANSMITTER-01-X".
        /// Upper-casing uses the current culture.
        /// </summary>
        private string ChopString(string strBase, bool bTag)
        {
            try
            {
                if (bTag) strBase = strBase.Substring(0, 8);
                else strBase = strBase.Substring(0, 16);
            }
            catch (ArgumentOutOfRangeException)
            {
                //do nothing, string is not that long
            }
            return strBase.ToUpper(objCurrentCulture);
        }

        #endregion


        #region IStartAlways Members

        /// <summary>
        /// Exposes objCompletionCallback, so SendCallBack and Do share the same stored callback.
        /// </summary>
        public UploadDownloadCompletionCallBack _callback
        {
            get { return objCompletionCallback; }
            set { objCompletionCallback = value; }
        }
        /// <summary>
        /// Stores the callback before branching so that any path can complete it later. The result
        /// is always OK. A request that matches none of the cases starts nothing and leaves the
        /// callback stored.
        /// </summary>
        public DRAVEVIO.DTM500.Library.GeneralCodes Do(DRAVEVIO.DTM500.Library.OnlineParameterizeRequest fdtRequest, UploadDownloadCompletionCallBack callBack, DRAVEVIO.DTM500.Library.IFrameProgress progress)
        {
            _callback = callBack;
            switch (fdtRequest)
            {
                case OnlineParameterizeRequest.DeviceToDtm:
                    {
                        // Upload runs the MAIN_UPLOAD sequence and returns at once. Completion is
                        // left to whatever later calls SendCallBack.
                        StartSequence("MAIN_UPLOAD", false);
                        return GeneralCodes.OK;
                    }
                case OnlineParameterizeRequest.DtmToDevice:
                    {
                        // In HART read-only mode, no download sequence starts. The user sees a
                        // warning and the callback is completed immediately.
                        if (ReadOnlyMode.HartReadOnlyModeActive == enmHARTReadOnlyMode)
                        {
                            objDlg.DTGMessageBox(LoadResString("HART_READ_ONLY_MODE_NO_DOWNLOAD_MESSAGE"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0, "", "", 0);
                            SendCallBack();
                        }
                        else
                        {
                            // HART revision 7 uses the DOWNLOAD_HART7 sequence. Every other
                            // revision value uses DOWNLOAD.
                            if (intHARTRevision == 7)
                                StartSequence("DOWNLOAD_HART7", true);
                            else
                                StartSequence("DOWNLOAD", true);
                        }
                        return GeneralCodes.OK;
                    }
                // This label is the bitwise OR of the two flags, so only that exact combination
                // matches. Cancel on its own, or together with DtmToDevice, goes to the final
                // return.
                case OnlineParameterizeRequest.DeviceToDtm | OnlineParameterizeRequest.Cancel:
                    {
                        // The callback is completed before the current sequence is told to stop.
                        // The current sequence is looked up by identifier, and nothing happens if
                        // it is not found.
                        SendCallBack();
                        if (null != objSequenceManager)
                        {
                            DTGSequence seqCurrent = objSequenceManager.GetSequenceByIdentifier(SeqCurrentSequence.Identifier);
                            if (null != seqCurrent)
                                seqCurrent.DOAction(Sequence.Stop);
                        }
                        return GeneralCodes.OK;
                    }
            }
            return GeneralCodes.OK;
        }

        /// <summary>
        /// Always reports true to the callback, including on cancel and on a blocked download. The
        /// reference is cleared right after the call, so a second call does nothing until Do stores
        /// a new callback.
        /// </summary>
        private void SendCallBack()
        {
            if (null != _callback)
            {
                _callback(true);
                _callback = null;
            }
        }
        #endregion
        /// <summary>
        /// Builds a new dictionary on every read. Upload and download are both marked as handled by
        /// the driver, and no entry is added for Cancel.
        /// </summary>
        public IDictionary<OnlineParameterizeRequest, OnlineParameterizeResponsibilities> GetUploadDownloadResponsibilities
        {
            get
            {
                IDictionary<OnlineParameterizeRequest, OnlineParameterizeResponsibilities> dicUploadDownloadResponsibilities = new Dictionary<OnlineParameterizeRequest, OnlineParameterizeResponsibilities>();
                dicUploadDownloadResponsibilities.Add(OnlineParameterizeRequest.DeviceToDtm, new OnlineParameterizeResponsibilities { UploadDownloadHandlingBy = ResponsibleForUploadDownload.DriverHandlesUploadDownload });
                dicUploadDownloadResponsibilities.Add(OnlineParameterizeRequest.DtmToDevice, new OnlineParameterizeResponsibilities { UploadDownloadHandlingBy = ResponsibleForUploadDownload.DriverHandlesUploadDownload });
                return dicUploadDownloadResponsibilities;
            }
        }
    }
}
