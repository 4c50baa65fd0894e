// Stand-in for the DTM framework library (DRAVEVIO.DTM500.Library): its enumerations.
// The project files spell one meaning differently from file to file; every spelling they use is
// here, and spellings of one meaning share one value. DTM_Units is the project's own.
using System;

namespace DRAVEVIO.DTM500.Library
{
    #region Results

    /// <summary>
    /// Result of the library calls. Zero is success; every failure has its own non-zero code.
    /// </summary>
    public enum GeneralCodes
    {
        OK = 0,
        SUCCESS = 0,
        Success = 0,
        NOERROR = 0,
        DD_ACCESS_NO_ERROR = 0,
        /// <summary>The call failed, no reason given.</summary>
        FAIL = 1,
        /// <summary>Nothing was done yet or the reason is not known.</summary>
        UNDEFINED_ERROR = 2,
        /// <summary>No item, sequence or record of that name.</summary>
        ItemNotFound = 3,
        /// <summary>The item refused the value.</summary>
        DTG_SDO_ERROR = 4,
        /// <summary>The item could not be read or written.</summary>
        DD_ACCESS_ERROR = 5,
        /// <summary>The device answered with an error.</summary>
        DD_DEVICE_UNEXPECTED_ERROR = 6
    }

    /// <summary>
    /// Result of the IView calls. Zero is success.
    /// </summary>
    public enum ViewResult
    {
        OK = 0,
        VIEW_RESULT_OK = 0,
        VIEW_RESULT_NOERROR = 0,
        S_OK = 0,
        NoError = 0,
        DTG_view_ok = 0,
        /// <summary>The view failed.</summary>
        Fail = 1,
        VIEW_RESULT_ERROR = 1,
        FatalError = 1,
        S_FALSE = 1,
        DTG_view_host_error = 1,
        /// <summary>A wrong argument or state was handed to the view.</summary>
        VIEW_RESULT_INVALID_ARGUMENT = 2,
        /// <summary>Handled; the view need not be redrawn.</summary>
        NoRefresh = 3,
        /// <summary>The view has no window of its own to show.</summary>
        ViewClosed = 4
    }

    /// <summary>
    /// Result of adding records to a sequence.
    /// </summary>
    public enum RecSeqStatus
    {
        RECORD_ADDED = 0
    }

    /// <summary>
    /// Result of the online dataset comparison.
    /// </summary>
    public enum DatasetComparisonStatusFlag
    {
        dsSuccess = 0,
        dsFail = 1
    }

    /// <summary>
    /// Result of the online device status request.
    /// </summary>
    public enum DeviceStatusFlag
    {
        OK = 0,
        Diagnosis = 1
    }

    #endregion

    #region Trace and message severities

    /// <summary>
    /// Severity of a trace line; a higher value is more severe.
    /// </summary>
    public enum Severity
    {
        Information = 1,
        Warning = 2,
        Error = 3,
        DTG_ERROR = 3,
        DebugSeverity3 = 3,
        CRITICAL = 4,
        HighByLibrary = 4
    }

    /// <summary>
    /// Severity of an error message box; a higher value is more severe.
    /// </summary>
    public enum SeverityLevel
    {
        INFOR = 1,
        vrINFORMATION = 1,
        DTGALARM = 2,
        DTGERROR = 3,
        DTG_CERROR = 3,
        vrERROR = 3,
        dtgRejectCancel = 3,
        DTGCRITICAL = 4,
        DTG_CRITICAL = 4,
        vrCRITICALINFORMATION = 4,
        dtgCriticalReject = 4,
        dtgFatalReject = 5
    }

    #endregion

    #region Items

    /// <summary>
    /// Data type of an item.
    /// </summary>
    public enum DataTypeId
    {
        /// <summary>Single precision real.</summary>
        FLOAT = 1,
        Float = 1,
        FloatingPoint = 1,
        FloatingPointNumber = 1,
        HART_FLOAT = 1,
        dtFloat = 1,
        /// <summary>Double precision real.</summary>
        dtDouble = 2,
        /// <summary>Integer of any width.</summary>
        UnsignedInt = 3,
        IntegerVariableType = 3,
        VT_INT32 = 3,
        ucs_types_integer = 3,
        Byte = 3,
        /// <summary>Flag.</summary>
        BOOLEAN = 4,
        Boolean = 4,
        DtBoolean = 4,
        VT_BOOLEAN = 4,
        ucs_types_boolean = 4,
        /// <summary>Text.</summary>
        String = 5,
        VisibleString = 5,
        VISIBLESTRING = 5,
        DtString = 5,
        DtAscii = 5,
        VT_STRING = 5,
        ucs_types_text_long = 5,
        /// <summary>Text sent to the device six bits a character.</summary>
        PackedAscii = 6,
        /// <summary>Byte string.</summary>
        OctetString = 7,
        /// <summary>Whatever type the description gives the item.</summary>
        ObjRef = 8,
        /// <summary>Array of flags limiting the entries of an enumeration.</summary>
        ObjectLimit = 9,
        /// <summary>Enumeration read as the text of its value (DTGSVDataType.TypeEnumString).</summary>
        EnumString = 10
    }

