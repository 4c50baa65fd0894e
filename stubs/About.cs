// Stand-in for the DTM framework library (DRAVEVIO.DTM500.Library): DTGAbout, the About view the
// frame opens when a view asks for it through the &&private_FDT&& items. It shows the DTM version
// (the Version item, which the DTM fills when it is written) and the device identification.
using System.Drawing;
using System.Windows.Forms;
using DTGSVItemManager;

namespace DRAVEVIO.DTM500.Library
{
    /// <summary>
    /// The About view.
    /// </summary>
    public class DTGAbout : UserControl
    {
        public DTGAbout()
        {
            Size = new Size(360, 160);
        }

        /// <summary>
        /// Fills the view from the item manager of the DTM.
        /// </summary>
        public void Init(AppletItemManager items)
        {
            // Writing the Version item (told even when unchanged) asks the DTM to fill it.
            items.SetValue("Version", string.Empty, 1, false, true);
            Label objText = new Label();
            objText.Dock = DockStyle.Fill;
            objText.Padding = new Padding(12);
            objText.Text = "DTM version " + items.GetValue("Version", false) + "\r\n\r\nDevice: " + items.GetValue("DEVICE_ID_DISPLAY", false)
                + "\r\nTag: " + items.GetValue("TAG", false) + "\r\nSoftware revision: " + items.GetValue("SOFTWARE_REVISION", false);
            Controls.Add(objText);
        }
    }
}
