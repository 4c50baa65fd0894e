// Stand-in for the DTM framework library (DRAVEVIO.DTM500.Library): the interfaces between the
// frame, the DTM, the item manager and the views, the structures handed across them, and the
// few classes the project only names.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    #region Structures and delegates

    /// <summary>
    /// One parameter of a dataset handed to the frame: its item name and its value as text.
    /// </summary>
    public struct DatasetItem
    {
        public string Parameter;
        public string Value;
    }

    /// <summary>
    /// One entry of the observe list of the description: the item it shows, the resource id of
    /// its caption, and its unit (an item whose text is the unit, or a resource id).
    /// </summary>
    public struct ObserveObject_struct
    {
        public string DisplaySVDObject;
        public string CaptionId;
        public string UnitSVDObject;
    }

    /// <summary>
    /// One line of a status or comparison report to the frame.
    /// </summary>
    public struct StatusInformation
    {
        public string name;
        public string description;
        public int index;
    }

    /// <summary>
    /// Called when an upload or download the driver handles has ended.
    /// </summary>
    public delegate void UploadDownloadCompletionCallBack(bool success);

    #endregion

    #region Interfaces the views implement

    /// <summary>
    /// A view that has a help topic.
    /// </summary>
    public interface IContextHelp
    {
        int ContextHelpID { get; }
    }

    /// <summary>
    /// The view the DTM starts first and keeps: it answers the frame's dataset requests.
    /// </summary>
    public interface IDTMStartAlwaysCallback
    {
        bool Initialize(IFDTManagerCallback fDTManagerCallback);
        bool CompareOnlineDiagnosisDataset(ref DatasetComparisonStatusFlag Status, ref StatusInformation[] StatusInfo);
        bool FetchDatasetforDiagnosisComparison(ref DatasetItem[] Dataset);
        bool FetchDatasetforSingleDataAccess(ref DatasetItem[] Dataset, SingleDataAccessType Type);
        bool GetOnlineDeviceStatus(ref DeviceStatusFlag Status, ref StatusInformation[] StatusInfo);
        bool VerifyDataset();
        bool VerifyDatasetandUpdateforSingleDataAccess(ref DatasetItem[] Dataset, ref StatusInformation[] StatusInfo, SingleDataAccessType Type);
    }

    /// <summary>
    /// What the controls ask of the view that holds them: texts, icons and parameter states.
    /// </summary>
    public interface IResource
    {
        string GetTextFromResource(string ResourceId);
        Icon GetIconFromResource(string ResourceId);
        Image GetImageFromResource(string ResourceId);
        bool IsLaunchedfromMDI { set; }
        void PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo);
        void UpdateParameterDataState(string ObjectName, DataState ParameterState);
        void IsLaunchedFromEasySetUp();
        void NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError);
    }

    /// <summary>
    /// A DTM that carries out the frame's upload and download itself.
    /// </summary>
    public interface IUploadDownloadHandlingByDriver
    {
        GeneralCodes Do(OnlineParameterizeRequest fdtRequest, UploadDownloadCompletionCallBack callBack, IFrameProgress progress);
        IDictionary<OnlineParameterizeRequest, OnlineParameterizeResponsibilities> GetUploadDownloadResponsibilities { get; }
    }

    /// <summary>
    /// A view registered at the item manager.
    /// </summary>
    public interface IView
    {
        ViewResult Destroy();
        ViewResult Hide();
        ViewResult Show();
        ViewResult NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong);
        ViewResult SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager);
    }

    #endregion

    #region Interfaces the views use

    /// <summary>
    /// Message boxes of the library.
    /// </summary>
    public interface IDlg
    {
        void CleanUp();
        void DTGErrorMsg(string component, SeverityLevel level, string message);
        DialogResult DTGMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options, string caption, string helpFile, long helpId);
        string GetInstallationRoot { get; }
    }

    /// <summary>
    /// Opens the help file.
    /// </summary>
    public interface IDlgHelp
    {
        void ShowHelp(Control parent, int countryCode, string helpFile);
    }

    /// <summary>
    /// The DTM as its views reach it.
    /// </summary>
    public interface IFDTManagerCallback
    {
        IAppletItemManager FetchAppletItemmanager();
        IDTMStartAlwaysCallback FetchStartAlwaysView();
        bool InvokeSVAppletRegisterView(ref IView view, string p2, string p3);
        bool NormalSequenceRequest(string requestId, string sequenceIdentifier);
        void OnItemListChanged(ItemListtype type);
        void ProcessAuditTrailVariableEvent(string parameterName, string changedFrom, string changedTo);
        void ReleaseStartAlwaysViewRef();
    }

    /// <summary>
    /// Progress display of the frame during an upload or download.
    /// </summary>
    public interface IFrameProgress
    {
    }

    /// <summary>
    /// A control that binds itself to its item.
    /// </summary>
    public interface IRegUnregister
    {
        void Register(IAppletItemManager appletItemManager, IResource resource);
        void UnRegister();
    }

    /// <summary>
    /// Texts, icons and images of the DTM.
    /// </summary>
    public interface IResourceServer
    {
        void SetCulture(string cultureName);
        void SetCulture(int lcid);
        string GetString(string resourceId);
        string GetStringFromFile(string resourceId, string fileName);
        Icon GetIcon(string resourceId);
        object GetIconFromFile(string resourceId, string fileName);
        object GetImageFromFile(string resourceId, string fileName);
    }

    #endregion

    #region Classes

    /// <summary>
    /// Who carries out one kind of upload/download request.
    /// </summary>
    public class OnlineParameterizeResponsibilities
    {
        public ResponsibleForUploadDownload UploadDownloadHandlingBy { get; set; }
    }

    /// <summary>
    /// Application interface of the library (only named by the project).
    /// </summary>
    public class DTGApplicationAPI
    {
    }

    /// <summary>
    /// Language interface of the library (only named by the project).
    /// </summary>
    public class DTGLanguageAPI
    {
    }

    /// <summary>
    /// Application context of the library (only named by the project).
    /// </summary>
    public class DTM500ApplicationContext
    {
    }

    #endregion
}
