// Stand-in for the FDT 1.x interfaces (Jigfdt.Fdt100) a DTM and its ActiveX views implement.

namespace Jigfdt.Fdt100
{
    #region Interfaces

    /// <summary>
    /// The DTM object as the frame hands it to a view.
    /// </summary>
    public interface IDtm
    {
    }

    /// <summary>
    /// A view the frame opens for a DTM.
    /// </summary>
    public interface IDtmActiveXControl
    {
        /// <summary>
        /// Binds the view to its DTM.
        /// </summary>
        bool Init(string invokeId, string functionCall, IDtm dtm);

        /// <summary>
        /// The frame is about to close the view.
        /// </summary>
        bool PrepareToRelease();
    }

    /// <summary>
    /// Events of a view to the frame.
    /// </summary>
    public interface IDtmActiveXControlEvents
    {
    }

    #endregion
}
