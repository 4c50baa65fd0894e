// Stand-in for the DTM framework library (DRAVEVIO.DTM500.Library) and its debugger part
// (DTGDebugger): the trace of the DTM. Every line goes to System.Diagnostics.Trace.
using System;
using System.Globalization;

namespace DTGDebugger
{
    /// <summary>
    /// Writes the lines of the trace.
    /// </summary>
    public static class TraceLog
    {
        #region Members

        /// <summary>
        /// Writes one line: time, severity, component and message.
        /// </summary>
        public static void Write(string component, string severity, string message)
        {
            string strLine = string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss.fff} {1} [{2}] {3}",
                DateTime.Now, severity, component, message);
            System.Diagnostics.Trace.WriteLine(strLine);
        }

        #endregion
    }
}

namespace DRAVEVIO.DTM500.Library
{
    /// <summary>
    /// Trace of the DTM.
    /// </summary>
    public static class DebugTrace
    {
        #region Members

        /// <summary>
        /// Traces a message of a component.
        /// </summary>
        public static void LogError(string component, string message)
        {
            DTGDebugger.TraceLog.Write(component, "Trace", message);
        }

        /// <summary>
        /// Traces a message of a component with its severity.
        /// </summary>
        public static void LogError(string component, Severity severity, string message)
        {
            DTGDebugger.TraceLog.Write(component, severity.ToString(), message);
        }

        #endregion
    }

    /// <summary>
    /// Trace and debug messages of the views.
    /// </summary>
    public sealed class DTGDebuggerHelper
    {
        #region Fields

        private static readonly DTGDebuggerHelper objInstance = new DTGDebuggerHelper();

        #endregion

        #region Construction

        private DTGDebuggerHelper()
        {
        }

        /// <summary>
        /// The one helper.
        /// </summary>
        public static DTGDebuggerHelper GetInstance
        {
            get { return objInstance; }
        }

        #endregion

        #region Members

        /// <summary>
        /// Traces a message.
        /// </summary>
        public void DTGTraceMessage(string component, Severity severity, string message)
        {
            DebugTrace.LogError(component, severity, message);
        }

        /// <summary>
        /// Traces a debug message.
        /// </summary>
        public void DTGDebugMessage(string component, Severity severity, string message)
        {
            DebugTrace.LogError(component, severity, "Debug: " + message);
        }

        #endregion
    }
}
