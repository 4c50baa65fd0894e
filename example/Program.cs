// The frame's part and no more: creates the DTM stand-in with the plug-in's AlwaysView on a
// device data file, connects, and runs the frame's requests named on the command line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using DTGInterfaces;
using RENSATO;

namespace Example
{
    /// <summary>
    /// Parses the command line, connects the DTM, runs the requests given before --then in order,
    /// and opens a view if one is named. It returns 0 on success, 2 for an unknown request or view
    /// name, and 1 when the view's Init fails.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Printed on --help and again whenever RunRequest meets a request it does not know.
        /// </summary>
        private const string USAGE =
            "example [--device FILE] [--user-level N] [--country LCID] [--locked] [--no-dialogs]\n" +
            "        [--show ITEM,ITEM,...] [--view Operate|Calibration|Parameterize|Extras|Diagnosis]\n" +
            "        [set:ITEM=VALUE | dataset:ITEM=VALUE | upload | download | cancel | print:ITEM] ...\n" +
            "        [compare-fetch | compare | single:TYPE | single-verify:TYPE | status | verify] ...\n" +
            "        [--then REQUEST ...]   (requests after --then run once the view is open)";

        /// <summary>
        /// These items are printed after each upload, download or cancel, and by PrintDevice,
        /// unless --show replaces the list.
        /// </summary>
        private static readonly string[] arrDefaultShow = { "TAG", "DESCRIPTOR", "DEVICE_ID_DISPLAY", "HARDWARE_REVISION", "SOFTWARE_REVISION", "SENSORTYPE1", "PRIMARY_UNITS", "PRIMARY_DAMP" };

