/*
 * Declares, on top of IResource, the members the views call on the start always view. Diagnosis
 * casts the object from FetchStartAlwaysView to this interface, loads its tree texts through
 * LoadResString and starts the READ_DIAG_INFO sequence through StartSequence.
 */
using System;
using DRAVEVIO.DTM500.Library;

namespace RENSATO
{
    /// <summary>
    /// What the views reach on the start always view: strings and resources, sequences, the
    /// device and frame state, the PV/SV/TV/QV labels and the events the view raises.
    /// </summary>
    public interface IAlwaysView : IResource
    {
        #region Resources and menus
        string LoadResString(string strResourceName);
        DTGMenu GetMenu(string menuIdentifier);
        #endregion

        #region Sequences
        bool StartSequenceInQueue(string sIdentifier);
        /// <summary>
        /// Diagnosis passes force as true and does not look at the returned code.
        /// </summary>
        GeneralCodes StartSequence(string sequenceName, bool force);
        #endregion

        #region Device and frame state
        int GetCountryCode { get; }
        ReadOnlyMode GetHARTReadOnlyMode { get; }
        SV4USER UserLevel { get; }
        int HARTRevision { get; }
        bool IsWriteProtcted { get; }
        bool IsConnected { get; }
        bool IsCommunicationSet();
        #endregion

        #region Variable labels
        /// <summary>
        /// The four change flags can only be set through this interface, never read back.
        /// </summary>
        bool IsPVchanged { set; }
        bool IsSVchanged { set; }
        bool IsTVchanged { set; }
        bool IsQVchanged { set; }
        void SetPVlabel(string label);
        void SetSVlabel(string label);
        void SetTVlabel(string label);
        void SetQVlabel(string label);
        #endregion

        #region Events
        event EventHandler<CultureArgs> OnCultureChanged;
        event EventHandler<EventArgs> OnTrimDone;
        event EventHandler<EventArgs> OnReadSensor2;
        event EventHandler<EventArgs> OnDoReload;
        event EventHandler<EventArgs> OnSimlnOff;
        event EventHandler<EventArgs> OnSimlnRead;
        event EventHandler<EventArgs> OnWriteOrAccessProtected;
        #endregion
    }
}
