using System;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using DTGInterfaces;
using RENSATO;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace RENSATO.Tests
{
    /// <summary>
    /// Joins the plug-in's AlwaysView to the DTM stand-in as the framework does; dialogs are
    /// answered without showing.
    /// </summary>
    internal static class Harness
    {
        private static Dtm objLast;

        public static Dtm Create(string strDeviceFile = "Device.xml", int intUserLevel = 4)
        {
            Dlg.Answer = (text, caption) => DialogResult.OK;
            Dlg.Shown.Clear();
            Device objDevice = new Device(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strDeviceFile));
            Dtm objDtm = new Dtm(new AlwaysView(), objDevice);
            objDtm.SetFrameSettings(intUserLevel, 1033, false);
            return objLast = objDtm;
        }

        /// <summary>
        /// Runs what the last DTM made has queued, as the frame's message loop would.
        /// </summary>
        public static void RunPending()
        {
            objLast.RunPending();
        }

        public static object Value(this Dtm objDtm, string strItem)
        {
            return objDtm.ItemManager.GetValue(strItem, false);
        }

        public static void Put(this Dtm objDtm, string strItem, object objValue)
        {
            objDtm.ItemManager.SetValue(strItem, objValue, 1, false);
        }
    }
}
