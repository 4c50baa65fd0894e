/*
 * Drives the diagnosis view against a connected DTM: each test writes a diagnosis word into the
 * device, runs the READ_DIAG_INFO sequence and checks the tree's visible entries and the health
 * line at its root. Open initialises the view and drains the queued work before any assertion, and
 * ReadDiagnosis sets one word, starts the sequence and drains again, so every check sees a
 * finished read. The tests cover a value arriving while the view is open, a value read before it
 * opens, and the view after PrepareToRelease.
 */
using System.Linq;
using DRAVEVIO.DTM500.Library;
using DTGInterfaces;
using Jigfdt.Fdt100;
using Telerik.WinControls.UI;
using Xunit;

namespace RENSATO.Tests
{
    /// <summary>
    /// The diagnosis view: the entries of the diagnosis configuration, kept by
    /// DiagNodeProperties, follow the device's diagnosis values read by READ_DIAG_INFO.
    /// </summary>
    public class DiagnosisTests
    {
        private static Diagnosis Open(Dtm objDtm)
        {
            Diagnosis objView = new Diagnosis();
            Assert.True(((IDtmActiveXControl)objView).Init("diagnosis", "Diagnosis", objDtm));
            // Harness.RunPending drains the queue of the last DTM created, which here is the one
            // passed in, so work queued during Init finishes before the caller inspects the tree.
            Harness.RunPending();
            return objView;
        }

        private static RadTreeNode Health(Diagnosis objView)
        {
            return objView.Controls.OfType<RadTreeView>().Single().Nodes[0];
        }

        private static RadTreeNode Entry(Diagnosis objView, string strItem)
        {
            // Entries sit two levels below the health node, under a category node; Single throws
            // if the name is absent or appears twice.
            return Health(objView).Nodes.SelectMany(c => c.Nodes).Single(n => n.Name == strItem);
        }

        private static void ReadDiagnosis(Dtm objDtm, string strItem, string strValue)
        {
            objDtm.Device[strItem] = strValue;
            objDtm.StartSequence("READ_DIAG_INFO");
            objDtm.RunPending();
        }

        [Fact]
        public void AnActiveValueShowsCauseAndActionAndTheHealthLineTakesTheMostSevereNamurText()
        {
            Dtm objDtm = Harness.Create();
            objDtm.Connect();
            objDtm.RunPending();
            Diagnosis objView = Open(objDtm);
            Assert.Equal("Device health : OK", Health(objView).Text);
            // Ten entries are hidden before any diagnosis value has been read.
            Assert.Equal(10, Health(objView).Nodes.Sum(c => c.Nodes.Count(n => !n.Visible)));

            ReadDiagnosis(objDtm, "COMM_DIAGNOSIS_B", "128");
            ReadDiagnosis(objDtm, "SENSOR1_DIAGNOSIS_B", "1");
            RadTreeNode objEntry = Entry(objView, "SENSOR1_DIAGNOSIS_B");
            Assert.True(objEntry.Visible);
            Assert.Equal(new[] { "Possible cause: Sensor break", "Suggested action: Check the sensor, its wiring and the sensor configuration." },
                objEntry.Nodes.Select(n => n.Text));
            // The category node above the entry takes the Fail icon, and the health line reads
            // Failure although COMM_DIAGNOSIS_B's entry is active too, so the more severe sensor
            // entry decides it.
            Assert.Equal((int)ImageListIconIndex.Fail, objEntry.GetParentByDepth(1).ImageIndex);
            Assert.Equal("Device health : Failure", Health(objView).Text);
            Assert.Equal((double)DeviceDiagnosisStatus.Fail, objDtm.Value("&&private&&DiagnosisStatus"));

            // Back to 0 the entry hides and the next most severe entry decides the health line.
            ReadDiagnosis(objDtm, "SENSOR1_DIAGNOSIS_B", "0");
            Assert.False(objEntry.Visible);
            Assert.Equal("Device health : Function check", Health(objView).Text);
            ((IDtmActiveXControl)objView).PrepareToRelease();
        }

        [Fact]
        public void AValueReadBeforeTheViewOpensShowsWhenTheEntryRegisters()
        {
            Dtm objDtm = Harness.Create();
            objDtm.Connect();
            objDtm.RunPending();
            ReadDiagnosis(objDtm, "ELEC_DIAGNOSIS_B", "32");
            Diagnosis objView = Open(objDtm);
            Assert.True(Entry(objView, "ELEC_DIAGNOSIS_B").Visible);
            Assert.Equal("Device health : Out of specification", Health(objView).Text);
            ((IDtmActiveXControl)objView).PrepareToRelease();
        }

        [Fact]
        public void AfterReleaseTheEntriesNoLongerFollowTheDevice()
        {
            Dtm objDtm = Harness.Create();
            objDtm.Connect();
            objDtm.RunPending();
            Diagnosis objView = Open(objDtm);
            ((IDtmActiveXControl)objView).PrepareToRelease();
            ReadDiagnosis(objDtm, "SENSOR1_DIAGNOSIS_B", "1");
            // The read after release leaves the entry hidden and the health line at OK, even
            // though SENSOR1_DIAGNOSIS_B now holds 1.
            Assert.False(Entry(objView, "SENSOR1_DIAGNOSIS_B").Visible);
            Assert.Equal("Device health : OK", Health(objView).Text);
        }
    }
}
