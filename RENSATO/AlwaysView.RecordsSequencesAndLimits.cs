using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using DRAVEVIO.DTM500.Library;
using System.Runtime.InteropServices;

namespace RENSATO
{
	/// <summary>
	/// Displays the Start Always Views
	/// And also Handles all Always View sequences/Records Operations.
	/// Implements the IView, IResource, IDTMStartAlwaysCallback and IAlwaysView interfaces.
	/// </summary>
	public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable, IUploadDownloadHandlingByDriver
	{
		#region IView Members

		ViewResult IView.Show()
		{
			//Document Implements the Show Method, so we need not implement this method
			return ViewResult.ViewClosed;
		}

		/// <summary>
		/// This method is responsible to register all the Sequences and Records associated with this DTM.
		/// </summary>
		private void RegisterSequencesAndRecords()
		{
			//Starts the sequences are Regitered 
			if (blnSeqRecRegistered) return;

			if (objSequenceManager != null)
			{
				//Registers the Sequences that DTM Uses and handles the Sequence Events.
				RegisterSequences();
				RegisterSequenceEvents();
				DebugTrace.LogError("objSequenceManager", "sequences are registered");
			}

			//Registers the Records that DTM Uses and handles the Record Events.
			if (objRecordManager != null)
			{
				//Registers all the records.
				objRecordManager.RegisterAllRecords();

				//UnRegister cyclic records
				UnRegisterCyclicRecords();

				RegisterRecordEvents();
				DebugTrace.LogError("objRecordManager", "Records are registered");
			}

			//Sequence and Records Regestired, Making it True.
			blnSeqRecRegistered =true;
		}

		/// <summary>
		/// This method unregisters the records obsolete in the current DTM version.
		/// </summary>
		private void UnRegisterCyclicRecords()
		{
			objRecordManager.UnRegisterRecord("HART_COMMAND_048_Read");
			objRecordManager.UnRegisterRecord("HART_COMMAND_210_Read");
			objRecordManager.UnRegisterRecord("HART_COMMAND_212_Read_1");
			objRecordManager.UnRegisterRecord("HART_COMMAND_212_Read_2");
			objRecordManager.UnRegisterRecord("HART_COMMAND_159_Read");
			objRecordManager.UnRegisterRecord("HART_COMMAND_003_Read");
			objRecordManager.UnRegisterRecord("HART_COMMAND_013_Read");
			objRecordManager.UnRegisterRecord("HART_COMMAND_013_Read2");
		}

		/// <summary>
		/// This method retrieves all the registered records and registers them with a Handler.
		/// </summary>
		private void RegisterRecordEvents()
		{
			List<DTGRecord> lstDtgRecord = objRecordManager.FetchAllRegisteredRecords();
			if (lstDtgRecord == null) { DebugTrace.LogError("RecordManager", "No Record is Registered"); return; }

			foreach (DTGRecord rec in lstDtgRecord)
			{
				DebugTrace.LogError("RecordManager", rec.Identifier);
				rec.RecordStateChanged += new EventHandler<RecordStateEventArgs>(rec_RecordStateChanged);
			}
		}

		/// <summary>
		/// This method unregisters the records' handler.
		/// </summary>
		private void UnRegisterRecordEvents()
		{
			List<DTGRecord> lstDtgRecord = objRecordManager.FetchAllRegisteredRecords();
			if (lstDtgRecord == null) { DebugTrace.LogError("RecordManager", "No Record is Registered"); return; }

			foreach (DTGRecord rec in lstDtgRecord)
			{
				DebugTrace.LogError("RecordManager", rec.Identifier);
				// A new delegate for the same instance method compares equal, so this removes the
				// handler attached in RegisterRecordEvents.
				rec.RecordStateChanged -= new EventHandler<RecordStateEventArgs>(rec_RecordStateChanged);
			}
		}

		/// <summary>
		/// This method calls the method DoRecordAction and passes Source of the Event to DoRecordAction.
		/// objRecord : Current Record object.Source for the Event.
		/// e - RecordStateEventArgs object is passed to access Current state of the Record.
		/// </summary>
		private void rec_RecordStateChanged(object sender, RecordStateEventArgs e)
		{
			DoRecordAction((DTGRecord)sender);
		}
		#endregion

		#region Record Action
		/// <summary>
		/// Responsible to process the Record states.
		/// objRecord : Current Record object.Source for the Event.
		/// RecordState - Current Record State is accessed from Recordobject.
		/// Record Action - After processing the record state, Action is passed. 
		/// int [] iRecordResponseCode - Holds the Response Code for the Record Id.
		/// </summary>
		private void DoRecordAction(DTGRecord objRecord)
		{
			// A null sender, for example from a failed cast in the handler, is ignored without any
			// action.
			if (objRecord == null) return;	// Prevents exceptions after this method having completed normally
			// The array is replaced by the record's own response array; the 256 entries only
			// matter if that call throws first. Index 0 is used as the command number, index 1 as
			// the response code and index 2 as the second status byte.
			int[] iRecordResponseCode = new int[256];					// Max number of bytes of a HART record
			try
			{
				int intCommandResourceId = 0;
				long lStatus = 0;
				RecordState RecordAct = DRAVEVIO.DTM500.Library.RecordState.Completed;
				RecordState RecordState = objRecord.FetchRecordState();
				iRecordResponseCode = objRecord.GetRecordResponseCode();
				strRecordName = objRecord.Identifier;
				switch (RecordState)
				{
						//Request Failed
					case RecordState.ReadRequestFailed:
					case RecordState.WriteRequestFailed:

						DebugTrace.LogError(COMPONENT_NAME, strRecordName + "Read/Write request fail-Aborting sequence");

						AbortSequence();		//Abort Sequence
						objRecord.DoAction(RecordState.Abort);	//Abort Record

						break;
					case RecordState.ReadCompleted:
					case RecordState.WriteCompleted:

						// A response with both status bytes zero, or a first status byte of 0xFF,
						// aborts the record and the sequence at once and skips the message
						// handling below.
						if ((iRecordResponseCode[1] == 0 && iRecordResponseCode[2] == 0) || iRecordResponseCode[1] == 0xFF)
						{
							AbortSequence();		//Abort Sequence
							objRecord.DoAction(RecordState.Abort);	//Abort Record
							return;
						}
						if (iRecordResponseCode[1] == 0x07)
						{
							// Every lStatus of the form 30000 + code doubles as a resource string
							// key, so changing the base changes which message is loaded. For
							// example, code 7 gives 30007.
							lStatus = 30000 + iRecordResponseCode[1];
							blnSeqAbort = true;
							RecordAct = RecordState.Abort;
							AbortSequence();		//Abort Sequence
							// Unlike the 0x10 branch below, this branch aborts the sequence
							// immediately and again below, because blnSeqAbort is also set.
							if (OnWriteOrAccessProtected != null)
							{
								OnWriteOrAccessProtected(this, null);
							}
							//If Response code is 7 indicates change in ExpandedDeviceType, indicating reset of Dtm is necessary
						}
						else if (iRecordResponseCode[1] == 0x10) // Only notify the DTM that a device change has occured
						{
							lStatus = 30000 + iRecordResponseCode[1];
							blnSeqAbort = true;
							RecordAct = RecordState.Abort;
							
							if (OnWriteOrAccessProtected != null)
							{
								OnWriteOrAccessProtected(this, null);
							}
						}
						else if (iRecordResponseCode[1] == 0x40) //Device Busy, don't worry repeat after specific time
						{
							lStatus = 30000 + iRecordResponseCode[1];

							// While the device is busy, commands 0xB9, 0xE6 and 0xEE are let
							// through as completed. Other commands keep a busy status and either
							// only abort the record or also abort the sequence.
							if (iRecordResponseCode[0] == 0xB9 || iRecordResponseCode[0] == 0xE6 || iRecordResponseCode[0] == 0xEE)
							{
								RecordAct = RecordState.Completed;
							}
							else if (iRecordResponseCode[0] == 0xE7) //Record 231
							{
								lStatus = 50003;
								RecordAct = RecordState.Abort;
							}
							else if (iRecordResponseCode[0] == 0xEF)
							{
								lStatus = 50004; //Error diagnose requested while busy
								RecordAct = RecordState.Abort;
							}
							else
							{
								blnSeqAbort = true;
								RecordAct = RecordState.Abort;
							}
						}
						else if (((iRecordResponseCode[1] >= 128) && (iRecordResponseCode[1] <= 255)) || iRecordResponseCode[1] == 0x20)
						{
							// Up to 11 consecutive communication errors (codes 0x80 to 0xFF or
							// 0x20) only abort the record, so it can be tried again. The next one
							// resets the counter and aborts the whole sequence with status 40010.
							// A 0x00 response also resets the counter.
							if (lRepeatCounter > 10)
							{
								lStatus = 40010;
								lRepeatCounter = 0;
								blnSeqAbort = true;
								RecordAct = RecordState.Abort;
							}
							else
							{
								lRepeatCounter += 1;
								RecordAct = RecordState.Abort;
							}
						}
						else if (iRecordResponseCode[1] == 0x00)
						{
							lStatus = 30000;
							lRepeatCounter = 0;
							RecordAct = RecordState.Completed;
						}
						else if (((iRecordResponseCode[1] >= 0x01) && (iRecordResponseCode[1] <= 0x06)) || ((iRecordResponseCode[1] >= 0x10) && (iRecordResponseCode[1] <= 0x17)) || ((iRecordResponseCode[1] >= 0x21) && (iRecordResponseCode[1] <= 0x3F)))          //Fatal Error
						{
							lStatus = 30000 + iRecordResponseCode[1];
							RecordAct = RecordState.Abort;
						}
							//Check for error Code and policy and Minor Command specific Errors
						else if (((iRecordResponseCode[1] >= 0x18) && (iRecordResponseCode[1] <= 0x1b)) || ((iRecordResponseCode[1] >= 0x60) && (iRecordResponseCode[1] <= 0x6F)))
						{
							lStatus = 30000 + iRecordResponseCode[1];
							RecordAct = RecordState.Completed;
						}
							//Check for communication Error Code and Invalid selections and not allowed units
						else if (((iRecordResponseCode[1] >= 0x08) && (iRecordResponseCode[1] <= 0x0f)) || ((iRecordResponseCode[1] >= 0x1c) && (iRecordResponseCode[1] <= 0x1f)) || ((iRecordResponseCode[1] >= 0x41) && (iRecordResponseCode[1] <= 0x5F)))
						{
							// This status is built from the command and the code, so it never
							// matches the dialog keys checked below and is only logged. For
							// example, command 35 with code 9 gives 3509.
							lStatus = (iRecordResponseCode[0] * 100) + iRecordResponseCode[1];
							RecordAct = RecordState.Abort;
						}
						else
						{
							// This covers codes the ranges above leave out, such as 0x18 to 0x1F
							// handled elsewhere and 0x70 to 0x7F.
							lStatus = 50000;
							RecordAct = RecordState.Abort;
						}
						if (RecordAct == RecordState.Abort || blnSeqAbort)
						{
							if (blnSeqAbort)
							{
								AbortSequence();
								blnSeqAbort = false;
							}
							// This is a six-digit code of the form command*1000 + response. For
							// example, command 35 with code 9 becomes "035009".
							strResponseCode = string.Format(objCurrentCulture, "{0:000000}", (iRecordResponseCode[0] * 1000) + iRecordResponseCode[1]);

							intCommandResourceId = iRecordResponseCode[0] * 100;

							// LoadResString appears to return the key itself when no resource
							// exists. In that case the record identifier is used as the message
							// caption.
							strCaption = LoadResString(intCommandResourceId.ToString(objCurrentCulture));
							if (strCaption == intCommandResourceId.ToString(objCurrentCulture))
								strCaption = strRecordName;
							if (blnWriteProtected)
								strCaption = LoadResString("DTM_AM_TTH300_TTF300_TSPXXX_TSA101");
							// Only statuses 30002, 30003, 30004, 30007 and 30016 are shown to the
							// user. Every other non-success status is only logged.
							if (lStatus != 0 && lStatus != 30000 && lStatus != 30016)
							{
								if (lStatus == 30007 || lStatus == 30003 || lStatus == 30004 || lStatus == 30002)
								{
									objDlg.DTGMessageBox(LoadResString(lStatus.ToString(objCurrentCulture)), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, LoadResString(strCaption), "", 0);
									// This flag stops the trim-done event for the current trim
									// sequence. It is cleared again when the sequence ends.
									if (lStatus == 30002) 
										blnInvalidSelection = true;
								}
								else
								{
									DebugTrace.LogError(COMPONENT_NAME, strResponseCode + "_" + strCaption + ": " + LoadResString(lStatus.ToString(objCurrentCulture)));
								}
							}

							if (lStatus == 30016)
							{
								objDlg.DTGMessageBox(LoadResString(lStatus.ToString(objCurrentCulture)), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, LoadResString(strCaption), "", 0);
							}


						}
						objRecord.DoAction(RecordAct);				//Take action as per the Record Response Code
						// Once the action has been passed to the record, the response array is no
						// longer needed.
						iRecordResponseCode = null;
						break;
						//Default Action
					default:
						objRecord.DoAction(RecordState.Completed);
						break;
				}
			}
			catch (Exception ex)
			{
				DebugTrace.LogError(COMPONENT_NAME, ex.Message + ex.StackTrace);
				// Even after an exception the record is completed, so the record manager is never
				// left waiting for an action.
				objRecord.DoAction(RecordState.Completed);
			}
		}
		#endregion

		#region Sequence Action
		/// <summary>
		/// This method retrieves all the registered sequences and registers them with a Handler.
		/// </summary>
		private void RegisterSequenceEvents()
		{
			List<DTGSequence> lstDtgSequence = objSequenceManager.FetchAllRegisteredSequences();
			if (lstDtgSequence == null) { DebugTrace.LogError("SequenceManager", "No Sequence is Registered"); return; }

			foreach (DTGSequence seq in lstDtgSequence)
			{
				DebugTrace.LogError("SequenceName--", seq.Identifier);
				seq.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(seq_SequenceStateChanged);
			}
		}

		/// <summary>
		/// This method evaluates the state of the sequence and calls methods accordingly.
		/// Sequence : Current sequence object. Source of the Event.
		/// SequenceState - Current Sequence State is accessed from Sequence object.
		/// </summary>
		private void seq_SequenceStateChanged(object sender, SequenceStateEventArgs e)
		{
			Sequence seqState = e.SeqState;
			if (SeqCurrentSequence == null)
			{
				return;
			}

			strSequenceName = SeqCurrentSequence.Identifier;

			string strTimeStamp = string.Empty;
			DebugTrace.LogError(SeqCurrentSequence.Identifier, "seq_SequenceStateChanged  " + seqState.ToString());    // BUGID 25286, sequence manager state event name
			try
			{
				switch (seqState)
				{
					case Sequence.Aborted:
						// Abort events are ignored unless a read or write was started. This keeps
						// aborts that arrive before ReadActive or WriteActive from firing
						// completion events.
						if (!blnReadWriteActive) return;
						// After a read, the first abort starts the adjust step instead of the
						// completion handling. The next abort, once the adjust has finished, runs
						// the completion handling below.
						if (blnDoAdjust)
						{
							blnDoAdjust = false;
							objDtgItems.StartAdjust(SeqCurrentSequence.Identifier);
							DebugTrace.LogError(SeqCurrentSequence.Identifier, "StartAdjust");
						}
						else
						{
							if (strSequenceName.Equals("MAIN_UPLOAD"))
							{
								// MAIN_UPLOAD only chains to the real upload sequence. Which one
								// runs depends on the HART revision and on the read-only mode.
								if (HARTRevision == 7)
								{
									if (enmHARTReadOnlyMode == ReadOnlyMode.ReadOnly)
										StartSequence("UPLOAD_RO_HART7", false);
									else
										StartSequence("UPLOAD_HART7", false);
								}
								else
								{
									if (enmHARTReadOnlyMode == ReadOnlyMode.ReadOnly)
										StartSequence("upload_RO", false);
									else
										StartSequence("UPLOAD", false);
								}
							}

							if (strSequenceName.Equals("DOWNLOAD") || strSequenceName.Equals("PARAMETERIZE_DOWNLOAD") || strSequenceName.Equals("DOWNLOAD_HART7") || strSequenceName.Equals("PARAMETERIZE_DOWNLOAD_HART7"))
							{
								if (OnDoReload != null)
								{
									OnDoReload(this, null);
								}

								if (OnReadSensor2 != null)
								{
									OnReadSensor2(this, null);
								}

							}

							if (strSequenceName.Equals("READ_SIMULATE"))
							{
								if (OnSimlnRead != null)
								{
									OnSimlnRead(this, null);
								}
							}
							if (strSequenceName.Equals("PARAMETERIZE_DOWNLOAD") || strSequenceName.Equals("PARAMETERIZE_DOWNLOAD_HART7"))
							{
								if (OnSimlnOff != null)
								{
									OnSimlnOff(this, null);
								}
							}
							
							if (strSequenceName.Equals("READ_DIAG_INFO"))
							{
								if (OnDiagSimulate != null)
								{
									OnDiagSimulate(this, null);
								}
							}
							if (strSequenceName.Equals("WRITE_S1_TRIM_HIGH") || strSequenceName.Equals("WRITE_S2_TRIM_HIGH") || strSequenceName.Equals("WRITE_S1_TRIM_LOW") || strSequenceName.Equals("WRITE_S2_TRIM_LOW"))
							{
								if (!blnInvalidSelection)
								{
									if (OnTrimDone != null)
									{
										OnTrimDone(this, null);
									}

								}
							}
							if (strSequenceName.Equals("UPLOAD") || strSequenceName.Equals("PARAMETERIZE_UPLOAD") || strSequenceName.Equals("UPLOAD_HART7") || strSequenceName.Equals("PARAMETERIZE_UPLOAD_HART7") || strSequenceName.Equals("SIMULATE") || strSequenceName.Equals("DOWNLOAD") || strSequenceName.Equals("PARAMETERIZE_DOWNLOAD") || strSequenceName.Equals("DOWNLOAD_HART7") || strSequenceName.Equals("PARAMETERIZE_DOWNLOAD_HART7"))
							{
								if (OnSupressPencilIcon != null)
								{
									OnSupressPencilIcon(this, null);			//Progress indicator stop
								}
							}
							//Event for Upload and Download
							if (strSequenceName.Equals("UPLOAD") || strSequenceName.Equals("UPLOAD_HART7") || strSequenceName.Equals("DOWNLOAD") || strSequenceName.Equals("DOWNLOAD_HART7") || strSequenceName.Equals("upload_RO") || strSequenceName.Equals("UPLOAD_RO_HART7"))
								SendCallBack();
							if (blnAdjustActive)
							{
								DebugTrace.LogError(SeqCurrentSequence.Identifier, "Adjust Complete...");
								strSequenceName = string.Empty;
								blnAdjustActive = false;
							}

							blnInvalidSelection = false;
							// Upload sequences leave blnReadWriteActive set, so the upload chained
							// from MAIN_UPLOAD still reacts to its own abort.
							if(!SeqCurrentSequence.Identifier.Equals("MAIN_UPLOAD") && !SeqCurrentSequence.Identifier.Equals("UPLOAD_HART7") && !SeqCurrentSequence.Identifier.Equals("UPLOAD") && !SeqCurrentSequence.Identifier.Equals("UPLOAD_RO_HART7") && !SeqCurrentSequence.Identifier.Equals("upload_RO"))
								blnReadWriteActive = false;
						}
						break;
					case Sequence.WriteActive:							//Write action being performed
						blnReadWriteActive = true;

						if  (strSequenceName.Equals("DOWNLOAD") || strSequenceName.Equals("DOWNLOAD_HART7"))
                        {
                            // The stamp uses a fixed, sortable format, so it reads the same
                            // whatever the display culture. It is stored so it can be printed
                            // later.
                            strTimeStamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", objCurrentCulture);
                            objDtgItems.PutItemValue("TIMESTAMP_DOWNLOAD", strTimeStamp);
						}
						
						DebugTrace.LogError(SeqCurrentSequence.Identifier, "WriteActive");
						break;

					case Sequence.ReadActive:							//Read action being performed
						// Cyclic operate reads and the simulate read have no adjust step. Every
						// other read sets blnDoAdjust so its abort starts an adjust first.
						if (strSequenceName.Equals("OPERATE_READ") || strSequenceName.Equals("OPERATE_READ_HART7") || strSequenceName.Equals("READ_SIMULATE"))
							blnDoAdjust = false;
						else
							blnDoAdjust = true;

						blnReadWriteActive = true;

						//To store the time stamp of upload ,which will be displayed in print 
						if (strSequenceName.Equals("UPLOAD") || strSequenceName.Equals("UPLOAD_HART7"))
						{
							strTimeStamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", objCurrentCulture);
							objDtgItems.PutItemValue("TIMESTAMP_UPLOAD", strTimeStamp);
						}

						DebugTrace.LogError(SeqCurrentSequence.Identifier, "ReadActive");
						break;

					case Sequence.AdjustActive:							//Adjust action being performed
						blnAdjustActive = true;
						break;
				}
				// Every state except Aborted has to be acknowledged, or the sequence does not
				// continue. The catch below acknowledges too, so an exception cannot stall the
				// sequence.
				if (seqState != Sequence.Aborted)
				{
					SeqCurrentSequence.DOAction(Sequence.Success);
				}
			}
			catch (Exception)
			{
				if (seqState != Sequence.Aborted)
				{
					SeqCurrentSequence.DOAction(Sequence.Success);
				}
			}
		}
		#endregion

		#region Menu Actions

		/// <summary>
		/// Responsible to Register all the Menus, that the DTM supports.
		/// Called from InitializeSession and ResetSession
		/// </summary>
		private void RegisterMenus()
		{
			objMenuManager.AddMenu("Connect", MenuType.MenuStateSensitive);
			objMenuManager.AddMenu("Disconnect", MenuType.ConnectedOnlyMenu);
			objMenuManager.AddMenu("Identification", MenuType.Invisible);						// Not in use for HART DTM
			objMenuManager.AddMenu("MainOperation", MenuType.Invisible);							// Main DTM menu
			objMenuManager.AddMenu("About", MenuType.Invisible);									// About DTM menu
			objMenuManager.AddMenu("LoadFromDataBase", MenuType.Invisible);							// LoadFromDatabase
			objMenuManager.AddMenu("SaveToDataBase", MenuType.Invisible);							// SaveToDatabase
			objMenuManager.AddMenu("Print", MenuType.Invisible);										//Print

			objMenuManager.AddMenu("Parameterize", MenuType.Invisible);
			objMenuManager.AddMenu("MenuSetSlaveAddr", MenuType.ConnectedOnlyMenu);					// On-Line
			objMenuManager.AddMenu("LoadFromDevice", MenuType.ConnectedOnlyMenu);					// On-Line
			objMenuManager.AddMenu("SaveToDevice", MenuType.ConnectedOnlyMenu);						// On-Line
			objMenuManager.AddMenu("calibration", MenuType.ConnectedOnlyMenu);						// On-Line
			objMenuManager.AddMenu("Simulation", MenuType.ConnectedOnlyMenu);							// On-Line
			objMenuManager.AddMenu("Diagnosis", MenuType.ConnectedOnlyMenu);							// On-Line
			objMenuManager.AddMenu("Operate", MenuType.ConnectedOnlyMenu);							// On-Line
			objMenuManager.AddMenu("Resets", MenuType.ConnectedOnlyMenu);								// On-Line
		}

		/// <summary>
		/// Method responsible to enable or Disable the Menus as per the ConnectionStage.
		/// Called from ResetSession and Refresh Methods.
		/// </summary>
		private void SetConnectionStateMenus()
		{
			ConnectState enmConnState = ConnectState.Disconnected;									// Menu on or off regarding state
			// The connect item holds the state as a number. A value that cannot be converted
			// throws here, before the menus change.
			enmConnState = (ConnectState)Convert.ToInt16(objDtgItems.GetItemCurrentValue("&&private&&Connect"), objCurrentCulture);
			// The flag is only ever set here, never cleared, so a later disconnect does not reset
			// it.
			if(enmConnState == ConnectState.Connected)
				blnIsConnected = true;

			objMenuManager.EnableDisableMenus(enmConnState);										// Connect, Disconnect: ON, all others OFF
		}
		#endregion

		#region Limiter_Handling

		private void HARTReadOnlyModeChanged()
		{
			if (OnHARTReadOnlyModeChanged != null)
				OnHARTReadOnlyModeChanged(this, new EventArgs());
		}
		/// <summary>
		/// Use of these Sensor2 functions to forbid or to allow <br></br>
		/// some measurementtypes</br>
		/// is needed because of the common view of Tsp and THUM</br>
		/// In case of TSP only Sensor2 is affected, sensor1 limiting </br>
		/// isnt needed because enum sensor1 is common for both</br>
		/// In case of THUM, both sensor are affected, sensor2 limiting and sensor1 limiting is done</br>
		/// NOTE: you should set also the other "Limit" functions, that are set all values to 255</br>
		/// to be sure, that during Start of TSP no forbidden values will be read</br>
		/// </summary>

		private void AllowSensor2WireAll()//sensor2
		{
			// Each entry stands for one wiring option. An entry of 255 offers the option and 0
			// hides it.
			int[] intValueRestriction = new int[3];
			intValueRestriction[0] = 255;
			intValueRestriction[1] = 255;
			intValueRestriction[2] = 0;

			objDtgItems.PutItemValue("&&ObjectLimit&&WIRE_NUMBER2", intValueRestriction);
		}

		private void AllowSensor1WireAll()//sensor1
		{
			int[] intValueRestriction = new int[3];
			intValueRestriction[0] = 255;
			intValueRestriction[1] = 255;
			intValueRestriction[2] = 255;

			objDtgItems.PutItemValue("&&ObjectLimit&&WIRE_NUMBER1", intValueRestriction);
		}
		private void AllowSensor1Wire4()
		{
			int[] intValueRestriction = new int[3];
			intValueRestriction[0] = 0;
			intValueRestriction[1] = 0;
			intValueRestriction[2] = 255;

			objDtgItems.PutItemValue("&&ObjectLimit&&WIRE_NUMBER1", intValueRestriction);
		}
		private void AllowSensor2Wire2()
		{
			int[] intValueRestriction = new int[3];
			intValueRestriction[0] = 255;
			intValueRestriction[1] = 0;
			intValueRestriction[2] = 0;

			objDtgItems.PutItemValue("&&ObjectLimit&&WIRE_NUMBER2", intValueRestriction);
		}
		private void AllowSensor2Wire3()
		{
			int[] intValueRestriction = new int[3];
			intValueRestriction[0] = 0;
			intValueRestriction[1] = 255;
			intValueRestriction[2] = 0;

			objDtgItems.PutItemValue("&&ObjectLimit&&WIRE_NUMBER2", intValueRestriction);
		}
		private void ForbidSensor2ExternalCJC()
		{
			int[] intValueRestriction = new int[4];
			intValueRestriction[0] = 255;
			intValueRestriction[1] = 0;
			intValueRestriction[2] = 255;
			intValueRestriction[3] = 255;

			objDtgItems.PutItemValue("&&ObjectLimit&&MEASTYPE_CJMODE2", intValueRestriction);
		}
		private void AllowSensor2ExternalCJC()
		{
			int[] intValueRestriction = new int[4];
			intValueRestriction[0] = 255;
			intValueRestriction[1] = 255;
			intValueRestriction[2] = 255;
			intValueRestriction[3] = 255;

			objDtgItems.PutItemValue("&&ObjectLimit&&MEASTYPE_CJMODE2", intValueRestriction);
		}
		private void ForbidFreeStyleForSensor2()
		{
			int[] intValueRestriction = new int[5];
			// The array returned by the item replaces the one allocated above, and its length sets
			// how many probe positions are checked.
			intValueRestriction = (int[])objDtgItems.GetItemCurrentValue(objDtgItems.GetItemByName("&&ObjectLimit&&SENSORTYPE2"));
			int iSensorType = 0;
			for (int i = 0; i < intValueRestriction.Length; i++)
			{
				iSensorType = objDtgItems.FncEnumValFromPos("ProbeTypes", i);
				if (fncGetMeasurementType(iSensorType) == Constants.EnumMeasurementType.MTfree)
				{
					//MTfree
					intValueRestriction[i] = 0;
				}
			}
			objDtgItems.PutItemValue("&&ObjectLimit&&SENSORTYPE2", intValueRestriction);
		}
		private void ForbidResistorsForSensor2()
		{
			int[] intValueRestriction = new int[10];
			double dblPV_SENSOR1Unit = 0;
			intValueRestriction = (int[])objDtgItems.GetItemCurrentValue("&&ObjectLimit&&SENSORTYPE2");
			dblPV_SENSOR1Unit = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat));
			int iSensorType;
			for (int i = 0; i < intValueRestriction.Length; i++)
			{
				iSensorType = objDtgItems.FncEnumValFromPos("ProbeTypes", i);
				//BUGID 24730, 24744: 
				// Changing Sensor2 Type, when Sensor1 has Free Style(Ohm or Ohm/C)
				if ((fncGetMeasurementType(iSensorType) == Constants.EnumMeasurementType.MTresistor) ||
					((fncGetMeasurementType(iSensorType) == Constants.EnumMeasurementType.MTfree) && (isResUnit(dblPV_SENSOR1Unit) == true)))
				{
					intValueRestriction[i] = 0;
				}
			}
			objDtgItems.PutItemValue("&&ObjectLimit&&SENSORTYPE2", intValueRestriction);
		}
		private void ForbidVoltageForSensor2()
		{
			int[] intValueRestriction = new int[10];
			int iSensorType;
			double dblPV_SENSOR1Unit = 0;
			intValueRestriction = (int[])objDtgItems.GetItemCurrentValue("&&ObjectLimit&&SENSORTYPE2");
			dblPV_SENSOR1Unit = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat));
			//BUGID 24730, 24744
			for (int i = 0; i < intValueRestriction.Length; i++)
			{
				iSensorType = objDtgItems.FncEnumValFromPos("ProbeTypes", i);
				if (((fncGetMeasurementType(iSensorType) == Constants.EnumMeasurementType.MTvoltage)) ||
					(fncGetMeasurementType(iSensorType) == Constants.EnumMeasurementType.MTlinear) ||
					((fncGetMeasurementType(iSensorType) == Constants.EnumMeasurementType.MTfree) && (isVolUnit(dblPV_SENSOR1Unit) == true)))
					intValueRestriction[i] = 0;
			}
			objDtgItems.PutItemValue("&&ObjectLimit&&SENSORTYPE2", intValueRestriction);

		}

		private void AllowVoltageForSensor2()
		{
			int[] intValueRestriction = new int[10];
			int iSensorType;
			double dblPV_SENSOR1Unit = 0;
			intValueRestriction = (int[])objDtgItems.GetItemCurrentValue("&&ObjectLimit&&SENSORTYPE2");
			dblPV_SENSOR1Unit = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat));
			for (int i = 0; i < intValueRestriction.Length; i++)
			{
				iSensorType = objDtgItems.FncEnumValFromPos("ProbeTypes", i);
				if ((fncGetMeasurementType(iSensorType) == Constants.EnumMeasurementType.MTvoltage) ||
					(fncGetMeasurementType(iSensorType) == Constants.EnumMeasurementType.MTlinear) ||
					//BUGID 24730, 24744:
					// Changing Sensor2 Type, when Sensor1 has Free Style(mV or mV/C)
					((fncGetMeasurementType(iSensorType) == Constants.EnumMeasurementType.MTfree) && (isVolUnit(dblPV_SENSOR1Unit) == true)))
					intValueRestriction[i] = 255;
			}
			objDtgItems.PutItemValue("&&ObjectLimit&&SENSORTYPE2", intValueRestriction);
		}

		private void AllowFreeStyleForSensor2()
		{
			int[] intValueRestriction = new int[10];
			int iSensorType = 0;
			intValueRestriction = (int[])objDtgItems.GetItemCurrentValue("&&ObjectLimit&&SENSORTYPE2");
			for (int i = 0; i < intValueRestriction.Length; i++)
			{
				iSensorType = objDtgItems.FncEnumValFromPos("ProbeTypes", i);
				if (fncGetMeasurementType(iSensorType) == Constants.EnumMeasurementType.MTfree)
					intValueRestriction[i] = 255;
			}
			objDtgItems.PutItemValue("&&ObjectLimit&&SENSORTYPE2", intValueRestriction);
		}

		private void AllowResistorForSensor2()
		{
			int[] intValueRestriction = new int[10];
			int iSensorType;
			double dblPV_SENSOR1Unit = 0;
			intValueRestriction = (int[])objDtgItems.GetItemCurrentValue("&&ObjectLimit&&SENSORTYPE2");
			dblPV_SENSOR1Unit = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat));
			for (int i = 0; i < intValueRestriction.Length; i++)
			{
				iSensorType = objDtgItems.FncEnumValFromPos("ProbeTypes", i);
				if ((fncGetMeasurementType(iSensorType) == Constants.EnumMeasurementType.MTresistor) ||
				//BUGID 24730, 24744:
				// Changing Sensor2 Type, when Sensor1 has Free Style(Ohm)
					((fncGetMeasurementType(iSensorType) == Constants.EnumMeasurementType.MTfree) && (isResUnit(dblPV_SENSOR1Unit) == true)))
					intValueRestriction[i] = 255;
			}
			objDtgItems.PutItemValue("&&ObjectLimit&&SENSORTYPE2", intValueRestriction);

		}
		private void AllowAllDevVars()
		{
			int[] intValueRestriction = new int[9];
			for (int i = 0; i < 9; i++)
			{
				intValueRestriction[i] = 255;
			}
			objDtgItems.PutItemValue("&&ObjectLimit&&CFG_PV_SELECT", intValueRestriction);
			objDtgItems.PutItemValue("&&ObjectLimit&&CFG_QV_SELECT", intValueRestriction);
			objDtgItems.PutItemValue("&&ObjectLimit&&CFG_SV_SELECT", intValueRestriction);
			objDtgItems.PutItemValue("&&ObjectLimit&&CFG_TV_SELECT", intValueRestriction);

			if (blnRecProt == false)
			{
				// blnRecProt and blnRecProt1 take turns, so the default QV selection is written
				// once per switch between the two modes, not on every refresh.
				objDtgItems.PutItemValue("CFG_QV_SELECT", "6");
				blnRecProt = true;
				blnRecProt1 = false;
			}

		}
		private void AllowOnlySingleVars()
		{
			int[] intValueRestriction = new int[9];
			intValueRestriction[0] = 255;
			intValueRestriction[1] = 255;
			intValueRestriction[5] = 255;
			intValueRestriction[6] = 255;
			intValueRestriction[8] = 255;

			objDtgItems.PutItemValue("&&ObjectLimit&&CFG_PV_SELECT", intValueRestriction);
			objDtgItems.PutItemValue("&&ObjectLimit&&CFG_QV_SELECT", intValueRestriction);
			objDtgItems.PutItemValue("&&ObjectLimit&&CFG_SV_SELECT", intValueRestriction);
			objDtgItems.PutItemValue("&&ObjectLimit&&CFG_TV_SELECT", intValueRestriction);

			if (blnRecProt == false)
			{
				objDtgItems.PutItemValue("CFG_QV_SELECT", "6");
				blnRecProt = true;
				blnRecProt1 = false;
			}
		}
		private void AllowOnlySensor1Vars()
		{
			int[] intValueRestriction = new int[9];
			intValueRestriction[0] = 255;
			intValueRestriction[5] = 255;
			intValueRestriction[8] = 255;

			objDtgItems.PutItemValue("&&ObjectLimit&&CFG_PV_SELECT", intValueRestriction);
			objDtgItems.PutItemValue("&&ObjectLimit&&CFG_QV_SELECT", intValueRestriction);
			objDtgItems.PutItemValue("&&ObjectLimit&&CFG_SV_SELECT", intValueRestriction);
			objDtgItems.PutItemValue("&&ObjectLimit&&CFG_TV_SELECT", intValueRestriction);

			if (blnRecProt1 == false)
			{
				objDtgItems.PutItemValue("CFG_QV_SELECT", "5");
				blnRecProt1 = true;
				blnRecProt = false;
			}
		}
		private void fncAllowPrimaryUnits(Constants.EnumMeasurementCategory unitCategory)
		{
			// Eleven primary-unit positions, where 255 offers a unit. Index 4 and indices 6 to 9
			// are only allowed by the MCoff and default cases.
			int[] intValueRestriction = new int[11];
			int i = 0;
			double dblValue = 0;
			switch (unitCategory)
			{
				case Constants.EnumMeasurementCategory.MCtemperature:
					//send fal to edd-->allow only Deg Temeperature Unit
					for (i = 0; i <= 3; i++)
					{
						intValueRestriction[i] = 255;
					}
					break;
				case Constants.EnumMeasurementCategory.MCresistance:
					//send fal to edd-->allow only Ohm Resistance Unit
					intValueRestriction[5] = 255;
					break;
				case Constants.EnumMeasurementCategory.MCoff:
					//send fal to edd-->allow only OFF Unit
					for (i = 0; i <= 10; i++)
					{
						intValueRestriction[i] = 255;
					}
					break;
				case Constants.EnumMeasurementCategory.MCfree:
					//change which variable see VarGroup: COMMON_VAR_GROUP in edd
					dblValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue(objDtgItems.GetItemByName("OUTPUT_ENG_UNIT_SENSOR1")), objCurrentCulture.NumberFormat);
					// The unit is a number, converted through double so that stored text values
					// parse. Only units 32, 37 and 253 allow any unit; any other value leaves
					// every primary unit forbidden.
					switch (Convert.ToInt32(dblValue, objCurrentCulture.NumberFormat))
					{
						case (int)Constants.EnumMeasurementUnits.DEGC:
							//send fal to edd-->allow only Deg Temperature Unit
							intValueRestriction[0] = 255;
							intValueRestriction[1] = 255;
							intValueRestriction[2] = 255;
							intValueRestriction[3] = 255;
							break;
						case (int)Constants.EnumMeasurementUnits.OHM:
							//send fal to edd-->allow only Ohm Resistance Unit
							intValueRestriction[5] = 255;
							break;
						case 253:
							//send fal to edd-->allow only Voltage Unit
							intValueRestriction[10] = 255;
							break;
					}
					break;
				case Constants.EnumMeasurementCategory.MCuser:
					//change which variable see VarGroup: COMMON_VAR_GROUP in edd
					//send fal to edd-->allow only Voltage Unit
					intValueRestriction[10] = 255;
					break;
				default:
					for (i = 0; i <= 10; i++)
					{
						intValueRestriction[i] = 255;
					}
					break;
			}
			objDtgItems.PutItemValue("&&ObjectLimit&&PRIMARY_UNITS", intValueRestriction);
		}
		private static Constants.EnumMeasurementCategory fncGetMeasurmentCategoryFromUnit(int intUnitNumber)
		{
			switch (intUnitNumber)
			{
				case (int)Constants.EnumMeasurementUnits.DEGC:
				case (int)Constants.EnumMeasurementUnits.DEGF:
				case (int)Constants.EnumMeasurementUnits.DEGR:
				case (int)Constants.EnumMeasurementUnits.KELVIN:
					return Constants.EnumMeasurementCategory.MCtemperature;//in case of temperature units
				case (int)Constants.EnumMeasurementUnits.VOLT:
				case 58:
					return Constants.EnumMeasurementCategory.MCvoltage;//in case of voltage units
				case (int)Constants.EnumMeasurementUnits.OHM:
				case 168:
					return Constants.EnumMeasurementCategory.MCresistance;//in case of resistance units
				case 251:
					return Constants.EnumMeasurementCategory.MCoff;
				case 253:
					return Constants.EnumMeasurementCategory.MCuser;
			}
			// Any unit not listed, including 0, falls back to MCother.
			return Constants.EnumMeasurementCategory.MCother;//others
		}
		#endregion
	}
}
