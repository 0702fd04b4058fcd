/*
 * Runs device workflows over an XCMP connection and reports each stage through a caller-supplied
 * status callback. The workflows are flashing a firmware file, switching the active start vector,
 * forcing boot mode, and a GOB feature test. Each public entry point stores the radio, the
 * callback and a `_nextAction` stage in shared fields, then calls Connect. The connection's
 * OnConnect and OnMessageReceived events then advance the workflow by branching on `_nextAction`
 * and sending the next request. A one-shot `_transactionTimer` is pushed back on replies and, if
 * it fires, disconnects and reports a failure status. Flashing runs on its own thread, which sends
 * ten file lines at a time and blocks on `_resetEvent` until a broadcast or the session timeout
 * releases it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Garlevik.Xcmp;
using Garlevik.Xcmp.Messages;
using Garlevik.Controller;
using System.Linq;
using Garlevik;
using System.Text;
using Pritatro;
using Garlevik.Xnl;
using System.IO;
namespace RoutesConfig.Controller
{
	public class XcmpController
	{
		/// <summary>
		/// Created lazily by the Instance getter on first access and then shared by every caller.
		/// </summary>
		private static XcmpController _instance;
		private IXcmp _xcmp;
		private Garlevik.StartVectorAddress _activeBeginAddress;
		private RadioInfo _radio;
		private AppType _appType;
		private string _fwFilePath;
		/// <summary>
		/// The current workflow stage. Reply handlers read it to decide the next request, and the
		/// flash thread checks it for FlashFail after every line so it can stop early.
		/// </summary>
		private Status _nextAction;
		private UpdateStatusDelegate _statusCallback;
		/// <summary>
		/// GOB function sent in the device management request when boot mode is forced.
		/// </summary>
		private GobFunction _pin;
		/// <summary>
		/// One-shot watchdog, since every timer here uses an infinite period. StartTimerExpirer and
		/// StartSession create it, replies push it back to 5000 ms, and completed stages dispose
		/// it.
		/// </summary>
		private Timer _transactionTimer;
		/// <summary>
		/// Starts unsignalled and auto-resets, so each Set releases exactly one wait in
		/// SendHexData. It is set by HexDataResult, by HexDataAck, or by the session timeout during
		/// flashing.
		/// </summary>
		private AutoResetEvent _resetEvent = new AutoResetEvent(false);

		/// <summary>
		/// The answer to the "flash now?" prompt: wait until FlashContinue is called, then ok or
		/// cancel.
		/// </summary>
		private enum resumeflash
		{
			wait,
			ok,
			cancel
		}
		/// <summary>
		/// Volatile because FlashContinue writes it on another thread while Flash or
		/// ResumeDetectRadio poll it in a loop.
		/// </summary>
		private volatile resumeflash _resumeFlash;

		public delegate void UpdateStatusDelegate(Status status);

		private XcmpController()
		{
		}

		// The singleton instance
		public static XcmpController Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new XcmpController();
				}

				return _instance;
			}
		}

		/// <summary>
		/// Refreshes the given RadioInfo through RadioInfoController on its XNL port. Flash relies
		/// on this to read the radio's current GOBActiveApp before choosing a path.
		/// </summary>
		public void GetCurrentRadioInfo(RadioInfo radio)
		{
			RadioInfoController.Instance.GetRadioXcmpInfo(radio, RadioInfoController.XnlPort);
		}

		/// <summary>
		/// Removes duplicates with Contains, which uses RadioInfo equality, and keeps the first
		/// occurrence in detection order.
		/// </summary>
		public ICollection<RadioInfo> GetRadiosInfo()
		{
			// Get the list of radios detected
			ICollection<RadioInfo> collection = RadioInfoController.Instance.GetRadioInfo(false);
			IList<RadioInfo> list = new List<RadioInfo>(collection.Count);

			foreach (RadioInfo info in collection)
			{
				if (!list.Contains(info))
				{
					list.Add(info);
				}
			}

			return list;
		}

		/// <summary>
		/// Compares the active start vector with the requested app type. If they already match, it
		/// prompts and flashes directly. If they cross, it first switches the start vector and
		/// flashes after the reset and rediscovery. For example, OseBase with ThirdPart takes the
		/// second path. Any other address leaves `_nextAction` unchanged but still connects. Any
		/// exception disposes the timer and is rethrown to the caller.
		/// </summary>
		public void Flash(RadioInfo radio, string filePath, AppType type, UpdateStatusDelegate callback)
		{
			try
			{
				if (radio != null)
				{
					Instance.GetCurrentRadioInfo(radio);

					_radio = radio;
					_activeBeginAddress = radio.GOBActiveApp;
					_appType = type;
					_statusCallback = callback;
					_fwFilePath = filePath;

					if ((((_activeBeginAddress == StartVectorAddress.TpaBase) && (type == AppType.ThirdPart)) || 
						((_activeBeginAddress == StartVectorAddress.OseBase) && (type == AppType.Os))))
					{
						_resumeFlash = resumeflash.wait;
						UpdateStatus(Status.DoesNotNeedSettingBeginAddress);
						UpdateStatus(Status.FlashingRadio);

						// Polls every 5 ms until FlashContinue answers. This wait has no timeout.
						while (_resumeFlash == resumeflash.wait)
						{
							Thread.Sleep(5);
						}

						switch (_resumeFlash)
						{
							case resumeflash.ok:
								{
									_nextAction = Status.FlashingRadio;
								}
								break;

							// Cancel, or any unexpected value, reports FlashCancel and throws. The
							// outer catch rethrows this to the caller.
							case resumeflash.cancel:
							default:
								{
									_nextAction = Status.FlashCancel;
									UpdateStatus(Status.FlashCancel);
								}
								throw new Exception("Flash canceled");
                             
						}
					}
					else if (((_activeBeginAddress == StartVectorAddress.OseBase)
						&& (type == AppType.ThirdPart)) ||
						((_activeBeginAddress == StartVectorAddress.TpaBase)
						&& (type == AppType.Os)))
					{
						UpdateStatus(Status.SettingBeginAddress);
						_nextAction = Status.SettingBeginAddress;
					}

					// OnConnect opens a data session for FlashingRadio or SettingBeginAddress, and
					// the session start reply then flashes or writes the start vector.
					Connect();
				}
				else
				{
					UpdateStatus(Status.ConnectionFail);
				}
			}
			catch(Exception)
			{
				if (_transactionTimer != null)
					_transactionTimer.Dispose();

				throw;
			}
		}

		/// <summary>
		/// Continues a flash after the start vector was written and the radio was reset.
		/// ProcessDataSessionEndReply reaches it after its fixed delays.
		/// </summary>
		public void ResumeDetectRadio()
		{
			if (DetectRadio())
			{
				// After the begin address was set, wait for the confirmation to flash the radio
				if (_nextAction == Status.SettingBeginAddress)
				{
					_resumeFlash = resumeflash.wait;
					UpdateStatus(Status.EndDetectingRadio);
					UpdateStatus(Status.FlashingRadio);

					while (_resumeFlash == resumeflash.wait)
					{
						Thread.Sleep(5);
					}

					switch (_resumeFlash)
					{
						case resumeflash.ok:
							{
								_nextAction = Status.FlashingRadio;
							}
							break;

						case resumeflash.cancel:
						default:
							{
								_nextAction = Status.FlashCancel;
								UpdateStatus(Status.FlashCancel);
							}
							throw new Exception("Flash canceled");
					}
				}

				// Exceptions from Connect are ignored here. The 5000 ms timer reports
				// ConnectionFail instead, unless StartSession replaces the timer after a
				// successful connect.
				try
				{
					StartTimerExpirer(5000, Status.ConnectionFail);
					Connect();
				}
				catch (Exception)
				{
				}
			}
			else
			{
				UpdateStatus(Status.RadioNotDetectedError);
			}
		}

		public void FlashContinue(bool value)
		{
			_resumeFlash = value ? resumeflash.ok : resumeflash.cancel;
		}

		/// <summary>
		/// OnConnect sees ForcingBootMode and calls ForceBootloader instead of opening a session.
		/// An Ok device management reply then resets the device and disconnects.
		/// </summary>
		public void ForceBootMode(GobFunction pin, RadioInfo radio, UpdateStatusDelegate callback)
		{
			_statusCallback = callback;
			_radio = radio;
			_pin = pin;
			_nextAction = Status.ForcingBootMode;

			try
			{
				Connect();
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// The given address is treated as the active one, and RequestSetBeginAddress writes the
		/// opposite, so passing OseBase writes TpaBase. Because the stage stays
		/// UpdateBeginAddressOnly, the session end reply resets the device but does not redetect
		/// the radio.
		/// </summary>
		public void UpdateBeginAddress(Garlevik.StartVectorAddress beginAddress, RadioInfo radio, UpdateStatusDelegate callback)
		{
			_statusCallback = callback;
			_radio = radio;
			_activeBeginAddress = beginAddress;
			_nextAction = Status.UpdateBeginAddressOnly;
			try
			{
				Connect();
			}
			catch(Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Chains the tests: connection, hardware version, firmware version, then either the self
		/// tests or the factory test, and finally the disconnection step. Every transition happens
		/// in a message handler.
		/// </summary>
		public void StartGOBFeatureTest(RadioInfo radio, UpdateStatusDelegate callback)
		{
			_radio = radio;
			_statusCallback = callback;

			if (DetectRadio())
			{
				UpdateStatus(Status.BeginConnectionTest);
				_nextAction = Status.BeginConnectionTest;

				try
				{
					// If the connection never arrives, this timer disconnects and reports
					// ConnectionTestFail.
					StartTimerExpirer(5000, Status.ConnectionTestFail);
					Connect();
				}
				catch (Exception)
				{
					if (_transactionTimer != null)
						_transactionTimer.Dispose();

					UpdateStatus(Status.ConnectionTestFail);
				}
			}
			else
			{
				UpdateStatus(Status.RadioNotDetectedError);
			}

		}

		public void Disconnect()
		{
			try
			{
				if ((_xcmp != null) && (_xcmp.IsConnected))
				{
					_xcmp.Disconnect();
				}
			}
			catch (Exception)
			{
				// We don't really care about exceptions here
			}
		}
        
		public ushort GetGobAddress(RadioInfo radio)
		{
			return RadioInfoController.Instance.GetGobAddress(radio.SysmapArray);
		}

		/// <summary>
		/// Fires once after the given delay. It disposes itself, disconnects and reports the given
		/// status.
		/// </summary>
		private void StartTimerExpirer(int milliseconds, Status status)
		{
			_transactionTimer = new Timer(e =>
				{
					_transactionTimer.Dispose();
					Disconnect();					
					UpdateStatus(status);
				}, null, milliseconds, System.Threading.Timeout.Infinite);
		}

		/// <summary>
		/// Creates the Xcmp object and subscribes the handlers only once, so later workflows reuse
		/// both. Connect is only called when the link is down.
		/// </summary>
		private void Connect()
		{
			// Create the instance of the Xcmp object that will be used by the controller
			if (_xcmp == null)
			{
				_xcmp = new Xcmp();

				_xcmp.OnConnect += new XcmpConnectionDelegate(OnConnect);
				_xcmp.OnMessageReceived += new XcmpMessageReceived(OnMessageReceived);
			}

			if (!_xcmp.IsConnected)
			{
				_xcmp.Connect(_radio.LocalIPAddress.ToString(), "<XNL_AUTH_KEY>", "9E3779B9");
			}
		}

		#region private methods

		/// <summary>
		/// This method will be called when a the application connects to the xcmp interface
		/// </summary>
		private void OnConnect()
		{
			// Order matters here. BeginConnectionTest moves the stage to BeginHwVersionTest, so
			// the last check skips StartSession for the feature test. Force boot returns early.
			// FlashingRadio, SettingBeginAddress and UpdateBeginAddressOnly all open a session.
			if (_nextAction == Status.BeginConnectionTest)
			{
				BeginConnectionTest();
			}
			
			if (_nextAction == Status.ForcingBootMode)
			{
				ForceBootloader();
				return;
			}

			if (_nextAction != Status.BeginHwVersionTest)
			{
				StartSession();
			}
		}

		/// <summary>
		/// The reply arrives in ProcessXcmpDevMgmtReply, which disposes this timer.
		/// </summary>
		private void ForceBootloader()
		{
			// Start timer to control communication failure with the radio
			StartTimerExpirer(5000, Status.SessionExpired);

			// Send to the target the force boot mode
			_xcmp.DeviceOperation.SendDevMgmtRequest(DeviceType.GOB, _pin, 1, 0, null);
		}

		/// <summary>
		/// Passing the connection test only requires OnConnect to fire. The hardware version
		/// request is sent next.
		/// </summary>
		private void BeginConnectionTest()
		{
			if (_transactionTimer != null)
			{
				_transactionTimer.Change(5000, System.Threading.Timeout.Infinite);
			}

			UpdateStatus(Status.ConnectionTestPassed);
			UpdateStatus(Status.BeginHwVersionTest);
			_nextAction = Status.BeginHwVersionTest;
			_xcmp.DeviceDiscovery.SendVerInfoRequest(VerInfoDeviceType.Hardware, RadioInfoController.Instance.GetGobAddress(_radio.SysmapArray), null, null);
		}

		/// <summary>
		/// Handles both version requests, told apart by `_nextAction`. A hardware failure still
		/// moves on to the firmware request. A firmware failure marks the remaining tests failed
		/// and jumps straight to the disconnection step without ending a session.
		/// </summary>
		private void ProcessXcmpVerInfoReply(XcmpMessage message)
        {
			if (_transactionTimer != null)
			{
				_transactionTimer.Change(5000, System.Threading.Timeout.Infinite);
			}

			string version;
            XcmpVersionInfoReply msg = (XcmpVersionInfoReply)message;
            
            if(msg.Result == ResultCodes.Ok)
            {
                version = msg.Value;
            }
            else
            {
                version = null;
            }

			// A value made only of NUL characters counts as missing, for example "\0\0" becomes
			// empty after Replace.
			if (!string.IsNullOrEmpty(version) && 
				!string.IsNullOrEmpty(version.Replace("\0", string.Empty)))
			{
				if (_nextAction == Status.BeginHwVersionTest)
				{
					_radio.GobHWVer = version;
					UpdateStatus(Status.HwVersionTestPassed);
				}
				else if (_nextAction == Status.BeginFwVersionTest)
				{
					_radio.GobFWVer = version;
					UpdateStatus(Status.FwVersionTestPassed);
				}
			}
			else
			{
				if (_nextAction == Status.BeginHwVersionTest)
				{
					UpdateStatus(Status.HwVersionTestFail);
				}
				else if (_nextAction == Status.BeginFwVersionTest)
				{
					UpdateStatus(Status.FwVersionTestFail);
					UpdateStatus(Status.AccelerometerTestFail);
					UpdateStatus(Status.SerialFlashTestFail);
					UpdateStatus(Status.BeginDisconnectionTest);
					_nextAction = Status.BeginDisconnectionTest;
					ProcessDataSessionEndReply();
					return;
				}
			}

			if (_nextAction == Status.BeginHwVersionTest)
			{
				UpdateStatus(Status.BeginFwVersionTest);
				_nextAction = Status.BeginFwVersionTest;
				_xcmp.DeviceDiscovery.SendVerInfoRequest(VerInfoDeviceType.Firmware, RadioInfoController.Instance.GetGobAddress(_radio.SysmapArray), null, null);
			}
			else if (_nextAction == Status.BeginFwVersionTest)
			{
				if (_transactionTimer != null)
					_transactionTimer.Dispose();

				StartFactoryTests();
			}
		}

		/// <summary>
		/// Only a TpaBase radio with firmware from 2.0.0 to 2.0.2 inclusive runs the single
		/// self-test requests. The first character of GobFWVer is dropped before parsing, so one
		/// leading character followed by 02.00.01 gives 2.0.1, which is in range. A null or
		/// unparsable value throws and falls through to the session-based factory test.
		/// </summary>
		private void StartFactoryTests()
		{
			if (_radio.GOBActiveApp == StartVectorAddress.TpaBase)
			{
				try
				{
					Version radioFWVersion = new Version(_radio.GobFWVer.Substring(1));
					if ((radioFWVersion >= new Version("02.00.00")) &&
						(radioFWVersion <= new Version("02.00.02")))
					{
						UpdateStatus(Status.BeginAccelerometerTest);
						_nextAction = Status.BeginAccelerometerTest;

						RequestSelfTest(SelfTestType.Accelerometer);
						return;
					}
				}
				catch (Exception)
				{
					// Whether parse failed or GOB FW version is invalid, we will proceed to Factory Test.
				}
			}

			UpdateStatus(Status.BeginFactoryTest);
			_nextAction = Status.BeginFactoryTest;

			StartSession();
		}

		/// <summary>
		/// Replaces any watchdog with a 5000 ms session timer. On expiry during flashing it marks
		/// FlashFail and sets `_resetEvent`, so the flash thread's wait returns and FlashFile stops
		/// at its next check.
		/// </summary>
		private void StartSession()
		{
			if (_transactionTimer != null)
				_transactionTimer.Dispose();

			_transactionTimer = new Timer(e =>
			{
				_transactionTimer.Dispose();

				// If the radio is deep in its 
				// Flash Mode we need to stop it in order to release 
				// the _resetEvent object. Otherwise a deadlock would happen.
				if (_nextAction == Status.FlashingRadio)
				{
					_nextAction = Status.FlashFail;
					_resetEvent.Set();
				}

				Disconnect();
				UpdateStatus(Status.SessionExpired);
			}, null, 5000, System.Threading.Timeout.Infinite);

            // The reply comes back through ProcessXcmpDataReply to ProcessDataSessionStartReply,
            // which chooses the next step by `_nextAction`.
            _xcmp.DataTransfer.SendXcmpDataRequest(DataTransferFunction.DataSessionStartRequest, DataProtocol.GobDiagnostics, 0, RadioInfoController.Instance.GetGobAddress(_radio.SysmapArray), null, null);
		}

		private void UpdateStatus(Status status)
		{
			if (_statusCallback != null)
			{
				_statusCallback(status);
			}
		}

		/// <summary>
		/// This method is called when a message is received
		/// </summary>
		/// <param name="message">The message that was received</param>
		/// <param name="state"></param>
		private void OnMessageReceived(XcmpMessage message, object state)
		{
			try
			{
				if (message is XcmpDataReply)
				{
					ProcessXcmpDataReply(message, state);
				}

				else if (message is XcmpDataBroadcast)
				{
					ProcessXcmpDataBroadcast(message);
				}

				else if (message is XcmpDevMgmtReply)
				{
					ProcessXcmpDevMgmtReply(message);
				}
				else if (message is XcmpVersionInfoReply)
				{
					ProcessXcmpVerInfoReply(message);
				}
			}
			catch (Exception)
			{
			}
		}

		private void ResetDevice()
		{
			var radioFWMinVersion = new Version("01.06.00");
			var radioFWMaxVersion = new Version("01.06.11");

            // Version compares numerically per part, so 1.6.9 is below 1.6.11. Versions from 1.6.0
            // to 1.6.11 reset only the board, versions above 1.6.11 shut the radio down, and lower
            // versions send nothing. A version that fails to parse (e.g. "Can not be read") counts as
            // 0.0 and sends nothing, so the session still ends.
            Version parsed;
            var radioFWVersion = Version.TryParse(_radio.RadioFwVer.Substring(1), out parsed) ? parsed : new Version();

			if ((radioFWVersion >= radioFWMinVersion) && (radioFWVersion <= radioFWMaxVersion))
            {
                _xcmp.DeviceOperation.SendDevMgmtRequest(DeviceType.GOB, GobFunction.GobReset, 1, 0, null);
            }
			else if (radioFWVersion > radioFWMaxVersion)
            {
                _xcmp.DeviceOperation.SendXcmpShutDownRequest(ShutDownFunction.ShutdownRequest, ShutdownReason.MenuNoUser, 0, null);
            }
        }

		/// <summary>
		/// Scans once, then rescans at most 10 more times while no radio reports a serial number.
		/// Success requires an entry equal to `_radio`, and `_radio` is replaced by that freshly
		/// detected object so later requests use its current data.
		/// </summary>
		private bool DetectRadio()
		{
			var found = false;
			UpdateStatus(Status.DetectingRadio);

			var radios = GetRadiosInfo();

			var maxRetries = 10;
			var retry = 0;

			while (!RadiosDetected(radios) && retry++ < maxRetries)
			{
				radios = GetRadiosInfo();
			}

			if ((radios != null) && radios.Contains(_radio))
			{
				var radiosArray = radios.Where(r => r.Equals(_radio)).ToArray();

				_radio = radiosArray[0];
				found = true;
			}
			else
			{
				found = false;
			}

			return found;
		}

		private bool RadiosDetected(ICollection<RadioInfo> radios)
		{
			foreach (var r in radios)
			{
				if (!string.IsNullOrEmpty(r.SerialNumber))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Runs on the flash thread. Lines are concatenated without line breaks and sent every 10
		/// lines, each send waiting for release. For example, 25 lines go out as chunks of 10, 10,
		/// then the remaining 5 after the loop. If no failure was flagged, it waits 2 s and sends
		/// ResetToApp: TpaBase for an Os image, otherwise OseBase.
		/// </summary>
		private void FlashFile(byte sessionID)
		{
			try
			{
				var builder = new StringBuilder();
              
				using (var sr = new StreamReader(_fwFilePath))
				{
					var line = string.Empty;
					var count = 0;
					while ((line = sr.ReadLine()) != null)
					{
						builder.Append(line);
                  
						if(++count == 10)
						{
							SendHexData(sessionID, builder);
							builder.Length = 0;
							count = 0;
						}
						
						if (_nextAction == Status.FlashFail)
						{
							// End of session
							sr.Close();
							return;
						}
                        
					}
                  
					if(builder.Length > 0)
					{
						SendHexData(sessionID, builder);
					}

					sr.Close();
				}
            
				if (_nextAction != Status.FlashFail)
				{
					Thread.Sleep(2000);

					UpdateStatus(Status.EndFlashingRadio);
					// BitConverter yields the machine's byte order, and Util.ReverseBytes is
					// applied before sending.
					_xcmp.DataTransfer.SendXcmpDataBroadcast(DataSessionState.Current, sessionID,
								GobFlashMessageType.ResetToApp,
								RadioInfoController.Instance.GetGobAddress(_radio.SysmapArray), 
								Util.ReverseBytes(BitConverter.GetBytes((_appType == AppType.Os) ? (uint)StartVectorAddress.TpaBase : 
									(uint)StartVectorAddress.OseBase)));
				}
			}
			catch(Exception)
			{
				// The current process failed
				throw;
			}
		}

        /// <summary>
        /// Sends the chunk as UTF-8 and blocks until a HexDataResult, HexDataAck or session timeout
        /// sets `_resetEvent`.
        /// </summary>
        private void SendHexData(byte sessionID, StringBuilder buffer)
        {
            var encoding = new UTF8Encoding();
            var data = encoding.GetBytes(buffer.ToString());
			_xcmp.DataTransfer.SendXcmpDataBroadcast(DataSessionState.Current, sessionID, GobFlashMessageType.HexData,
							RadioInfoController.Instance.GetGobAddress(_radio.SysmapArray), data);
			_resetEvent.WaitOne();            
        }

		/// <summary>
		/// The first payload byte selects the message type. HexDataResult releases the flash thread
		/// for the next chunk. HexDataAck is handled as a failure: it flags FlashFail, releases the
		/// thread and ends the session. SetStartVector ends the session after a start vector write.
		/// </summary>
		private void ProcessXcmpDataBroadcast(XcmpMessage message)
		{
			if (_transactionTimer != null)
				_transactionTimer.Change(5000, System.Threading.Timeout.Infinite);

			var broadcast = (XcmpDataBroadcast)message;

			if (broadcast.DataPayload.PayloadLength > 0)
			{
				var messageType = broadcast.DataPayload.Payload[0];

				switch ((GobFlashMessageType)messageType)
				{
					case GobFlashMessageType.StartAppRequest:
					case GobFlashMessageType.ResetToAppResult:
					case GobFlashMessageType.StartAppResult:
					case GobFlashMessageType.ResetToApp:
						break;

					case GobFlashMessageType.SetStartVector:
						_xcmp.DataTransfer.SendXcmpDataRequest(DataTransferFunction.DataSessionEndRequest, DataProtocol.None,
							broadcast.DataPayload.SessionID, RadioInfoController.Instance.GetGobAddress(_radio.SysmapArray), null, null);
						break;

					case GobFlashMessageType.HexDataAck:
						_nextAction = Status.FlashFail;
						_resetEvent.Set();
						UpdateStatus(Status.FlashFail);
						_xcmp.DataTransfer.SendXcmpDataRequest(DataTransferFunction.DataSessionEndRequest, DataProtocol.None,
							broadcast.DataPayload.SessionID, RadioInfoController.Instance.GetGobAddress(_radio.SysmapArray), null, null);
						break;

					case GobFlashMessageType.HexDataResult:
						UpdateStatus(Status.SendingHEXFile);
						_resetEvent.Set();
						break;

					default:
						//XcmpDataBroadcast.Function should be 16 for Factory Test
						if (broadcast.DataPayload.Payload[0] == (byte)DataTransferFunction.DataSessionStartReply)
						{
							AnalyseFactoryTestResults(broadcast);
						}
						break;
				}
			}
        }

		/// <summary>
		/// Expects bytes 0, 1 and 3 to be 0x10, 0x01 and 0x02. Byte 4 then gives the accelerometer
		/// result and byte 2 the serial flash result, where zero means passed. For example, 10 01
		/// 00 02 05 passes serial flash and fails the accelerometer. The session end reply then
		/// finishes the disconnection step.
		/// </summary>
		private void AnalyseFactoryTestResults(XcmpDataBroadcast msg)
        {
			if (_transactionTimer != null)
				_transactionTimer.Dispose();

			byte[] message = msg.DataPayload.Payload;
			
			if ((message[0] == 0x10) && (message[1] == 0x01) && (message[3] == 0x02))
			{
				if (message[4] == 0x00)
				{
					UpdateStatus(Status.AccelerometerTestPassed);
				}
				else
				{
					UpdateStatus(Status.AccelerometerTestFail);
				}

				if (message[2] == 0x00)
				{
					UpdateStatus(Status.SerialFlashTestPassed);
				}
				else
				{
					UpdateStatus(Status.SerialFlashTestFail);
				}
            }
            else
            {
                // The radio didn't send the result for the factory test because one of the tests wasn't ran
				UpdateStatus(Status.AccelerometerTestFail);
				UpdateStatus(Status.SerialFlashTestFail);
            }
			
			UpdateStatus(Status.BeginDisconnectionTest);
			_nextAction = Status.BeginDisconnectionTest;
			_xcmp.DataTransfer.SendXcmpDataRequest(DataTransferFunction.DataSessionEndRequest, DataProtocol.None,
							msg.DataPayload.SessionID, RadioInfoController.Instance.GetGobAddress(_radio.SysmapArray), null, null);
		}

		private void ProcessXcmpDataReply(XcmpMessage message, object state)
		{
			var reply = (XcmpDataReply)message;

			if (reply.Function == DataTransferFunction.DataSessionStartReply)
			{
				ProcessDataSessionStartReply(reply);
			}
			else if (reply.Function == DataTransferFunction.DataSessionEndReply)
			{
				ProcessDataSessionEndReply();
			}
			else if (reply.Function == DataTransferFunction.SingleDataUnitReply)
			{
				ProcessSingleDataUnitReply(reply);
			}
		}

		/// <summary>
		/// Advances from the accelerometer to the serial flash test. The self tests use session ID
		/// 0 and open no session, so the last step calls ProcessDataSessionEndReply directly
		/// instead of requesting a session end.
		/// </summary>
		private void ProcessSingleDataUnitReply(XcmpDataReply msg)
		{
			if (_nextAction == Status.BeginAccelerometerTest)
			{
				UpdateStatus((msg.Result == ResultCodes.Ok) ? Status.AccelerometerTestPassed : Status.AccelerometerTestFail);
				UpdateStatus(Status.BeginSerialFlashTest);
				_nextAction = Status.BeginSerialFlashTest;

				RequestSelfTest(SelfTestType.SerialFlash);
			}
			else if (_nextAction == Status.BeginSerialFlashTest)
			{
				UpdateStatus((msg.Result == ResultCodes.Ok) ? Status.SerialFlashTestPassed : Status.SerialFlashTestFail);
				UpdateStatus(Status.BeginDisconnectionTest);
				_nextAction = Status.BeginDisconnectionTest;
				ProcessDataSessionEndReply();
			}
		}

		/// <summary>
		/// Final step of every workflow that reaches it. The device is reset unless this is the
		/// disconnection test or a failed flash. After a start vector write, it blocks the handling
		/// thread for 10 s and 20 s, then redetects the radio and asks to flash.
		/// </summary>
		private void ProcessDataSessionEndReply()
		{
			if (_transactionTimer != null)
				_transactionTimer.Dispose();

			// If the process is a manual terminate test then the radio shouldn't be reset
			if (_nextAction == Status.BeginDisconnectionTest)
			{
				UpdateStatus(Status.BeginDisconnectionTest);				
			}
			else if(_nextAction != Status.FlashFail)
			{
				ResetDevice();
			}

			Disconnect();
			
			if(_nextAction == Status.SettingBeginAddress)
			{
				UpdateStatus(Status.EndSettingBeginAddress);
				UpdateStatus(Status.ResetingRadio);
				Thread.Sleep(10000);
				UpdateStatus(Status.EndResetingRadio);
				UpdateStatus(Status.DetectingRadio);
				Thread.Sleep(20000);
				ResumeDetectRadio();
			}
			else if (_nextAction == Status.BeginDisconnectionTest)
			{
				UpdateStatus(Status.DisconnectionTestPassed);				
			}
		}

		/// <summary>
		/// A non-Ok result stops the workflow with SessionFail whatever the stage.
		/// </summary>
		private void ProcessDataSessionStartReply(XcmpDataReply msg)
		{
			if (_transactionTimer != null)
				_transactionTimer.Change(5000, System.Threading.Timeout.Infinite);

			// Check the result of the message
			if (msg.Result == ResultCodes.Ok)
			{
				if (_nextAction == Status.FlashingRadio)
				{
					// FlashFile blocks on `_resetEvent`, which is set from the message handler, so
					// it runs on a separate thread instead of inside this handler.
					StartFlashRadioThread(msg);
				}
				else if (_nextAction == Status.SettingBeginAddress || 
					_nextAction == Status.UpdateBeginAddressOnly)
				{
					RequestSetBeginAddress(msg);
				}
				else if (_nextAction == Status.BeginFactoryTest)
				{
					RequestBeginFactoryTest(msg);
				}
			}
			else
			{
				if (_transactionTimer != null)
					_transactionTimer.Dispose();

				UpdateStatus(Status.SessionFail);
				Disconnect();
			}
		}

		/// <summary>
		/// Sends a single zero byte. The results return as a broadcast handled by
		/// AnalyseFactoryTestResults.
		/// </summary>
		private void RequestBeginFactoryTest(XcmpDataReply msg)
		{
			_xcmp.DataTransfer.SendXcmpDataBroadcast(DataSessionState.Current, msg.SessionID, GobFlashMessageType.BeginFactoryTest,
				RadioInfoController.Instance.GetGobAddress(_radio.SysmapArray), new byte[]{0x00});
		}

		/// <summary>
		/// Exceptions from FlashFile are swallowed on this thread, and no status is reported for
		/// them.
		/// </summary>
		private void StartFlashRadioThread(XcmpDataReply msg)
		{
			Thread t = new Thread(new ThreadStart(() => {

			   try
			   {
				   FlashFile(msg.SessionID);
			   }
			   catch (Exception)
			   {
			   }

			}));

			// Start the flash thread
			t.Start();
		}

		/// <summary>
		/// Writes the start vector opposite to `_activeBeginAddress`: OseBase becomes TpaBase, and
		/// anything else becomes OseBase.
		/// </summary>
		private void RequestSetBeginAddress(XcmpDataReply msg)
		{
			_xcmp.DataTransfer.SendXcmpDataBroadcast(DataSessionState.Current, msg.SessionID, GobFlashMessageType.ResetToApp,
				RadioInfoController.Instance.GetGobAddress(_radio.SysmapArray), Util.ReverseBytes(BitConverter.GetBytes(((_activeBeginAddress == StartVectorAddress.OseBase) ? (uint)StartVectorAddress.TpaBase : (uint)StartVectorAddress.OseBase))));
		}

		/// <summary>
		/// The one-byte payload is the test type. The reply is handled by
		/// ProcessSingleDataUnitReply.
		/// </summary>
		private void RequestSelfTest(SelfTestType type)
		{
			_xcmp.DataTransfer.SendXcmpDataRequest(DataTransferFunction.SingleDataUnitRequest,
					DataProtocol.GobDiagnostics, 0, RadioInfoController.Instance.GetGobAddress(_radio.SysmapArray), new byte[] { (byte)type});
		}

		/// <summary>
		/// A non-Ok result only stops the timer and leaves the connection open without reporting a
		/// status.
		/// </summary>
		private void ProcessXcmpDevMgmtReply(XcmpMessage message)
		{
			// We need to stop the timed-out process			
			if (_transactionTimer != null)
				_transactionTimer.Dispose();

			// Process only OK messages
			var msg = (XcmpDevMgmtReply)message;

			if(msg.Result == ResultCodes.Ok)
			{
				ResetDevice();
				Disconnect();
			}
		}

		#endregion private methods
	}
}