    /// <summary>
    /// Data type as the export of single data access names it; casts to DataTypeId.
    /// </summary>
    public enum DTGSVDataType : ushort
    {
        TypeReal64 = (ushort)DataTypeId.dtDouble,
        TypeEnumString = (ushort)DataTypeId.EnumString
    }

    /// <summary>
    /// Kind of an item.
    /// </summary>
    public enum DTGSVItemType
    {
        /// <summary>An item holding a value.</summary>
        Variable = 0,
        dtgsItemTypeValue = 0,
        SVD_APPLET_ITEM = 0,
        Read = 1,
        ConcreteWrite = 2,
        LocalDerived = 3,
        PRIVATE = 4,
        Temporary = 5,
        ctTag = 6,
        /// <summary>The item of a record: its state.</summary>
        Record = 7,
        /// <summary>The item of a sequence: its state.</summary>
        Sequence = 8,
        RemoteSimple = 8
    }

    /// <summary>
    /// Use of a variable in the export; casts to DTGSVItemType.
    /// </summary>
    public enum Variablemode : short
    {
        notuse = 0
    }

    /// <summary>
    /// Group of items exported.
    /// </summary>
    public enum ExportType
    {
        All = 0
    }

    /// <summary>
    /// Bits of the state info handed to IView.NotifyChanged.
    /// </summary>
    [Flags]
    public enum StateMask
    {
        /// <summary>The value came from the device or the dataset.</summary>
        Shadow = 8,
        /// <summary>The change is to be ignored by the views.</summary>
        HandleProtection = 16
    }

    /// <summary>
    /// Which item list the frame is told has changed.
    /// </summary>
    public enum ItemListtype
    {
        All = 0,
        SimpleList = 1,
        Single = 2,
        Readonly = 3,
        Writeonly = 4
    }

    /// <summary>
    /// State of a parameter against the dataset.
    /// </summary>
    public enum DataState
    {
        NotModified = 0,
        NoModificationFound = 0,
        Modified = 1,
        Invalid = 2
    }

    /// <summary>
    /// Where the values shown come from (item &amp;&amp;private&amp;&amp;CurrentSource).
    /// </summary>
    public enum DataSource
    {
        None = 0,
        DB = 1,
        Device = 2
    }

    #endregion

    #region Connection, access and mode

    /// <summary>
    /// State held by the item &amp;&amp;private&amp;&amp;Connect.
    /// </summary>
    public enum ConnectState
    {
        Disconnected = 0,
        Offline = 0,
        Connected = 1,
        Online = 1,
        STATE_CONNECT = 1,
        STATE_UNKNOWN = 2
    }

    /// <summary>
    /// Connection shown in the status bar.
    /// </summary>
    public enum ConnectionState
    {
        Disconnected = 0,
        Offline = 0,
        Connected = 1
    }

    /// <summary>
    /// User level set by the frame (item &amp;&amp;private&amp;&amp;UserLevel); a higher value is a
    /// higher level.
    /// </summary>
    public enum SV4USER
    {
        /// <summary>Operates; may read the device.</summary>
        SV4USER_SERVICE = 2,
        /// <summary>Maintains; may write the device.</summary>
        USER_MAINTENANCE = 3,
        WriteAccess = 3,
        SV4USER_TECH = 3,
        /// <summary>Highest level.</summary>
        USER_SPECIALIST = 4,
        MaxAccess = 4,
        SV4USER_TECH_LEVEL_3 = 4
    }

    /// <summary>
    /// HART read-only mode (device item HART_READ_ONLY_MODE).
    /// </summary>
    public enum ReadOnlyMode
    {
        /// <summary>The device refuses writes.</summary>
        ReadOnly = 1,
        ReadOnlyModeEnabled = 1,
        HartReadOnlyModeActive = 1,
        ReadOnlyActive = 1,
        /// <summary>Not read from the device (yet).</summary>
        Not_Supported = 255
    }

    #endregion

    #region Menus

