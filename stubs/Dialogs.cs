// Stand-in for the DTM framework library (DRAVEVIO.DTM500.Library) and its dialog part (DTGDlg):
// the message boxes, the help and the print view of the views. Boxes are real WinForms message
// boxes; a test sets Dlg.Answer so that none is shown and reads what would have been in Dlg.Shown.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;

namespace DTGDlg
{
    /// <summary>
    /// The message boxes of the library.
    /// </summary>
    public sealed class MessageDialog : IDlg
    {
        #region Constants

        private const string COMPONENT_NAME = "DTGDlg";

        #endregion

        #region IDlg Members

        /// <summary>
        /// Nothing is held between boxes; only traced.
        /// </summary>
        public void CleanUp()
        {
            DebugTrace.LogError(COMPONENT_NAME, "CleanUp");
        }

        /// <summary>
        /// Shows an error message with the component as caption and an icon after its severity.
        /// </summary>
        public void DTGErrorMsg(string component, SeverityLevel level, string message)
        {
            MessageBoxIcon enmIcon = MessageBoxIcon.Error;
            if (level <= SeverityLevel.INFOR)
                enmIcon = MessageBoxIcon.Information;
            else if (level == SeverityLevel.DTGALARM)
                enmIcon = MessageBoxIcon.Warning;
            DebugTrace.LogError(component, "Error message (" + level.ToString() + "): " + message);
            Dlg.Present(message, component, MessageBoxButtons.OK, enmIcon, MessageBoxDefaultButton.Button1, 0, null);
        }

        /// <summary>
        /// Shows a message box and returns the user's answer.
        /// </summary>
        public DialogResult DTGMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options, string caption, string helpFile, long helpId)
        {
            DebugTrace.LogError(COMPONENT_NAME, "Message box: " + text);
            return Dlg.Present(text, caption, buttons, icon, defaultButton, options, helpFile);
        }

        /// <summary>
        /// The folder of the library, ending with a directory separator.
        /// </summary>
        public string GetInstallationRoot
        {
            get
            {
                string strFolder = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
                if (!strFolder.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
                    strFolder += Path.DirectorySeparatorChar;
                return strFolder;
            }
        }

        #endregion
    }
}

namespace DRAVEVIO.DTM500.Library
{
    /// <summary>
    /// Hands out the one message dialog.
    /// </summary>
    public static class Dlg
    {
        #region Fields

        private static readonly IDlg objInstance = new DTGDlg.MessageDialog();
        private static readonly List<string> lstShown = new List<string>();

        #endregion

        #region Members

        /// <summary>
        /// The one message dialog.
        /// </summary>
        public static IDlg GetInstance
        {
            get { return objInstance; }
        }

        /// <summary>
        /// Test hook: when set, no box is shown; it gets the text and the caption and returns the
        /// answer.
        /// </summary>
        public static Func<string, string, DialogResult> Answer { get; set; }

        /// <summary>
        /// The text of every box shown (or answered by Answer), oldest first.
        /// </summary>
        public static List<string> Shown
        {
            get { return lstShown; }
        }

        /// <summary>
        /// Logs the text, then asks Answer or shows a real message box.
        /// </summary>
        internal static DialogResult Present(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options, string helpFile)
        {
            lock (lstShown)
            {
                lstShown.Add(text);
            }
            Func<string, string, DialogResult> fncAnswer = Answer;
            if (fncAnswer != null)
                return fncAnswer(text, caption);
            if (!string.IsNullOrEmpty(helpFile))
                return MessageBox.Show(text, caption ?? string.Empty, buttons, icon, defaultButton, options, helpFile);
            return MessageBox.Show(text, caption ?? string.Empty, buttons, icon, defaultButton, options);
        }

        #endregion
    }

    /// <summary>
    /// Opens the help file of the DTM.
    /// </summary>
    public class DlgHelp : IDlgHelp
    {
        #region Constants

        private const string COMPONENT_NAME = "DlgHelp";

        #endregion

        #region Members

        /// <summary>
        /// Test hook: when set, it gets the full path of an existing help file instead of the file
        /// being opened.
        /// </summary>
        public static Action<string> Open { get; set; }

        /// <summary>
        /// Opens the help file (a name relative to the installation root, or a full path) when it
        /// exists; otherwise only traces.
        /// </summary>
        public void ShowHelp(Control parent, int countryCode, string helpFile)
        {
            if (string.IsNullOrEmpty(helpFile))
            {
                DebugTrace.LogError(COMPONENT_NAME, "No help file given");
                return;
            }
            string strPath = Path.IsPathRooted(helpFile) ? helpFile : Dlg.GetInstance.GetInstallationRoot + helpFile;
            if (!File.Exists(strPath))
            {
                DebugTrace.LogError(COMPONENT_NAME, "Help file " + strPath + " does not exist");
                return;
            }
            Action<string> fncOpen = Open;
            if (fncOpen != null)
            {
                fncOpen(strPath);
                return;
            }
            try
            {
                Process.Start(strPath);
            }
            catch (Exception ex)
            {
                DebugTrace.LogError(COMPONENT_NAME, "Help file " + strPath + " could not be opened: " + ex.Message);
            }
        }

        #endregion
    }

    /// <summary>
    /// The print view. There is no printer here: showing it only writes a trace entry.
    /// </summary>
    public class DTMPrintView : IView
    {
        #region Constants

        private const string COMPONENT_NAME = "DTMPrintView";

        #endregion

        #region Fields

        private IAppletItemManager objAppletItemManager;
        private int intViewHandle;

        #endregion

        #region IView Members

        public ViewResult Destroy()
        {
            objAppletItemManager = null;
            return ViewResult.OK;
        }

        public ViewResult Hide()
        {
            return ViewResult.OK;
        }

        /// <summary>
        /// Traces the print request.
        /// </summary>
        public ViewResult Show()
        {
            DebugTrace.LogError(COMPONENT_NAME, "Print requested (view handle " + intViewHandle + ")");
            return ViewResult.OK;
        }

        public ViewResult NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            return ViewResult.NoRefresh;
        }

        public ViewResult SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            intViewHandle = lViewHandle;
            objAppletItemManager = clsAppletItemManager;
            return ViewResult.OK;
        }

        #endregion
    }
}
