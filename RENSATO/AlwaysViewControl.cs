/*
 * Keeps the device connection and communication state for the DTM and starts device sequences on
 * request. StartSequence checks the connection flag and looks up the named sequence. If the
 * sequence is unknown, it registers it and hooks seq_SequenceStateChanged, then either forces it
 * or starts it through the item manager. StartSequenceInQueue instead hands the request to the FDT
 * manager callback. Other views push PV/SV/TV/QV change flags and labels in, and read connection,
 * write-protection and read-only mode out. DTGItems must be assigned before CommunicationActive is
 * changed or a sequence is started without force, because both paths dereference the item manager.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections;
using System.Globalization;

using DRAVEVIO.DTM500.Library;

#endregion

namespace RENSATO
{
    #region APPLICATION CLASS

    /// <summary>
    /// View that is kept alive for the whole lifetime of the DTM.
    /// Holds the connection and communication state and starts device sequences.
    /// </summary>
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable, IUploadDownloadHandlingByDriver
    {
        #region Public member functions and properties
		
		#region General
        /// <summary>
        /// Takes the shared dialog instance, selects the simple item list type and creates a
        /// resource server whose culture is fixed to "en-US" at construction.
        /// </summary>
        public AlwaysView()
        {
            objDlg = Dlg.GetInstance;
            enumType = ItemListtype.SimpleList;
            objResourseServer = new ResourceServer();
            objResourseServer.SetCulture("en-US");
        }

        /// <summary>
        /// The assigned item manager is used by the CommunicationActive setter and by the
        /// non-forced branch of StartSequence, so a null value here makes those paths fail.
        /// </summary>
        public DTGSVItems DTGItems
        {
            get { return objDtgItems; }
            set { objDtgItems = value; }
        }

        public SV4USER UserLevel
        {
            get { return userLevel; }
        }
        #endregion

		#region Standard Methods with enabling Start Sequence in Queue
        /// <summary>
        /// Requests the sequence with the given identifier to be queued.
        /// </summary>
        /// <param name="sIdentifier"></param>
        /// <returns>bool</returns>
        bool IAlwaysView.StartSequenceInQueue(string sIdentifier)
        {
            // Each call passes a newly generated GUID string along with the identifier, so two
            // requests for the same sequence identifier still carry distinct first arguments.
            return objFDTManagerCallback.NormalSequenceRequest(System.Guid.NewGuid().ToString(), sIdentifier); 
        }
		#endregion

        #region Members used outside of the class

        public bool IsConnected
        {
            get { return blnIsConnected; }
        }

        /// <summary>
        /// This and the other change flags are write-only here; they start false and are only
        /// stored, not acted on, by the members in this document.
        /// </summary>
        public  bool IsPVchanged
        {
            set { blnPVchanged = value; }
        }

        public void SetPVlabel(string label)
        {
            strPVlabel = label;

        }

        public bool IsSVchanged
        {
            set { blnSVchanged = value; }
        }

        public  void SetSVlabel(string label)
        {
            strSVlabel = label;

        }

        public bool IsTVchanged
        {
            set { blnTVchanged = value; }
        }

        public void SetTVlabel(string label)
        {
            strTVlabel = label;

        }

        public bool IsQVchanged
        {
            set { blnQVchanged = value; }
        }
        public bool CommunicationActive
        {
            get { return blnCommunicationActive; }
            // The item value is written only when the flag actually changes. For example, setting
            // true while false stores true and writes it once, and setting true again writes
            // nothing.
            set
            {
                if (blnCommunicationActive != value)
                {
                    blnCommunicationActive = value;
                    objDtgItems.PutItemValue("&&private&&CommunicationActive", value);
                }
            }
        }

        public bool IsWriteProtcted
        {
            get { return blnWriteProtected; }
        }

        /// <summary>
        /// Returns the stored read-only mode, which is Not_Supported until something else assigns
        /// enmHARTReadOnlyMode.
        /// </summary>
        public ReadOnlyMode GetHARTReadOnlyMode
        {
            get { return enmHARTReadOnlyMode; }
        }

        public void SetQVlabel(string label)
        {
            strQVlabel = label;

        }

        /// <summary>
        /// Plain backing field for HARTRevision; the setter stores any integer without a range
        /// check.
        /// </summary>
        int intHARTRevision;

        public int HARTRevision
        {
            get { return intHARTRevision; }
            set { intHARTRevision = value; }
        }
        #endregion
		#region Set Connection State Methods
        public GeneralCodes StartSequence(string sequenceName, bool force)
        {
            // ItemNotFound is also what the caller receives when the device is not connected, so
            // that code does not by itself mean the sequence name was unknown.
            GeneralCodes intRetVal = GeneralCodes.ItemNotFound;
            // The menus are updated before the connection check, so this runs even when the method
            // returns early.
            SetConnectionStateMenus();
            if (!blnIsConnected)
            {
                DebugTrace.LogError(COMPONENT_NAME, "Can't Start Sequence : Device State is not connected");
                return intRetVal;
            }
            DTGSequence objSequence = objSequenceManager.GetSequenceByIdentifier(sequenceName);
            // Only a sequence missing from the manager is registered and subscribed here, so one
            // found at the first lookup gets no extra handler from this method.
            if (objSequence == null)
            {
                // The second argument of 0 is passed as given. The lookup right after it picks up
                // the newly registered sequence, whose states are handled (acknowledged) like
                // those of the sequences registered on connect.
                objSequenceManager.RegisterSequence(sequenceName, 0);
                objSequence = objSequenceManager.GetSequenceByIdentifier(sequenceName);
                objSequence.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(seq_SequenceStateChanged);
            }
            // With force the sequence object's Force result is used; otherwise the start goes
            // through the item manager by name, and either result decides success below.
            if (force)
            {
                intRetVal = objSequence.Force();
            }
            else
            {
                intRetVal = objDtgItems.StartSequence(sequenceName);
            }
            // Any code other than OK is logged and returned unchanged to the caller.
            if (intRetVal != GeneralCodes.OK)
            {
                DebugTrace.LogError(COMPONENT_NAME, "Error in Starting Sequence " + sequenceName);
                return intRetVal;
            }
            DebugTrace.LogError(COMPONENT_NAME, "Sequence " + sequenceName + " started Successfully");
            return intRetVal;
        }
        #endregion

        #region IView Implementation Sub
        /// <summary>
        /// Unregisters the view and releases the reference held by the FDT manager.
        /// </summary>
        ViewResult IView.Destroy()
        {
            // The view is unregistered before the manager reference is released; the null check
            // covers the case where no FDT manager callback was ever set.
            objAppletItemManager.fncUnRegisterView(this);
            if (objFDTManagerCallback != null)
                objFDTManagerCallback.ReleaseStartAlwaysViewRef();
            return ViewResult.OK;
		}
        /// <summary>
        /// Hiding needs no cleanup, so it only reports OK.
        /// </summary>
        ViewResult IView.Hide()
        {
            return ViewResult.OK;
        }
        #endregion
        #endregion

        #region Private member functions

        /// <summary>
        /// Used as the source tag of every DebugTrace entry written by this class.
        /// </summary>
        private const string COMPONENT_NAME = "ABBDTMTSP341N HART StartAlways View";

        private const int intGrouphandle = 4;
        private DTGRecordManager objRecordManager = null;
        private DTGSequenceManager objSequenceManager = null;
        private System.Globalization.CultureInfo objCurrentCulture = new System.Globalization.CultureInfo(1033);

        /// <summary>
        /// Defines the overall DTGItemManager.
        /// All items being required for communication with the device are loaded by this.
        /// </summary>
        private DTGSVItems objDtgItems = null;

        /// <summary>
        /// This defines the Private class reference to the interface IResourceServer.
        /// </summary>
        private IResourceServer objResourseServer;

        private DTGMenuManager objMenuManager = null;
        int intCountrycode;
        private IAppletItemManager objAppletItemManager;
        /// <summary>
        /// Stays null until assigned elsewhere; Destroy guards against that, and
        /// StartSequenceInQueue calls it directly.
        /// </summary>
        private IFDTManagerCallback objFDTManagerCallback = null;
        private double dblSensorTypeTmp;
        private double dblOldSensorType;
        private long lRepeatCounter;
        private int intSensorIndex;
        private bool blnRecProtection;
        private long lHighByte;
        private long lLowByte;
        private long lResult;
        /// <summary>
        /// StartSequence refuses to run any sequence while this is false.
        /// </summary>
        private bool blnIsConnected = false;
        private bool blnDoAdjust;
        private bool blnRecProt;
        private bool blnRecProt1;
        private SV4USER userLevel;
        private bool blnDisposed;
        private DTGSequence SeqCurrentSequence;
        private IDlg objDlg;
        private bool blnReadWriteActive;

        private bool blnPVchanged = false;
        private bool blnSVchanged = false;
        private bool blnTVchanged = false;
        private bool blnQVchanged = false;

        private bool blnCheckEmpty = false;
       
        /// <summary>
        /// The four axis labels start empty and are replaced only through the Set*label methods.
        /// </summary>
        string strPVlabel = string.Empty;
        string strSVlabel = string.Empty;
        string strTVlabel = string.Empty;
        string strQVlabel = string.Empty;
        
        private bool blnCommunicationActive;

        private ItemListtype enumType;

        public event System.EventHandler<System.EventArgs> OnHARTReadOnlyModeChanged;

        public event System.EventHandler<CultureArgs> OnCultureChanged;

        public event EventHandler<System.EventArgs> OnDoReload;

        public event EventHandler<System.EventArgs> OnTrimDone;
        public event EventHandler<System.EventArgs> OnSimlnOff;
        public event EventHandler<System.EventArgs> OnSimlnRead;

        public event EventHandler<System.EventArgs> OnDiagSimulate;

        public event EventHandler<System.EventArgs> OnReadSensor2;

        public event EventHandler<System.EventArgs> OnSupressPencilIcon;

        public event EventHandler<System.EventArgs> OnWriteOrAccessProtected;

        private DRAVEVIO.DTM500.Library.DTGDebuggerHelper objDTGDebuggerHelper = DTGDebuggerHelper.GetInstance;

        
        private bool blnWriteProtected;
        private bool blnSeqRecRegistered = false;
        private bool blnInvalidSelection = false;
        private bool blnAdjustActive;
        private bool blnSeqAbort;
        private string strResponseCode;
        private string strCaption;
        private string strRecordName;
        /// <summary>
        /// Unlike the other string fields, which default to null, this one starts as an empty
        /// string.
        /// </summary>
        private string strSequenceName = string.Empty;
        /// <summary>
        /// specifies current HART communication read only mode
        /// </summary>
        private ReadOnlyMode enmHARTReadOnlyMode = ReadOnlyMode.Not_Supported;
        UploadDownloadCompletionCallBack objCompletionCallback;
        #endregion
    }
    #endregion
}
