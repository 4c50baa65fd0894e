/*
 * Exercises the Parameterize view end to end. Each test builds a DTM with Harness and opens the
 * view through Open, which connects, runs Init and can pick a data source. The test then invokes
 * private handlers by reflection and reads private fields to check captions, control visibility,
 * prompts, sequences run and the values held by the device, the item manager and the DTM. Prompts
 * are answered through the Dlg.Answer delegate and compared against Dlg.Shown. Open empties both
 * Dlg.Shown and SequencesRun, so each assertion sees only what the test itself caused.
 */
using System;
using System.Linq;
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
    /// The Parameterize view with its Parameter_Setup page, opened as the frame opens it and
    /// driven through its own handlers and the page's bound controls.
    /// </summary>
    public class ParameterizeTests
    {
        /// <summary>
        /// Sequence name expected in SequencesRun for a plain parameter download; with
        /// Device.hart5.xml the test expects PARAMETERIZE_DOWNLOAD instead.
        /// </summary>
        private const string DOWNLOAD = "PARAMETERIZE_DOWNLOAD_HART7";
        /// <summary>
        /// Expected order, joined with spaces, when the device's PRIMARY_FIXED_CURRENT is "0":
        /// READ_SIMULATE and SIMULATE run before the download and SIMULATE runs once more after it.
        /// </summary>
        private const string SIMULATED_DOWNLOAD = "READ_SIMULATE SIMULATE PARAMETERIZE_DOWNLOAD_HART7 SIMULATE";

        #region Helpers

        /// <summary>
        /// Connects, opens the view as the frame does, and picks the data source with the view's
        /// own button when one is named.
        /// </summary>
        private static Parameterize Open(Dtm objDtm, string strSource = null)
        {
            // RunPending lets the work left by Connect finish before the view is created.
            objDtm.Connect();
            objDtm.RunPending();
            // Reading Handle creates the control's window before Init, as a hosting frame would.
            Parameterize objView = new Parameterize();
            IntPtr objHandle = objView.Handle;
            // Invoke id "P" is the id the tests later expect CloseRequested to report when the
            // view asks to close.
            Assert.True(((IDtmActiveXControl)objView).Init("P", "Parameterize", objDtm));
            objDtm.RunPending();
            // strSource names a handler such as OnDVCClicked or OnDBClicked, invoked like the
            // header's device or dataset button.
            if (strSource != null)
                Click(objView, strSource);
            // Clearing both logs here removes the uploads and prompts caused by opening, so each
            // test counts only its own.
            objDtm.SequencesRun.Clear();
            Dlg.Shown.Clear();
            return objView;
        }

        /// <summary>
        /// GetField with NonPublic | Instance finds private fields declared on the runtime type; a
        /// wrong name gives null and GetValue then throws NullReferenceException.
        /// </summary>
        private static object Field(object objOwner, string strName)
        {
            return objOwner.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objOwner);
        }

        /// <summary>
        /// Calls one of the view's event handlers.
        /// </summary>
        private static void Click(object objView, string strHandler, EventArgs objArgs = null)
        {
            // The handler gets the view itself as sender and EventArgs.Empty when no arguments are
            // given; Harness.RunPending then runs the work the handler left pending, so asserts
            // see the settled state.
            objView.GetType().GetMethod(strHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objView, new object[] { objView, objArgs ?? EventArgs.Empty });
            Harness.RunPending();
        }

        /// <summary>
        /// Page controls are private fields of the view's parameter_Setup1 member, so two
        /// reflection reads are needed.
        /// </summary>
        private static Control Page(Parameterize objView, string strControl)
        {
            return (Control)Field(Field(objView, "parameter_Setup1"), strControl);
        }

        private static TextBox Box(Parameterize objView, string strControl)
        {
            // Single() throws unless the compound control has exactly one direct TextBox child.
            return Page(objView, strControl).Controls.OfType<TextBox>().Single();
        }

        /// <summary>
        /// Types a text into a text control of the page and leaves it.
        /// </summary>
        private static void Type(Parameterize objView, string strControl, string strText)
        {
            TextBox objBox = Box(objView, strControl);
            // Setting Text alone only changes the box; raising OnLeave through Control lets the
            // page take the entry as when the user tabs away, which gives Modified for "2.5" and
            // Invalid for "fast" in the tests below.
            objBox.Text = strText;
            typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objBox, new object[] { EventArgs.Empty });
        }

        private static string Text(Dtm objDtm, string strId)
        {
            // Gives the resource text a prompt must show, looked up through the DTM's AlwaysView,
            // so assertions do not hard-code the language.
            return ((IAlwaysView)((IFDTManagerCallback)objDtm).FetchStartAlwaysView()).LoadResString(strId);
        }

        private static string Caption(Parameterize objView)
        {
            return ((Control)Field(objView, "dtglblWindowName")).Text;
        }

        private static DataState Edits(Parameterize objView)
        {
            // Returns the item handler's DataState; the tests expect NotModified, Modified or
            // Invalid.
            return ((DTGCtrlItemHandler)Field(objView, "dtgCtrlItemHandler1")).ControlDataModifiedStatus();
        }

        private static DTGHeaderBar Header(Parameterize objView)
        {
            return (DTGHeaderBar)Field(objView, "dtgHeaderBar1");
        }

        #endregion

        [Fact]
        public void NavigationSwitchesBetweenOverviewAndParameterSetup()
        {
            // Opened without a data source, so the caption shows Offline.
            Parameterize objView = Open(Harness.Create());
            IContextHelp objHelp = objView;
            Assert.Equal("Parameterize / Overview - Offline", Caption(objView));

            Click(objView, "btnLimits_Click");
            Assert.Equal("Parameterize / Parameter setup - Offline", Caption(objView));
            Assert.Equal(1400, objHelp.ContextHelpID);

            RadTreeView objTree = (RadTreeView)Field(objView, "radTreeView1");
            RadTreeNode objOverview = objTree.Nodes[0].Nodes.First(n => n.Text == "Overview");
            // The event args carry the node, so the handler acts as if the mouse were released
            // over objOverview.
            Click(objView, "radTreeView1_NodeMouseUp", new RadTreeViewMouseEventArgs(objOverview));
            Assert.Equal("Parameterize / Overview - Offline", Caption(objView));
            RadTreeNode objLimits = objTree.Nodes[0].Nodes.First(n => n.Text == "Parameter setup").Nodes.First(n => n.Text == "Limits");
            Click(objView, "radTreeView1_NodeMouseUp", new RadTreeViewMouseEventArgs(objLimits));
            Assert.Equal("Parameterize / Parameter setup - Offline", Caption(objView));
            // Clicking the Limits leaf makes its Parameter setup parent the remembered node, not
            // the leaf itself.
            Assert.Equal("Parameter setup", ((RadTreeNode)Field(objView, "radLastSelectedNode")).Text);
        }

        [Fact]
        public void PageEditsFollowThePageRulesAndAlwaysViewRules()
        {
            Dtm objDtm = Harness.Create();
            Parameterize objView = Open(objDtm, "OnDVCClicked");
            // At open the reaction combo shows only the over-range value box.
            Assert.True(Page(objView, "dtgLTUAO_OverRangeValue").Visible);
            Assert.False(Page(objView, "dtgLTUAO_UnderRangeValue").Visible);

            ((DTGLblCmbUnit)Page(objView, "dtgLCUAOReaction")).SelectedIndex = 1;
            // Index 1 stores 1.0 in AO_REACTION and swaps which range value box is visible.
            Assert.Equal(1.0, objDtm.Value("AO_REACTION"));
            Assert.True(Page(objView, "dtgLTUAO_UnderRangeValue").Visible);
            Assert.False(Page(objView, "dtgLTUAO_OverRangeValue").Visible);

            // Electrical input 1 on a Pt100 sensor measures resistance: the unit follows.
            ((DTGLblCmbUnit)Page(objView, "dtgLblCmbUnit1")).SelectedIndex = 5;
            Assert.Equal(37.0, objDtm.Value("PRIMARY_UNITS"));
            // The unit choices are read from the inner ComboBox of dtgLCUunit; a single Ohm entry
            // shows the list was rebuilt for the new input.
            Assert.Equal(new object[] { "Ohm" }, Page(objView, "dtgLCUunit").Controls.OfType<ComboBox>().Single().Items.Cast<object>());
        }

        /// <summary>
        /// Each row gives the source at open, the answer to the sync prompt, whether the download
        /// runs, whether the view asks to close and the expected GetValue(..., true) result. In
        /// dataset mode only Yes downloads and Cancel stays open. In device mode Yes and No both
        /// download, and only Yes also puts 2.5 into the dataset.
        /// </summary>
        [Theory]
        [InlineData("OnDBClicked", DialogResult.Yes, true, true, 0.0)]
        [InlineData("OnDBClicked", DialogResult.No, false, true, 0.0)]
        [InlineData("OnDBClicked", DialogResult.Cancel, false, false, 0.0)]
        [InlineData("OnDVCClicked", DialogResult.No, true, true, 0.4)]
        [InlineData("OnDVCClicked", DialogResult.Yes, true, true, 2.5)]
        [InlineData("OnDVCClicked", DialogResult.Cancel, false, false, 0.4)]
        public void OkCommitsAndSynchronisesDatasetAndDeviceAsAnswered(string strSource, DialogResult enmAnswer, bool blnDownload, bool blnClose, double dblDataset)
        {
            Dtm objDtm = Harness.Create();
            Parameterize objView = Open(objDtm, strSource);
            string strClosed = null;
            // strClosed stays null unless the view asks the frame to close.
            objDtm.CloseRequested += id => strClosed = id;
            // Every prompt is answered with enmAnswer, whatever its text and caption.
            Dlg.Answer = (text, caption) => enmAnswer;

            Type(objView, "dtgLTUprimaryDamp", "2.5");
            Click(objView, "dtgButtonControl1_OkButtonClick");

            // Exactly one prompt, the dataset/device sync question, appears for every answer.
            Assert.Equal(new[] { Text(objDtm, "DTM_SYNC_DATASET_DEVICE") }, Dlg.Shown);
            Assert.Equal(blnDownload ? new[] { DOWNLOAD } : new string[0], objDtm.SequencesRun);
            // The device string stays "0.4" whenever no download runs.
            Assert.Equal(blnDownload ? "2.5" : "0.4", objDtm.Device["PRIMARY_DAMP"]);
            Assert.Equal(dblDataset, objDtm.ItemManager.GetValue("PRIMARY_DAMP", true));
            Assert.Equal(blnClose ? "P" : null, strClosed);
            // Every row ends with no pending edit, Cancel included, even though Cancel downloads
            // nothing and keeps the view open.
            Assert.Equal(DataState.NotModified, Edits(objView));
        }

        [Fact]
        public void OkOnUnsynchronisedDataWritesNothingAndStaysOpenWhenCancelled()
        {
            Dtm objDtm = Harness.Create();
            Parameterize objView = Open(objDtm, "OnDVCClicked");
            string strClosed = null;
            objDtm.CloseRequested += id => strClosed = id;
            Dlg.Answer = (text, caption) => DialogResult.Cancel;
            // Marking the dataset as different from the device makes OK ask the sync question with
            // no edit on the page.
            objDtm.Put("&&private&&DatasetEqualsDevice", false);

            Click(objView, "dtgButtonControl1_OkButtonClick");

            Assert.Equal(new[] { Text(objDtm, "DTM_SYNC_DATASET_DEVICE") }, Dlg.Shown);
            Assert.Empty(objDtm.SequencesRun);
            Assert.Null(strClosed);
            // NotEqual(true, ...) also passes when the flag was never set.
            Assert.NotEqual(true, objDtm.Value("&&private_FDT&&modifiedInDevice"));
        }

        /// <summary>
        /// OK with No keeps the bad text and stays open; OK with Yes discards it and closes; Apply
        /// with Yes discards it but does not close.
        /// </summary>
        [Theory]
        [InlineData("dtgButtonControl1_OkButtonClick", DialogResult.No, false)]
        [InlineData("dtgButtonControl1_OkButtonClick", DialogResult.Yes, true)]
        [InlineData("dtgButtonControl1_ApplyButtonClick", DialogResult.Yes, false)]
        public void InvalidEntryIsDiscardedOnlyWhenTheUserAgrees(string strButton, DialogResult enmAnswer, bool blnClose)
        {
            Dtm objDtm = Harness.Create();
            Parameterize objView = Open(objDtm, "OnDVCClicked");
            string strClosed = null;
            objDtm.CloseRequested += id => strClosed = id;
            Dlg.Answer = (text, caption) => enmAnswer;

            // A non-numeric damping entry puts the handler into the Invalid state before the
            // button is pressed.
            Type(objView, "dtgLTUprimaryDamp", "fast");
            Click(objView, strButton);

            // The only prompt is the invalid-data question, and no sequence runs in any row.
            Assert.Equal(new[] { Text(objDtm, "DTM_MBOX_INVALIDDATA") }, Dlg.Shown);
            Assert.Empty(objDtm.SequencesRun);
            Assert.Equal(blnClose ? "P" : null, strClosed);
            Assert.Equal(enmAnswer == DialogResult.Yes ? DataState.NotModified : DataState.Invalid, Edits(objView));
            // Discarding restores the last valid value, shown as "0.40"; refusing leaves "fast" in
            // the box.
            Assert.Equal(enmAnswer == DialogResult.Yes ? "0.40" : "fast", Box(objView, "dtgLTUprimaryDamp").Text);
        }

        [Theory]
        [InlineData("Device.xml", "dtgButtonControl1_ApplyButtonClick", "0", SIMULATED_DOWNLOAD)]
        [InlineData("Device.xml", "dtgButtonControl1_ApplyButtonClick", "12", DOWNLOAD)]
        [InlineData("Device.xml", "dtgHeaderBar1_ToDeviceButtonClick", "0", SIMULATED_DOWNLOAD)]
        [InlineData("Device.hart5.xml", "dtgHeaderBar1_ToDeviceButtonClick", "0", "READ_SIMULATE SIMULATE PARAMETERIZE_DOWNLOAD SIMULATE")]
        public void ApplyAndToDeviceHoldTheOutputWhileTheyDownload(string strFile, string strButton, string strFixedCurrent, string strSequences)
        {
            Dtm objDtm = Harness.Create(strFile);
            // Set on the device before opening: with "0" the simulate sequences wrap the download,
            // with "12" only the download runs.
            objDtm.Device["PRIMARY_FIXED_CURRENT"] = strFixedCurrent;
            Parameterize objView = Open(objDtm, "OnDVCClicked");

            Type(objView, "dtgLTUprimaryDamp", "2.5");
            Click(objView, strButton);

            Assert.Equal(strSequences, string.Join(" ", objDtm.SequencesRun));
            Assert.Equal("2.5", objDtm.Device["PRIMARY_DAMP"]);
            // The device ends with its original fixed current in both cases.
            Assert.Equal(strFixedCurrent, objDtm.Device["PRIMARY_FIXED_CURRENT"]);
            if (strFixedCurrent == "0")
                Assert.Equal(7.76, objDtm.ItemManager.FindItem("PRIMARY_FIXED_CURRENT").OldValue);
            // Apply commits; To device writes the edits but leaves them pending.
            Assert.Equal(strButton.Contains("Apply") ? DataState.NotModified : DataState.Modified, Edits(objView));
        }

        [Fact]
        public void FromDeviceShowsTheValuesChangedInTheDevice()
        {
            Dtm objDtm = Harness.Create("Device.hart5.xml");
            Parameterize objView = Open(objDtm, "OnDVCClicked");
            // The device changes after opening, so only the upload can bring these values into the
            // view.
            objDtm.Device["PRIMARY_DAMP"] = "1.25";
            objDtm.Device["AO_REACTION"] = "1";

            Click(objView, "dtgHeaderBar1_FromDeviceClick");

            // One upload sequence runs and nothing else.
            Assert.Equal(new[] { "PARAMETERIZE_UPLOAD" }, objDtm.SequencesRun);
            Assert.Equal("1.25", Box(objView, "dtgLTUprimaryDamp").Text);
            Assert.Equal(1.25, objDtm.ItemManager.GetValue("PRIMARY_DAMP", true));
            // AO_REACTION "1" shows the under-range box, the same rule the page applies when index
            // 1 is picked by hand.
            Assert.True(Page(objView, "dtgLTUAO_UnderRangeValue").Visible);
        }

        [Fact]
        public void DataSourceSwitchLoadsTheDeviceOrTheDataset()
        {
            Dtm objDtm = Harness.Create();
            // Opened without a source, so the first OnDVCClicked does the upload.
            Parameterize objView = Open(objDtm);

            Click(objView, "OnDVCClicked");
            Assert.Equal(new[] { "MAIN_UPLOAD", "UPLOAD_HART7" }, objDtm.SequencesRun);
            // CurrentSource is 2.0 in device mode here and 1.0 after switching to the dataset
            // below.
            Assert.Equal(2.0, objDtm.Value("&&private&&CurrentSource"));
            Assert.True(Header(objView).CheckDevice);
            Assert.EndsWith("- Online", Caption(objView));
            Assert.Equal(true, objDtm.Value("&&private&&DatasetEqualsDevice"));

            Type(objView, "dtgLTUprimaryDamp", "2.5");
            // Switching to the dataset drops the unsaved 2.5 and shows the stored 0.40.
            Click(objView, "OnDBClicked");
            Assert.Equal("0.40", Box(objView, "dtgLTUprimaryDamp").Text);
            Assert.Equal(1.0, objDtm.Value("&&private&&CurrentSource"));
            Assert.True(Header(objView).CheckDataBase);
            Assert.False(Header(objView).CheckDevice);
            Assert.EndsWith("- Offline", Caption(objView));

            int intShown = Dlg.Shown.Count;
            // Pressing the dataset button again while already in dataset mode shows no prompt.
            Click(objView, "OnDBClicked");
            Assert.Equal(intShown, Dlg.Shown.Count);

            Click(objView, "OnDVCClicked");
            // Losing the connection in device mode falls back to dataset mode and disables both
            // device buttons of the header.
            objDtm.Disconnect();
            objDtm.RunPending();
            Assert.Equal(1.0, objDtm.Value("&&private&&CurrentSource"));
            Assert.False(Header(objView).EnableToDeviceButton);
            Assert.False(Header(objView).EnableButtonDevice);
            Assert.EndsWith("- Offline", Caption(objView));
        }

        [Theory]
        [InlineData(4, false, DialogResult.Yes, 2, true)]
        [InlineData(3, false, DialogResult.No, 1, false)]
        [InlineData(2, false, DialogResult.Yes, 0, false)]
        [InlineData(4, true, DialogResult.Yes, 0, false)]
        public void ReleaseWithPendingEditsAsksTechniciansToSave(int intLevel, bool blnLocked, DialogResult enmAnswer, int intPrompts, bool blnDownload)
        {
            Dtm objDtm = Harness.Create("Device.xml", intLevel);
            Parameterize objView = Open(objDtm, "OnDVCClicked");
            // Applied after Open, with 1033 as country code and blnLocked as the lock.
            objDtm.SetFrameSettings(intLevel, 1033, blnLocked);
            Dlg.Answer = (text, caption) => enmAnswer;

            Type(objView, "dtgLTUprimaryDamp", "2.5");
            // PrepareToRelease returns true in every row; the prompts and the download are counted
            // only after RunPending runs the pending work.
            Assert.True(((IDtmActiveXControl)objView).PrepareToRelease());
            objDtm.RunPending();

            Assert.Equal(intPrompts, Dlg.Shown.Count);
            Assert.Equal(blnDownload ? "2.5" : "0.4", objDtm.Device["PRIMARY_DAMP"]);
            // With No the edit is thrown away, so the DTM value returns to 0.4.
            if (enmAnswer == DialogResult.No)
                Assert.Equal(0.4, objDtm.Value("PRIMARY_DAMP"));
        }

        [Fact]
        public void ApplyInDatasetModeLeavesTheDeviceToTheSyncOnClose()
        {
            Dtm objDtm = Harness.Create();
            Parameterize objView = Open(objDtm, "OnDBClicked");
            Dlg.Answer = (text, caption) => DialogResult.Yes;

            Type(objView, "dtgLTUprimaryDamp", "2.5");
            // Apply in dataset mode runs no sequence; it marks the dataset as differing from the
            // device and sets modifiedInDevice.
            Click(objView, "dtgButtonControl1_ApplyButtonClick");
            Assert.Empty(objDtm.SequencesRun);
            Assert.Equal(false, objDtm.Value("&&private&&DatasetEqualsDevice"));
            Assert.Equal(true, objDtm.Value("&&private_FDT&&modifiedInDevice"));

            ((IDtmActiveXControl)objView).PrepareToRelease();
            objDtm.RunPending();
            // Release then asks once and, answered Yes, downloads the 2.5 stored by Apply.
            Assert.Single(Dlg.Shown);
            Assert.Equal(new[] { DOWNLOAD }, objDtm.SequencesRun);
            Assert.Equal("2.5", objDtm.Device["PRIMARY_DAMP"]);
        }

        /// <summary>
        /// Level 4 may edit and use both device buttons; level 2 may only load from the device;
        /// level 1 gets neither; a locked level 4 may only load; HART read-only mode blocks all
        /// three.
        /// </summary>
        [Theory]
        [InlineData(4, false, false, true, true, true)]
        [InlineData(2, false, false, false, false, true)]
        [InlineData(1, false, false, false, false, false)]
        [InlineData(4, true, false, false, false, true)]
        [InlineData(4, false, true, false, false, false)]
        public void AccessFollowsUserLevelLockAndReadOnlyMode(int intLevel, bool blnLocked, bool blnReadOnly, bool blnEdit, bool blnToDevice, bool blnFromDevice)
        {
            Dtm objDtm = Harness.Create("Device.xml", intLevel);
            // Stored as 1 or 0 in the DTM before the view opens, so Init already sees it.
            objDtm.Put("HART_READ_ONLY_MODE", blnReadOnly ? 1 : 0);
            objDtm.SetFrameSettings(intLevel, 1033, blnLocked);
            Parameterize objView = Open(objDtm);

            DTGButtonControl objButtons = (DTGButtonControl)Field(objView, "dtgButtonControl1");
            // Buttons 1 and 3 show together when editing is allowed, and button 4 shows exactly
            // when it is not.
            Assert.Equal(blnEdit, objButtons.ShowButton1 && objButtons.ShowButton3);
            Assert.Equal(!blnEdit, objButtons.ShowButton4);
            Assert.Equal(blnToDevice, Header(objView).EnableToDeviceButton);
            Assert.Equal(blnFromDevice, Header(objView).EnableFromDeviceButton);
        }
    }
}