    /// <summary>
    /// Value of a &amp;&amp;Menu_State&amp;&amp; item. Bits: 1 = shown, 2 = active, 4 = for display only.
    /// </summary>
    public enum MenuState
    {
        /// <summary>Not shown.</summary>
        ITEM_HIDDEN = 0,
        /// <summary>Shown and active.</summary>
        ITEM_VISIBLE = 3,
        /// <summary>The for-display-only bit.</summary>
        IN_DISPLAY = 4,
        /// <summary>Shown for display only: the menu cannot be used.</summary>
        READ_ONLY = 5,
        MenuDisabled = 5
    }

    /// <summary>
    /// How a menu follows the connection.
    /// </summary>
    public enum MenuType
    {
        MenuStateSensitive = 0,
        ConnectedOnlyMenu = 1,
        Invisible = 2
    }

    #endregion

    #region Sequences and records

    /// <summary>
    /// States a sequence reports and actions it is given. A run reports PARSED (SQ_STARTED), then
    /// ReadActive or WriteActive (and AdjustActive for the adjust step) and ends in Aborted,
    /// which is the idle state NONE. Success, COMPLETED and SQ_INITIALIZATION acknowledge a
    /// state; Abort and Stop end the run.
    /// </summary>
    public enum Sequence
    {
        /// <summary>Idle; a run has ended.</summary>
        NONE = 0,
        SQ_NONE = 0,
        Aborted = 0,
        /// <summary>Action: end the run now.</summary>
        Abort = 0,
        /// <summary>A run has started.</summary>
        PARSED = 1,
        SQ_STARTED = 1,
        /// <summary>Reading from the device.</summary>
        ReadActive = 2,
        /// <summary>Writing to the device.</summary>
        WriteActive = 3,
        /// <summary>Taking the values read into the dataset.</summary>
        AdjustActive = 4,
        /// <summary>Action: state acknowledged, go on.</summary>
        Success = 5,
        COMPLETED = 5,
        SQ_INITIALIZATION = 5,
        /// <summary>Action: the frame cancels the run.</summary>
        Stop = 6
    }

    /// <summary>
    /// Direction of a sequence.
    /// </summary>
    public enum SequenceType
    {
        UPLOAD = 0,
        DOWNLOAD = 1
    }

    /// <summary>
    /// States a record reports and actions it is given.
    /// </summary>
    public enum RecordState
    {
        ReadCompleted = 1,
        WriteCompleted = 2,
        ReadRequestFailed = 3,
        WriteRequestFailed = 4,
        /// <summary>Action: the answer is taken, go on.</summary>
        Completed = 5,
        /// <summary>Action: drop the record.</summary>
        Abort = 6
    }

    #endregion

    #region Frame requests

    /// <summary>
    /// Upload/download request of the frame; Cancel is combined with a direction.
    /// </summary>
    [Flags]
    public enum OnlineParameterizeRequest
    {
        DeviceToDtm = 1,
        DtmToDevice = 2,
        Cancel = 4
    }

    /// <summary>
    /// Who carries out an upload or download.
    /// </summary>
    public enum ResponsibleForUploadDownload
    {
        DriverHandlesUploadDownload = 0
    }

    /// <summary>
    /// Kind of a single data access request of the frame.
    /// </summary>
    public enum SingleDataAccessType
    {
        Upload = 0,
        Download = 1,
        Compare = 2,
        Diagnosis = 3,
        GetDataAlone = 4,
        GetDataWithoutContextAssociation = 5,
        PutDataAlone = 6,
        PutDataWithoutContextAssociation = 7
    }

    #endregion

    #region Status bar, icons and trend

    /// <summary>
    /// Device diagnosis shown in the status bar and held by &amp;&amp;private&amp;&amp;DiagnosisStatus.
    /// </summary>
    public enum DeviceDiagnosisStatus
    {
        None = 0,
        OK = 1,
        Ok = 1,
        LokayNoAlarm = 1,
        MaintenanceRequest = 2,
        OutOfSpecification = 3,
        FunctionCheck = 4,
        Fail = 5
    }

    /// <summary>
    /// State of the instance dataset shown in the status bar.
    /// </summary>
    public enum InstanceDataSet
    {
        Unknown = 0,
        Null = 1,
        Valid = 2
    }

    /// <summary>
    /// Icon beside a text parameter.
    /// </summary>
    public enum ParameterIcon
    {
        None = 0,
        Default = 1,
        Ok = 2
    }

    /// <summary>
    /// Icon beside a combo parameter.
    /// </summary>
    public enum ComboParameterIcon
    {
        NoIcon = 0,
        Default = 1
    }

    /// <summary>
    /// Status shown by the trend.
    /// </summary>
    public enum enmStatusType
    {
        TimeOut = 0
    }

    #endregion
}
