/*
 * Exercises the Extras view against a connected DTM, pressing its private buttons through
 * reflection and checking the device's recorded commands and values and the messages collected by
 * Dlg. Open connects, creates the view's window handle, initialises it and drains the DTM's queue;
 * Click performs a button click and drains again, so each assertion sees the sequences the click
 * started. Progress and Pump keep the WinForms message loop running with a watch timer, so the
 * progress form, the squawk blink timer and modal message boxes can run their course within a time
 * limit. Dlg.Answer decides how confirmations are answered and Dlg.Shown records what was asked.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using DTGInterfaces;
using Jigfdt.Fdt100;
using Xunit;

namespace RENSATO.Tests
{
    /// <summary>
    /// The Extras view joined by the DTM stand-in: device reset, factory settings, acknowledge
    /// configuration changed, device lock and lock status, squawk, write protection and access.
    /// </summary>
    public class ExtrasTests
    {
        #region Helpers

        private static Extras Open(Dtm objDtm)
        {
            objDtm.Connect();
            objDtm.RunPending();
            Extras objView = new Extras();
            // Reading Handle creates the control's window handle before Init, so the view already
            // has one when Init and the queued work run.
            IntPtr hdl = objView.Handle;
            Assert.True(((IDtmActiveXControl)objView).Init("extras", "Extras", objDtm));
            objDtm.RunPending();
            return objView;
        }

        /// <summary>
        /// The frame's load from device: the values read become the instance dataset's.
        /// </summary>
        private static void Load(Dtm objDtm)
        {
            Always(objDtm).Do(OnlineParameterizeRequest.DeviceToDtm, blnDone => { }, null);
            objDtm.RunPending();
        }

        private static T Field<T>(Extras objView, string strName)
        {
            // Reads a private instance field by name; an unknown name makes GetField return null,
            // and the call then throws NullReferenceException.
            return (T)typeof(Extras).GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objView);
        }

        private static void Click(Extras objView, string strButton)
        {
            Field<Button>(objView, strButton).PerformClick();
            // Harness.RunPending drains the last DTM created, which in these tests is the one
            // behind the view.
            Harness.RunPending();
        }

        private static AlwaysView Always(Dtm objDtm)
        {
            // The frame's callback hands back the AlwaysView the DTM was built with, which also
            // supplies the resource texts compared in the assertions.
            return (AlwaysView)((IFDTManagerCallback)objDtm).FetchStartAlwaysView();
        }

        private static string Text(Dtm objDtm, string strKey)
        {
            return Always(objDtm).LoadResString(strKey);
        }

        /// <summary>
        /// Pumps messages until the progress form has been shown and closed by its own timer
        /// (the bar is set full once it shows); gives its caption, or null if none showed.
        /// </summary>
        private static string Progress(Extras objView, double dblSeconds)
        {
            Form frmProgress = Field<Form>(objView, "frmShowProgress");
            string strCaption = null;
            EventHandler objWatch = (s, e) =>
            {
                // The caption is caught on the first tick that finds the form visible; later ticks
                // leave it alone, so the value kept is the first caption seen.
                if (frmProgress.Visible && strCaption == null)
                {
                    strCaption = frmProgress.Text;
                    Field<ProgressBar>(objView, "prbDevRst").Value = 100;
                }
            };
            // Done means a caption was recorded and the form is hidden again; if the form never
            // shows, the loop runs the full time and null is returned.
            Pump(dblSeconds, objWatch, () => strCaption != null && !frmProgress.Visible);
            return strCaption;
        }

        /// <summary>
        /// Pumps messages (a modal loop included) for at most the given time, until done; the
        /// watch runs every 50 ms meanwhile.
        /// </summary>
        private static void Pump(double dblSeconds, EventHandler objWatch, Func<bool> objDone)
        {
            using (System.Windows.Forms.Timer tmrWatch = new System.Windows.Forms.Timer())
            {
                tmrWatch.Interval = 50;
                tmrWatch.Tick += objWatch;
                tmrWatch.Start();
                DateTime dtEnd = DateTime.Now.AddSeconds(dblSeconds);
                // Application.DoEvents keeps the UI thread processing messages so the watch timer
                // ticks; the 20 ms sleep keeps the loop from spinning.
                while (DateTime.Now < dtEnd && !objDone())
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
            }
        }

        #endregion

        [Fact]
        public void DeviceResetRestartsTheDeviceAndShowsTheProgress()
        {
            Dtm objDtm = Harness.Create();
            Extras objView = Open(objDtm);
            Click(objView, "btnDeviceReset");
            // The click reaches the device at once as one master reset, before any progress is
            // pumped.
            Assert.Equal(1, objDtm.Device.MasterResets);
            Assert.Equal(Text(objDtm, "DTM_RESET"), Progress(objView, 10));
            // Once the progress form has closed, the bar the watch filled to 100 has been set back
            // to 0.
            Assert.Equal(0, Field<ProgressBar>(objView, "prbDevRst").Value);
            ((IDtmActiveXControl)objView).PrepareToRelease();
        }

        [Fact]
        public void FactorySettingsComeBackOnlyAfterTheConfirmation()
        {
            Dtm objDtm = Harness.Create();
            Extras objView = Open(objDtm);
            // Cancelling the confirmation leaves SENSORTYPE2 at 137 and puts no 230 entry in the
            // device's command list.
            Dlg.Answer = (text, caption) => DialogResult.Cancel;
            Click(objView, "btnLoadFactSett");
            Assert.Equal("137", objDtm.Device["SENSORTYPE2"]);
            Assert.DoesNotContain(230, objDtm.Device.Commands);

            Dlg.Answer = (text, caption) => DialogResult.OK;
            Click(objView, "btnLoadFactSett");
            Assert.Equal("251", objDtm.Device["SENSORTYPE2"]);
            Assert.Equal("3", objDtm.Device["WIRE_NUMBER1"]);
            // Dlg.Shown is not cleared between the clicks, so the confirmation text appears twice,
            // the cancelled one included.
            Assert.Equal(new[] { Text(objDtm, "DTM_EXTRAS_MSG"), Text(objDtm, "DTM_EXTRAS_MSG") }, Dlg.Shown);
            Assert.NotNull(Progress(objView, 10));
            ((IDtmActiveXControl)objView).PrepareToRelease();
        }

        [Fact]
        public void AcknowledgeClearsTheConfigurationChangedFlag()
        {
            Dtm objDtm = Harness.Create();
            // The device starts with the configuration-changed status bit set, so the
            // acknowledgement has a bit to clear.
            objDtm.Device.FieldStatus = Device.STATUS_CONFIG_CHANGED;
            Extras objView = Open(objDtm);
            Click(objView, "btnConfigChngd");
            Assert.Contains("ACKNOLEDGE_CFG_CHANGED", objDtm.SequencesRun);
            Assert.Equal(0, objDtm.Device.FieldStatus & Device.STATUS_CONFIG_CHANGED);
            Assert.Null(Progress(objView, 0.5));
            ((IDtmActiveXControl)objView).PrepareToRelease();
        }

        [Fact]
        public void LockWritesTheChosenLockAndTicksTheStatusBoxes()
        {
            Dtm objDtm = Harness.Create();
            Extras objView = Open(objDtm);
            Button btnLock = Field<Button>(objView, "btnSetLock");
            DTGLblCmbUnit cmbLock = Field<DTGLblCmbUnit>(objView, "dtgLCUDevLocking");
            // Index 0 keeps the lock button disabled, while index 1 enables it.
            cmbLock.SelectedIndex = 0;
            Assert.False(btnLock.Enabled);
            cmbLock.SelectedIndex = 1;
            Assert.True(btnLock.Enabled);
            Click(objView, "btnSetLock");
            Assert.Equal("1", objDtm.Device["deviceLock"]);
            // Status 5 is binary 101, bits 0 and 2, which tick chkBxDevLkd and chkBxLkByPM while
            // chkBxLkPmnt, bit 1, stays clear.
            Assert.Equal("5", objDtm.Device["deviceLockStatus"]);
            Assert.True(Field<CheckBox>(objView, "chkBxDevLkd").Checked);
            Assert.True(Field<CheckBox>(objView, "chkBxLkByPM").Checked);
            Assert.False(Field<CheckBox>(objView, "chkBxLkPmnt").Checked);
            // After the write the combo is back at index 0, the button is disabled again, and no
            // message box was needed.
            Assert.Equal(0, cmbLock.SelectedIndex);
            Assert.False(btnLock.Enabled);
            Assert.Empty(Dlg.Shown);
            ((IDtmActiveXControl)objView).PrepareToRelease();
        }

        [Theory]
        [InlineData("COMM_DIAGNOSIS_B", "128")]
        [InlineData("APPLICATION_DIAGNOSIS_B", "4")]
        public void LockWhileSimulatingAsksFirst(string strWord, string strValue)
        {
            Dtm objDtm = Harness.Create();
            objDtm.Device[strWord] = strValue;
            Extras objView = Open(objDtm);
            ((IFDTManagerCallback)objDtm).NormalSequenceRequest("", "READ_DIAG_INFO");
            // Draining completes the READ_DIAG_INFO request just made, carrying the word set on
            // the device into the DTM, which is what makes the lock request ask first.
            objDtm.RunPending();
            Field<DTGLblCmbUnit>(objView, "dtgLCUDevLocking").SelectedIndex = 2;
            Dlg.Answer = (text, caption) => DialogResult.No;
            Click(objView, "btnSetLock");
            // Answering No sends nothing: the device's command list gains no 71 entry, and exactly
            // one question was shown, joined from two resource texts.
            Assert.DoesNotContain(71, objDtm.Device.Commands);
            Assert.Equal(Text(objDtm, "DTM_SIMLN_ON_MSG") + " \n " + Text(objDtm, "DTM_SIMLN_ON_NOTE"), Assert.Single(Dlg.Shown));

            // Answering Yes this time writes the lock; status 7, binary 111, includes bit 1, which
            // ticks chkBxLkPmnt.
            Field<DTGLblCmbUnit>(objView, "dtgLCUDevLocking").SelectedIndex = 2;
            Dlg.Answer = (text, caption) => DialogResult.Yes;
            Click(objView, "btnSetLock");
            Assert.Equal("7", objDtm.Device["deviceLockStatus"]);
            Assert.True(Field<CheckBox>(objView, "chkBxLkPmnt").Checked);
            ((IDtmActiveXControl)objView).PrepareToRelease();
        }

        [Fact]
        public void LockStatusBoxesFollowEachBitOfTheStatusLoaded()
        {
            Dtm objDtm = Harness.Create();
            objDtm.Device["deviceLockStatus"] = "31";
            Extras objView = Open(objDtm);
            // The boxes are filled by a load from the device; 31 is binary 11111, so all five bits
            // are set.
            Load(objDtm);
            string[] arrBoxes = { "chkBxDevLkd", "chkBxLkPmnt", "chkBxLkByPM", "chkBxCfnLkd", "chkBxLkdGateway" };
            Assert.All(arrBoxes, b => Assert.True(Field<CheckBox>(objView, b).Checked));

            objDtm.Device["deviceLockStatus"] = "10";
            Load(objDtm);
            // 10 is binary 01010, bits 1 and 3, so only chkBxLkPmnt and chkBxCfnLkd are ticked;
            // arrBoxes runs from bit 0 upward.
            Assert.Equal(new[] { false, true, false, true, false }, Array.ConvertAll(arrBoxes, b => Field<CheckBox>(objView, b).Checked));
            ((IDtmActiveXControl)objView).PrepareToRelease();
        }

        [Fact]
        public void SquawkStartsBlinksAndStops()
        {
            Dtm objDtm = Harness.Create();
            Extras objView = Open(objDtm);
            Button btnSquawk = Field<Button>(objView, "btnStartSquawk");
            RadioButton rdoIndicator = Field<RadioButton>(objView, "radioButton1");
            Assert.True(Field<GroupBox>(objView, "grpBxSquawk").Visible);
            Click(objView, "btnStartSquawk");
            Assert.Equal(1, objDtm.Device.Squawks);
            Assert.Equal(Text(objDtm, "DTM_STOP"), btnSquawk.Text);
            int intBlinks = 0;
            // Each CheckedChanged of the indicator counts as one blink; the pump waits up to 10
            // seconds for two of them.
            rdoIndicator.CheckedChanged += (s, e) => intBlinks++;
            Pump(10, (s, e) => { }, () => intBlinks >= 2);
            Assert.True(intBlinks >= 2);

            Click(objView, "btnStartSquawk");
            Assert.Equal(Text(objDtm, "DTM_START"), btnSquawk.Text);
            Assert.False(rdoIndicator.Checked);
            // Stopping restores the caption, clears the indicator and sets the blink timer field
            // to null.
            Assert.Null(Field<System.Timers.Timer>(objView, "_ovalTimer"));
            ((IDtmActiveXControl)objView).PrepareToRelease();
        }

        [Fact]
        public void SquawkIsHiddenOnHart5()
        {
            Extras objView = Open(Harness.Create("Device.hart5.xml"));
            Assert.False(Field<GroupBox>(objView, "grpBxSquawk").Visible);
            ((IDtmActiveXControl)objView).PrepareToRelease();
        }

        [Fact]
        public void ADeviceUnableToSquawkSaysSo()
        {
            Dtm objDtm = Harness.Create();
            // The device's squawk item is set to 9 before open, and the test expects the start to
            // end in the unable-to-squawk message, with no squawk counted.
            objDtm.Device["squawk"] = "9";
            Extras objView = Open(objDtm);
            string strShown = null;
            using (System.Windows.Forms.Timer tmrWatch = new System.Windows.Forms.Timer())
            {
                tmrWatch.Interval = 50;
                // The message is a modal box among Application.OpenForms; the tick, running inside
                // its modal loop, finds it by type name, reads its private text field when present
                // and closes it so Click can return.
                tmrWatch.Tick += (s, e) =>
                {
                    foreach (Form frmOpen in Application.OpenForms)
                    {
                        if (frmOpen.GetType().Name != "MessageBoxForm")
                            continue;
                        FieldInfo objText = frmOpen.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        strShown = frmOpen.Text + ": " + (objText == null ? null : objText.GetValue(frmOpen));
                        frmOpen.Close();
                        return;
                    }
                };
                tmrWatch.Start();
                Click(objView, "btnStartSquawk");
            }
            Assert.Equal("Extras: " + Text(objDtm, "DTM_UNABLE_TO_SQUAWK"), strShown);
            Assert.Equal(0, objDtm.Device.Squawks);
            // The caption still switches to the stop text although the device counted no squawk,
            // so a second click stops it before release.
            Assert.Equal(Text(objDtm, "DTM_STOP"), Field<Button>(objView, "btnStartSquawk").Text);
            Click(objView, "btnStartSquawk");
            ((IDtmActiveXControl)objView).PrepareToRelease();
        }

        [Fact]
        public void AWriteProtectedAnswerStopsTheSquawkWhileTheViewIsOpen()
        {
            Dtm objDtm = Harness.Create();
            Extras objView = Open(objDtm);
            Click(objView, "btnStartSquawk");
            objDtm.Device["WRITE_PROTECTION_SOFTWARE"] = "true";
            // With software write protection set, the acknowledge click meets a write-protected
            // answer, which also stops the running squawk and its timer.
            Click(objView, "btnConfigChngd");
            Assert.Equal(Text(objDtm, "DTM_START"), Field<Button>(objView, "btnStartSquawk").Text);
            Assert.Null(Field<System.Timers.Timer>(objView, "_squawkTimer"));
            Assert.Contains(Text(objDtm, "30007"), Assert.Single(Dlg.Shown));
            ((IDtmActiveXControl)objView).PrepareToRelease();

            Dlg.Shown.Clear();
            // After release, starting the acknowledgement on the AlwaysView directly still shows
            // the 30007 message once, so that message does not depend on the open view.
            Always(objDtm).StartSequence("ACKNOLEDGE_CFG_CHANGED", true);
            objDtm.RunPending();
            Assert.Contains(Text(objDtm, "30007"), Assert.Single(Dlg.Shown));
        }

        [Fact]
        public void OpenReadsTheWriteProtectionAndAResetRefusedByItShowsNoProgress()
        {
            Dtm objDtm = Harness.Create();
            objDtm.Device["WRITE_PROTECTION_SOFTWARE"] = "true";
            Extras objView = Open(objDtm);
            // Opening runs READ_WRITE_PROT, so the DTM's item and the AlwaysView's flag both
            // report the protection before any click.
            Assert.Contains("READ_WRITE_PROT", objDtm.SequencesRun);
            Assert.Equal(true, objDtm.Value("WRITE_PROTECTION_SOFTWARE"));
            Assert.True(Always(objDtm).IsWriteProtcted);
            Click(objView, "btnDeviceReset");
            Assert.Equal(0, objDtm.Device.MasterResets);
            Assert.Contains(Text(objDtm, "30007"), Assert.Single(Dlg.Shown));
            // The refused reset counts no master reset and shows no progress form within one
            // second.
            Assert.Null(Progress(objView, 1));
            ((IDtmActiveXControl)objView).PrepareToRelease();
        }

        [Fact]
        public void AccessCheckFollowsTheUserLevelAndTheFdtLock()
        {
            string[] arrButtons = { "btnDeviceReset", "btnLoadFactSett", "btnConfigChngd" };
            for (int intLevel = 2; intLevel <= 3; intLevel++)
            {
                // Each level builds its own DTM and view; the three buttons are enabled at level 3
                // and disabled at level 2.
                Extras objLevelView = Open(Harness.Create("Device.xml", intLevel));
                Assert.All(arrButtons, b => Assert.Equal(intLevel >= 3, Field<Button>(objLevelView, b).Enabled));
                ((IDtmActiveXControl)objLevelView).PrepareToRelease();
            }
            Dtm objDtm = Harness.Create();
            // At user level 4 the buttons follow the third argument, which the test name ties to
            // the FDT lock: true disables them, false enables them, and the open view follows each
            // change.
            objDtm.SetFrameSettings(4, 1033, true);
            Extras objView = Open(objDtm);
            Assert.All(arrButtons, b => Assert.False(Field<Button>(objView, b).Enabled));
            objDtm.SetFrameSettings(4, 1033, false);
            Assert.All(arrButtons, b => Assert.True(Field<Button>(objView, b).Enabled));
            objDtm.SetFrameSettings(4, 1033, true);
            Assert.All(arrButtons, b => Assert.False(Field<Button>(objView, b).Enabled));
            ((IDtmActiveXControl)objView).PrepareToRelease();
        }
    }
}