        [STAThread]
        private static int Main(string[] args)
        {
            string strDevice = Device.DefaultPath;
            int intUserLevel = (int)SV4USER.USER_SPECIALIST;
            int intCountry = 1033;
            bool blnLocked = false;
            string[] arrShow = arrDefaultShow;
            string strView = null;
            List<string> lstRequests = new List<string>();
            List<string> lstThen = new List<string>();
            // lstAdd points at the list that collects requests. --then switches it to lstThen, so
            // every later non-option argument runs only once the view is open. Options after
            // --then are still parsed as options.
            List<string> lstAdd = lstRequests;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    // args[++i] consumes the following argument as the value. An option given last
                    // without a value throws IndexOutOfRangeException, and a non-numeric level or
                    // country throws FormatException from int.Parse.
                    case "--device": strDevice = args[++i]; break;
                    case "--user-level": intUserLevel = int.Parse(args[++i], CultureInfo.InvariantCulture); break;
                    case "--country": intCountry = int.Parse(args[++i], CultureInfo.InvariantCulture); break;
                    case "--locked": blnLocked = true; break;
                    // Each dialog is printed instead of shown and is answered with OK.
                    case "--no-dialogs": Dlg.Answer = (text, caption) => { Console.WriteLine("dialog: " + caption + ": " + text); return DialogResult.OK; }; break;
                    case "--show": arrShow = args[++i].Split(','); break;
                    case "--view": strView = args[++i]; break;
                    case "--help": Console.WriteLine(USAGE); return 0;
                    case "--then": lstAdd = lstThen; break;
                    // Any other token, including an unknown option, becomes a request. It fails
                    // later in RunRequest.
                    default: lstAdd.Add(args[i]); break;
                }
            }

            AlwaysView objAlwaysView = new AlwaysView();
            Dtm objDtm = new Dtm(objAlwaysView, new Device(strDevice));
            // The frame settings are applied before Connect. The first Pump never stops on its
            // condition, so it runs until the DTM is no longer busy.
            objDtm.SetFrameSettings(intUserLevel, intCountry, blnLocked);
            objDtm.Connect();
            Pump(objDtm, () => false);
            Console.WriteLine("connected: " + objAlwaysView.IsConnected + ", HART revision " + objAlwaysView.HARTRevision);

            for (int i = 0; i < lstRequests.Count; i++)
            {
                // The last argument is true only when the next request is "cancel"; the i + 1
                // bound keeps the lookahead inside the list. The first failing request ends the
                // program with 2, and neither the later requests nor the view run.
                if (!RunRequest(objDtm, objAlwaysView, lstRequests[i], arrShow, i + 1 < lstRequests.Count && lstRequests[i + 1] == "cancel"))
                    return 2;
            }
            if (strView != null)
                return OpenView(objDtm, objAlwaysView, strView, arrShow, lstThen);
            return 0;
        }

        /// <summary>
        /// Pumps the frame's messages, on which the DTM runs its sequences, until the condition
        /// holds or the DTM has nothing left to run.
        /// </summary>
        private static void Pump(Dtm objDtm, Func<bool> fncDone)
        {
            // The condition is checked before each DoEvents. A DTM that is not busy returns at
            // once, even if the condition never holds.
            while (!fncDone() && objDtm.Busy)
                Application.DoEvents();
        }

        /// <summary>
        /// Runs one of the frame's requests and prints what it brought. A load or save waits for
        /// its completion callback; one that a cancel follows only for its start, so that the
        /// cancel goes out while it runs.
        /// </summary>
        private static bool RunRequest(Dtm objDtm, AlwaysView objAlwaysView, string strRequest, string[] arrShow, bool blnCancelNext = false)
        {
            Console.WriteLine("request: " + strRequest);
            if (strRequest.StartsWith("set:", StringComparison.Ordinal) || strRequest.StartsWith("dataset:", StringComparison.Ordinal))
            {
                // dataset: edits the instance dataset value too, as the views' rules read it.
                string[] arrPair = strRequest.Substring(strRequest.IndexOf(':') + 1).Split(new char[] { '=' }, 2);
                // Split with a count of 2 keeps any further '=' in the value, so "set:A=B=C"
                // writes "B=C" to item A. A request without '=' leaves arrPair with one element,
                // and arrPair[1] throws. The last argument is true only for dataset:.
                objDtm.ItemManager.SetValue(arrPair[0], arrPair[1], 1, strRequest.StartsWith("dataset:", StringComparison.Ordinal));
            }
            else if (strRequest.StartsWith("print:", StringComparison.Ordinal))
            {
                // 6 is the length of "print:", so "print:TAG" reads the device value TAG.
                string strItem = strRequest.Substring(6);
                Console.WriteLine("  device " + strItem + " = " + objDtm.Device[strItem]);
            }
            else if (strRequest == "upload" || strRequest == "download" || strRequest == "cancel")
            {
                // A cancel sends DeviceToDtm together with the Cancel flag.
                OnlineParameterizeRequest enmRequest = strRequest == "upload" ? OnlineParameterizeRequest.DeviceToDtm
                    : strRequest == "download" ? OnlineParameterizeRequest.DtmToDevice
                    : OnlineParameterizeRequest.DeviceToDtm | OnlineParameterizeRequest.Cancel;
                bool blnCalledBack = false;
                // Clearing first means the printed sequence list and the cancel-next check count
                // only what this request starts.
                objDtm.SequencesRun.Clear();
                GeneralCodes enmResult = objAlwaysView.Do(enmRequest, blnDone => { blnCalledBack = true; Console.WriteLine("  completion: " + blnDone); }, null);
                // For "cancel" the condition is always false, so pumping lasts until the DTM is
                // idle. Otherwise pumping stops once the completion callback has run. When a
                // cancel follows, it also stops as soon as one sequence has been recorded.
                Pump(objDtm, () => strRequest != "cancel" && (blnCalledBack || (blnCancelNext && objDtm.SequencesRun.Count > 0)));
                Console.WriteLine("  result: " + enmResult + ", sequences: " + string.Join(" ", objDtm.SequencesRun));
                // GetValue with false reads the current value rather than the instance dataset
                // value, formatted with the invariant culture.
                foreach (string strItem in arrShow)
                    Console.WriteLine("  " + strItem + " = " + Convert.ToString(objDtm.ItemManager.GetValue(strItem, false), CultureInfo.InvariantCulture));
            }
            else if (strRequest == "compare-fetch" || strRequest == "compare" || strRequest == "status" || strRequest == "verify"
                || strRequest.StartsWith("single:", StringComparison.Ordinal) || strRequest.StartsWith("single-verify:", StringComparison.Ordinal))
            {
                // The Dtm is cast to IFDTManagerCallback, and its start always view is passed on
                // as the dataset callback.
                RunDatasetRequest(((IFDTManagerCallback)objDtm).FetchStartAlwaysView(), strRequest);
            }
            else
            {
                Console.WriteLine("unknown request; " + USAGE);
                // The false result makes Main return 2. From the menu or the --then list the
                // result is ignored.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs one of the frame's dataset requests on the start always view and prints the
        /// dataset rows and status entries it brought.
        /// </summary>
        private static void RunDatasetRequest(IDTMStartAlwaysCallback objCallback, string strRequest)
        {
            DatasetItem[] arrDataset = null;
            StatusInformation[] arrStatus = null;
            // Both arrays start out null, so only what the call fills is printed below.
            bool blnResult;
            if (strRequest == "compare-fetch")
                blnResult = objCallback.FetchDatasetforDiagnosisComparison(ref arrDataset);
            else if (strRequest == "compare")
            {
                // The flag passed in by ref is only an initial value; the call's value is what
                // gets printed.
                DatasetComparisonStatusFlag enmStatus = DatasetComparisonStatusFlag.dsSuccess;
                blnResult = objCallback.CompareOnlineDiagnosisDataset(ref enmStatus, ref arrStatus);
                Console.WriteLine("  status: " + enmStatus);
            }
            else if (strRequest == "status")
            {
                DeviceStatusFlag enmStatus = DeviceStatusFlag.OK;
                blnResult = objCallback.GetOnlineDeviceStatus(ref enmStatus, ref arrStatus);
                Console.WriteLine("  status: " + enmStatus);
            }
            else if (strRequest == "verify")
                blnResult = objCallback.VerifyDataset();
            else
            {
                // The type name is the text after the first ':' and is matched ignoring case. For
                // example, "single-verify:X" parses "X", and a name that is not a
                // SingleDataAccessType member throws ArgumentException.
                SingleDataAccessType enmType = (SingleDataAccessType)Enum.Parse(typeof(SingleDataAccessType), strRequest.Substring(strRequest.IndexOf(':') + 1), true);
                blnResult = objCallback.FetchDatasetforSingleDataAccess(ref arrDataset, enmType);
                if (strRequest.StartsWith("single-verify:", StringComparison.Ordinal))
                {
                    Console.WriteLine("  fetch result: " + blnResult + ", rows: " + arrDataset.Length);
                    // The fetched rows go back into the verify call. arrDataset is then nulled, so
                    // after a verify only the result and the status entries are printed.
                    blnResult = objCallback.VerifyDatasetandUpdateforSingleDataAccess(ref arrDataset, ref arrStatus, enmType);
                    arrDataset = null;
                }
            }
            Console.WriteLine("  result: " + blnResult);
            if (arrDataset != null)
            {
                // Only rows with a Parameter count and print. For 10 rows with 3 filled, the line
                // reads "rows: 3 filled of 10", and each printed index is the row's position in
                // the full array.
                int intFilled = Array.FindAll(arrDataset, r => r.Parameter != null).Length;
                Console.WriteLine("  rows: " + intFilled + " filled of " + arrDataset.Length);
                for (int i = 0; i < arrDataset.Length; i++)
                {
                    if (arrDataset[i].Parameter != null)
                        Console.WriteLine("  [" + i + "] " + arrDataset[i].Parameter + " = " + arrDataset[i].Value);
                }
            }
            if (arrStatus != null)
            {
                foreach (StatusInformation objEntry in arrStatus)
                {
                    // Status entries without a name are skipped.
                    if (objEntry.name != null)
                        Console.WriteLine("  entry " + objEntry.index + ": " + objEntry.name + " (" + objEntry.description + ")");
                }
            }
        }

        /// <summary>
        /// Opens the named view in a window as the frame does (Init, then the view sets itself up
        /// through the DTM); the window closes when the view asks the frame to close it, and the
        /// view is released when the window closes. The requests after --then run once it is
        /// open; the frame's requests stay in its menu.
        /// </summary>
        private static int OpenView(Dtm objDtm, AlwaysView objAlwaysView, string strView, string[] arrShow, List<string> lstThen)
        {
            Application.EnableVisualStyles();
            // The name is looked up, case-sensitively, in the RENSATO namespace of the assembly
            // that holds AlwaysView. An unknown name yields null and exit code 2.
            Type objType = typeof(AlwaysView).Assembly.GetType("RENSATO." + strView);
            if (objType == null)
            {
                Console.WriteLine("no view named " + strView);
                return 2;
            }
            // A type that is not both a UserControl and an IDtmActiveXControl throws
            // InvalidCastException here.
            UserControl objControl = (UserControl)Activator.CreateInstance(objType);
            Jigfdt.Fdt100.IDtmActiveXControl objActiveX = (Jigfdt.Fdt100.IDtmActiveXControl)objControl;
            // CloseRequested compares ids against this fresh GUID, so only a close request for
            // this view closes the window.
            string strInvokeId = Guid.NewGuid().ToString();
            Form objForm = new Form();
            objForm.Text = strView;
            objForm.ClientSize = new System.Drawing.Size(780, 680);
            MenuStrip objMenu = new MenuStrip();
            ToolStripMenuItem objFrame = new ToolStripMenuItem("Frame");
            foreach (string strRequest in new string[] { "upload", "download", "cancel" })
            {
                string strThis = strRequest;
                // Each menu entry captures its own request name. It runs without the cancel
                // lookahead, so it waits for the completion callback or an idle DTM, and its
                // result is ignored.
                objFrame.DropDownItems.Add(strRequest, null, (s, e) => RunRequest(objDtm, objAlwaysView, strThis, arrShow));
            }
            objFrame.DropDownItems.Add("release", null, (s, e) => objDtm.RequestRelease());
            objFrame.DropDownItems.Add("disconnect", null, (s, e) => objDtm.Disconnect());
            objFrame.DropDownItems.Add("connect", null, (s, e) => objDtm.Connect());
            objFrame.DropDownItems.Add("device values", null, (s, e) => PrintDevice(objDtm, arrShow));
            // Reads the lock item, negates it through Convert.ToBoolean and writes it back with
            // the same last argument a dataset: request uses.
            objFrame.DropDownItems.Add("lock/unlock", null, (s, e) => objDtm.ItemManager.SetValue("&&private_Fdt&&Locked", !Convert.ToBoolean(objDtm.ItemManager.GetValue("&&private_Fdt&&Locked", false), CultureInfo.InvariantCulture), 1, true));
            objMenu.Items.Add(objFrame);
            objControl.Dock = DockStyle.Fill;
            objForm.Controls.Add(objControl);
            objForm.Controls.Add(objMenu);
            objForm.MainMenuStrip = objMenu;
            // Both handlers are attached before Init, so requests raised while the view
            // initialises are handled too.
            objDtm.CloseRequested += id => { if (id == strInvokeId) objForm.Close(); };
            objDtm.OpenViewRequested += view =>
            {
                Form objViewForm = new Form();
                objViewForm.Text = view.GetType().Name;
                objViewForm.ClientSize = view.Size;
                view.Dock = DockStyle.Fill;
                objViewForm.Controls.Add(view);
                // Each requested view opens in its own window, sized to the view and owned by the
                // main window.
                objViewForm.Show(objForm);
                Console.WriteLine("view open: " + view.GetType().Name);
            };
            // Closing the window releases the view. For Diagnosis that unregisters its entries and
            // items.
            objForm.FormClosed += (s, e) => objActiveX.PrepareToRelease();
            if (!objActiveX.Init(strInvokeId, strView, objDtm))
            {
                Console.WriteLine("the view did not initialise");
                return 1;
            }
            Console.WriteLine("view open: " + strView);
            // These run after Init and before the message loop starts. Their results are ignored,
            // so an unknown request prints the usage and the rest still run.
            foreach (string strRequest in lstThen)
                RunRequest(objDtm, objAlwaysView, strRequest, arrShow);
            // Blocks until the main window closes.
            Application.Run(objForm);
            // What the view started on its release still runs.
            Pump(objDtm, () => false);
            PrintDevice(objDtm, arrShow);
            return 0;
        }

        /// <summary>
        /// Prints the device's values of the shown items and the commands it answered so far.
        /// </summary>
        private static void PrintDevice(Dtm objDtm, string[] arrShow)
        {
            foreach (string strItem in arrShow)
                Console.WriteLine("  device " + strItem + " = " + objDtm.Device[strItem]);
            Console.WriteLine("  commands: " + string.Join(" ", objDtm.Device.Commands));
            // X2 prints at least two uppercase hex digits, so a status of 12 shows as 0x0C.
            Console.WriteLine("  field status: 0x" + objDtm.Device.FieldStatus.ToString("X2", CultureInfo.InvariantCulture));
        }
    }
}
