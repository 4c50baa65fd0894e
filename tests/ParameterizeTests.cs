using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using DTGInterfaces;
using Jigfdt.Fdt100;
using RENSATO.Src;
using Telerik.WinControls.UI;
using Xunit;
using Xunit.Abstractions;

namespace RENSATO.Tests
{
    /// <summary>
    /// The Parameterize view with its Parameter_Setup page, opened as the frame opens it and
    /// driven through its own handlers and the page's bound controls.
    /// </summary>
    public class ParameterizeTests
    {
        private readonly ITestOutputHelper o;
        public ParameterizeTests(ITestOutputHelper o) { this.o = o; }

        #region Helpers

        /// <summary>
        /// Opens the view, then connects (so the view follows the connection).
        /// </summary>
        private static Parameterize Open(Dtm objDtm)
        {
            Parameterize objView = new Parameterize();
            IntPtr objHandle = objView.Handle;
            Assert.True(((IDtmActiveXControl)objView).Init("P", "Parameterize", objDtm));
            objDtm.Connect();
            return objView;
        }

        private static object Field(object objOwner, string strName)
        {
            return objOwner.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objOwner);
        }

        /// <summary>
        /// Calls one of the view's event handlers.
        /// </summary>
        private static void Click(object objView, string strHandler, EventArgs objArgs = null)
        {
            objView.GetType().GetMethod(strHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objView, new object[] { objView, objArgs ?? EventArgs.Empty });
        }

        private static Control Page(Parameterize objView, string strControl)
        {
            return (Control)Field(Field(objView, "parameter_Setup1"), strControl);
        }

        /// <summary>
        /// Types a text into a text control of the page and leaves it.
        /// </summary>
        private static void Type(Parameterize objView, string strControl, string strText)
        {
            TextBox objBox = Page(objView, strControl).Controls.OfType<TextBox>().Single();
            objBox.Text = strText;
            typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objBox, new object[] { EventArgs.Empty });
        }

        private static string Caption(Parameterize objView)
        {
            return ((Control)Field(objView, "dtglblWindowName")).Text;
        }

        #endregion

        [Fact]
        public void Explore()
        {
            Dtm objDtm = Harness.Create();
            Parameterize objView = Open(objDtm);
            o.WriteLine("caption " + Caption(objView));
            Click(objView, "OnDVCClicked");
            o.WriteLine("caption " + Caption(objView) + " ds " + Field(objView, "dblDataSet") + " eq " + objDtm.Value("&&private&&DatasetEqualsDevice"));
            Click(objView, "btnMeasType_Click");
            o.WriteLine("damp " + Page(objView, "dtgLTUprimaryDamp").Controls.OfType<TextBox>().Single().Text);
            DTGLblCmbUnit objPv = (DTGLblCmbUnit)Page(objView, "dtgLblCmbUnit1");
            DTGLblCmbUnit objUnit = (DTGLblCmbUnit)Page(objView, "dtgLCUunit");
            objPv.SelectedIndex = 5;
            o.WriteLine("pv " + objDtm.Value("CFG_PV_SELECT") + " unit " + objDtm.Value("PRIMARY_UNITS") + " offered " + string.Join(",", objUnit.Controls.OfType<ComboBox>().Single().Items.Cast<object>()));
            DTGLblCmbUnit objAo = (DTGLblCmbUnit)Page(objView, "dtgLCUAOReaction");
            objAo.SelectedIndex = 1;
            o.WriteLine("ao " + objDtm.Value("AO_REACTION") + " over " + Page(objView, "dtgLTUAO_OverRangeValue").Visible + " under " + Page(objView, "dtgLTUAO_UnderRangeValue").Visible);
            objDtm.Device["CFG_PV_SELECT"] = "5"; objDtm.Device["PRIMARY_UNITS"] = "37";
            objPv.SelectedIndex = 0;
            Click(objView, "dtgHeaderBar1_FromDeviceClick");
            o.WriteLine("pv " + objDtm.Value("CFG_PV_SELECT") + " unit " + objDtm.Value("PRIMARY_UNITS") + " offered " + string.Join(",", objUnit.Controls.OfType<ComboBox>().Single().Items.Cast<object>()));
            objDtm.SequencesRun.Clear();
            Type(objView, "dtgLTUprimaryDamp", "2.5");
            Click(objView, "dtgButtonControl1_ApplyButtonClick");
            o.WriteLine("seq " + string.Join(" ", objDtm.SequencesRun) + " dev " + objDtm.Device["PRIMARY_DAMP"] + " fixed " + objDtm.Device["PRIMARY_FIXED_CURRENT"] + " old " + objDtm.ItemManager.FindItem("PRIMARY_FIXED_CURRENT").OldValue);
            o.WriteLine("dlg " + string.Join(" | ", Dlg.Shown));
            ((IDtmActiveXControl)objView).PrepareToRelease();
        }
    }
}
