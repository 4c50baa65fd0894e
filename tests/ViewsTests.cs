/*
 * Opens each view by class name through reflection and checks what the views share: the tree and
 * header filled by Init, help ids that follow the frame's country code, the About, Help and Close
 * menu items, the frame's release request, printing and the toolbar and identification toggles.
 * Connected supplies a DTM that has finished connecting, and each test ends with PrepareToRelease
 * on the views it opened.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using DTGInterfaces;
using Jigfdt.Fdt100;
using Telerik.WinControls.UI;
using Xunit;

namespace RENSATO.Tests
{
    /// <summary>
    /// What the four views share, each opened by the frame (Init) on the DTM stand-in.
    /// </summary>
    public class ViewsTests
    {
        /// <summary>
        /// A wrong name makes GetField return null and the read throws; a wrong T throws
        /// InvalidCastException.
        /// </summary>
        internal static T Field<T>(object objOwner, string strName)
        {
            return (T)objOwner.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objOwner);
        }

        internal static UserControl Open(Dtm objDtm, string strView, string strInvokeId = "view")
        {
            // The type is looked up as RENSATO.strView in the assembly that defines AlwaysView; an
            // unknown name gives null and CreateInstance then throws.
            UserControl objView = (UserControl)Activator.CreateInstance(typeof(AlwaysView).Assembly.GetType("RENSATO." + strView));
            // Reading Handle creates the window before Init.
            IntPtr hdlCreated = objView.Handle;
            // strInvokeId is the id CloseRequested later reports for this view.
            Assert.True(((IDtmActiveXControl)objView).Init(strInvokeId, strView, objDtm));
            objDtm.RunPending();
            return objView;
        }

        private static Dtm Connected()
        {
            Dtm objDtm = Harness.Create();
            objDtm.Connect();
            objDtm.RunPending();
            return objDtm;
        }

        [Theory]
        [InlineData("Operate", "Operate")]
        [InlineData("Calibration", "Calibration")]
        [InlineData("Parameterize", "Parameterize")]
        [InlineData("Extras", "Extras")]
        public void InitBuildsTheTreeCaptionsAndIdentification(string strView, string strRootText)
        {
            Dtm objDtm = Connected();
            UserControl objView = Open(objDtm, strView);
            RadTreeView objTree = Field<RadTreeView>(objView, "radTreeView1");
            Assert.Equal(strRootText, objTree.Nodes[0].Text);
            Assert.NotEmpty(objTree.Nodes[0].Nodes);
            // TT-101 must appear in some text of the header or its child controls, gathered by
            // AllTexts.
            Assert.Contains("TT-101", AllTexts(Field<DTGHeaderBar>(objView, "dtgHeaderBar1")));
            ((IDtmActiveXControl)objView).PrepareToRelease();
        }

        [Theory]
        [InlineData("Operate", 1300, 2300)]
        [InlineData("Calibration", 1100, 2100)]
        [InlineData("Parameterize", 1410, 2410)]
        [InlineData("Extras", 1200, 2200)]
        public void CountryCodeChangeReachesTheOpenView(string strView, int intEnglishHelp, int intGermanHelp)
        {
            Dtm objDtm = Connected();
            UserControl objView = Open(objDtm, strView);
            Assert.Equal(intEnglishHelp, ((IContextHelp)objView).ContextHelpID);
            // Changing the country code to 1031 changes the help id of the view already open,
            // without opening it again.
            objDtm.SetFrameSettings(4, 1031, false);
            Assert.Equal(intGermanHelp, ((IContextHelp)objView).ContextHelpID);
            ((IDtmActiveXControl)objView).PrepareToRelease();
        }

        [Theory]
        [InlineData("Operate")]
        [InlineData("Calibration")]
        [InlineData("Parameterize")]
        [InlineData("Extras")]
        public void AboutHelpCloseAndReleaseRequestsReachTheFrame(string strView)
        {
            Dtm objDtm = Connected();
            List<string> lstClosed = new List<string>();
            List<Control> lstOpened = new List<Control>();
            objDtm.CloseRequested += lstClosed.Add;
            objDtm.OpenViewRequested += lstOpened.Add;
            UserControl objView = Open(objDtm, strView, "first");
            DTGHeaderBar objHeader = Field<DTGHeaderBar>(objView, "dtgHeaderBar1");
            objHeader.AboutToolStripMenuItem.PerformClick();
            // About asks the frame to open exactly one control, a DTGAbout.
            Assert.IsType<DTGAbout>(Assert.Single(lstOpened));
            List<string> lstHelp = new List<string>();
            // The help path is captured in a list instead of opened, and Open is reset to null so
            // later tests open help normally.
            DlgHelp.Open = lstHelp.Add;
            objHeader.HelpDTMToolStripMenuItem.PerformClick();
            DlgHelp.Open = null;
            Assert.EndsWith("Help.htm", Assert.Single(lstHelp));
            objHeader.CloseToolStripMenuItem.PerformClick();
            // Close reports the invoke id of the view that asked.
            Assert.Equal(new[] { "first" }, lstClosed);
            ((IDtmActiveXControl)objView).PrepareToRelease();

            UserControl objSecond = Open(objDtm, strView, "second");
            // The frame's release request makes the second view ask to close under its own id.
            objDtm.RequestRelease();
            Assert.Equal(new[] { "first", "second" }, lstClosed);
            ((IDtmActiveXControl)objSecond).PrepareToRelease();
        }

        /// <summary>
        /// Keeps only WriteLine messages; Write calls are dropped.
        /// </summary>
        private sealed class TraceLines : System.Diagnostics.TraceListener
        {
            public readonly List<string> Lines = new List<string>();
            public override void Write(string strMessage) { }
            public override void WriteLine(string strMessage) { Lines.Add(strMessage); }
        }

        [Fact]
        public void PrintRegistersThePrintViewAndShowsIt()
        {
            UserControl objView = Open(Connected(), "Operate");
            TraceLines objTrace = new TraceLines();
            // The listener is attached only around the click, so only lines traced during the
            // print are checked.
            System.Diagnostics.Trace.Listeners.Add(objTrace);
            Field<DTGHeaderBar>(objView, "dtgHeaderBar1").HeaderBarToolStripPrintButton.PerformClick();
            System.Diagnostics.Trace.Listeners.Remove(objTrace);
            Assert.Contains(objTrace.Lines, s => s.Contains("Print requested"));
            ((IDtmActiveXControl)objView).PrepareToRelease();
        }

        [Fact]
        public void ToolBarAndIdentificationHideAndComeBack()
        {
            UserControl objView = Open(Connected(), "Operate");
            DTGHeaderBar objHeader = Field<DTGHeaderBar>(objView, "dtgHeaderBar1");
            // Each click hides or shows one part: identification hidden, then toolbar too, then
            // identification back, and the last click clears all three flags as both parts return.
            objHeader.IdentficationToolStripMenuItem.PerformClick();
            Assert.True(objHeader.ShowMenuAndTool);
            objHeader.ToolBarToolStripMenuItem.PerformClick();
            Assert.True(objHeader.ShowOnlyMenuBar);
            objHeader.IdentficationToolStripMenuItem.PerformClick();
            Assert.True(objHeader.ShowMenuAndIdent);
            objHeader.ToolBarToolStripMenuItem.PerformClick();
            Assert.False(objHeader.ShowMenuAndIdent || objHeader.ShowMenuAndTool || objHeader.ShowOnlyMenuBar);
            ((IDtmActiveXControl)objView).PrepareToRelease();
        }

        /// <summary>
        /// Joins the Text of a control and of all its descendants, depth first, separated by
        /// spaces.
        /// </summary>
        private static string AllTexts(Control objParent)
        {
            string strTexts = objParent.Text;
            foreach (Control objChild in objParent.Controls)
                strTexts += " " + AllTexts(objChild);
            return strTexts;
        }
    }
}
