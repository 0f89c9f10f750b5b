using System;
using System.Windows.Forms;
using System.Threading;
using ZaldeLio;

namespace ObriVik
{
	/// <summary>
	/// Bandwidth speed test dialog class
	/// </summary>
	internal class BandwidthSpeedTestDialog : IDisposable
	{
		private IPrivoTia _IPrivoTia = null; // ZaldeLio interface
		private INetworkInfo _NetworkInfoConnected = null; // Currently connected NetworkInfo object

		private BandwidthTest _btDialog = null;
		private long _lBandwidthUp = 0;
		private long _lBandwidthDown = 0;

		/// <summary>
		/// These hold the feature states read before the test, so the same values can be restored
		/// on completion or on cancel. The defaults apply if the state was never read.
		/// </summary>
		private bool _bBandwidthControlEnabled = true;
		private bool _bMultiInterfaceEnabled = false;
		private bool _bDynamicBandwidthControlEnabled = true;

		#region Construction
		/// <summary>
		/// Constructs a new instance of the BandwidthSpeedTestDialog class.
		/// </summary>
		internal BandwidthSpeedTestDialog(IPrivoTia IprivoTia, INetworkInfo networkInfoConnected)
		{
			_IPrivoTia = IprivoTia;
			_NetworkInfoConnected = networkInfoConnected;
		}
		#endregion

		#region Thread
		/// <summary>
		/// This field is static, so only one speed test can run across all dialog instances;
		/// ThreadIsAlive and CheckIfCanRun rely on that.
		/// </summary>
		private static Thread _threadSpeedTest = null; // Thread created by the ThreadSpeedTest_Method
		private static object _oThreadLock = new object(); // Object for thread lock

		/// <summary>
		/// Indicates whether the thread performing the speed test is alive or not.
		/// </summary>
		/// <returns>true if thread is alive, false otherwise</returns>
		private bool ThreadIsAlive()
		{
			bool bReturn = false;

			lock (_oThreadLock)
			{
				if (_threadSpeedTest != null)
				{
					bReturn = _threadSpeedTest.IsAlive;
				}
			}

			return bReturn;
		}
		#endregion

		#region Destruction
		/// <summary>
		/// Cleans up the object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// You can override this method to manually clean up the object.
		/// </summary>
		/// <param name="disposing">
		/// True if you want to destroy the object from outside the class it is constructed in.
		/// False otherwise.
		/// </param>
		protected virtual void Dispose(bool disposing)
		{
			// Only the dialog form is released; a still running test thread keeps a reference to
			// it and may touch it after disposal, which the update helpers swallow.
			if ((disposing == true) && (_btDialog != null))
			{
				_btDialog.Dispose();
			}
		}
		#endregion

		/// <summary>
		/// Checks to see if the dialog instance can run or not a speed test or cannot for some reason (e.g. already a speed test in progress).
		/// </summary>
		/// <returns>true if a speed test can be run, flase otherwise</returns>
		private bool CheckIfCanRun()
		{
			bool bReturn = true;

			// See if speedtest is running
			if (ThreadIsAlive())
			{
				DialogUtils.ShowMessageBox(null, Properties.Resources.strSpeedTestAlreadyRunning);
				bReturn = false;
			}

			return bReturn;
		}


		/// <summary>
		/// Shows the modal speed test dialog.
		/// </summary>
		/// <returns>
		/// DialogResult.OK = Speed test concluded successfully
		/// DialogResult.Abort = Speed test timed out or speed test aborted via the Cancel button
		/// </returns>
		internal DialogResult ShowDialog()
		{
			DialogResult dialogResult = DialogResult.Abort;

			if (CheckIfCanRun())
			{
				_btDialog = new BandwidthTest();

				_btDialog.Message = Properties.Resources.strSpeedTestMessageInProgress;
				_btDialog.DownloadSpeedTestState = BandwidthTest.SpeedTestState.NotRunning;
				_btDialog.UploadSpeedTestState = BandwidthTest.SpeedTestState.NotRunning;
				// _btDialog is assigned before the thread starts, because the thread dereferences
				// it right away.
				EnableOKButton(false);

				lock (_oThreadLock)
				{
					// The null check stops a second thread from starting if the static field is
					// still set while the old thread is finishing.
					if (_threadSpeedTest == null)
					{
						_threadSpeedTest = new Thread(ThreadSpeedTest_Method);
						_threadSpeedTest.Start();
					}
				}

				dialogResult = DialogUtils.ShowDialog(_btDialog, null);

				// Cancel with a live thread means the test never reached its own restore step, so
				// the saved modes are put back here before the service test is cancelled.
				if ((dialogResult == DialogResult.Cancel) && ThreadIsAlive())
				{
					// Reset operation modes as they have been modified temporarily
					RestoreOperationModes();

					_IPrivoTia.SpeedTestManager.CancelSpeedTest();
				}
			}

			return dialogResult;
		}

		/// <summary>
		/// Sets bandwidth control, multi-interface mode and dynamic bandwidth control back to the
		/// values read before the speed test turned them off.
		/// </summary>
		private void RestoreOperationModes()
		{
			_IPrivoTia.ConfigurationManager.SetBandwidthControlEnabled(_bBandwidthControlEnabled);

			// Reset to previous MultiInterface mode
			_IPrivoTia.MultiInterfaceManager.SetMultiInterfaceEnabled(_bMultiInterfaceEnabled);

			// Reset to previous Dynamic Bandwidth Control mode
			_IPrivoTia.ConfigurationManager.SetRunDynamicBandwidthService(_bDynamicBandwidthControlEnabled);
		}

		/// <summary>
		/// Updates the server details in the speed test dialog control
		/// </summary>
		/// <param name="strTargetHostName">The target host name</param>
		/// <param name="strHostedBy">The hosted by string</param>
		/// <param name="strServerLocation">The location of the target server</param>
		/// <param name="strDistance">The distance from the target server</param>
		/// <param name="strLatency">The latency to the target server</param>
		private void UpdateServerDetails(string strTargetHostName, string strHostedBy, string strServerLocation, string strDistance, string strLatency)
		{
			try
			{
				// The thread calls these helpers, and Windows Forms controls may only be touched
				// on their creating thread, so updates go through Invoke when needed.
				if (_btDialog.InvokeRequired)
				{
					_btDialog.Invoke((MethodInvoker)(delegate()
					                                 {
					                                 	_btDialog.TargetHostName = strTargetHostName;
					                                 	_btDialog.HostedBy = strHostedBy;
					                                 	_btDialog.ServerLocation = strServerLocation;
					                                 	_btDialog.Distance = strDistance + " " + Properties.Resources.strSpeedTestDistanceUnits;
					                                 	_btDialog.Latency = strLatency + " " + Properties.Resources.strSpeedTestLatencyUnits;
					                                 }));
				}
				else
				{
					_btDialog.TargetHostName = strTargetHostName;
					_btDialog.HostedBy = strHostedBy;
					_btDialog.ServerLocation = strServerLocation;
					_btDialog.Distance = strDistance + " " + Properties.Resources.strSpeedTestDistanceUnits;
					_btDialog.Latency = strLatency + " " + Properties.Resources.strSpeedTestLatencyUnits;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Updates the speed test info message in the speed test dialog control
		/// </summary>
		/// <param name="strMessage">The message to update</param>
		private void UpdateMessage(string strMessage)
		{
			try
			{
				if (_btDialog.InvokeRequired)
				{
					_btDialog.Invoke((MethodInvoker)(delegate() { _btDialog.Message = strMessage; }));
				}
				else
				{
					_btDialog.Message = strMessage;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Updates the download speed in the speed test dialog control
		/// </summary>
		/// <param name="lBandwidth">The download speed in Kilobits per second</param>
		private void UpdateDownloadSpeed(long lBandwidth)
		{
			try
			{
				if (_btDialog.InvokeRequired)
				{
					_btDialog.Invoke((MethodInvoker)(delegate() { _btDialog.DownloadSpeed = lBandwidth; }));
				}
				else
				{
					_btDialog.DownloadSpeed = lBandwidth;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Updates the upload speed in the speed test dialog control
		/// </summary>
		/// <param name="lBandwidth">The upload speed in Kilobits per second</param>
		private void UpdateUploadSpeed(long lBandwidth)
		{
			try
			{
				if (_btDialog.InvokeRequired)
				{
					_btDialog.Invoke((MethodInvoker)(delegate() { _btDialog.UploadSpeed = lBandwidth; }));
				}
				else
				{
					_btDialog.UploadSpeed = lBandwidth;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Updates the download SpeedTestState in the speed test dialog control
		/// </summary>
		/// <param name="speedTestState">The new SpeedTestState</param>
		private void UpdateDownloadSpeedState(BandwidthTest.SpeedTestState speedTestState)
		{
			try
			{
				if (_btDialog.InvokeRequired)
				{
					_btDialog.Invoke((MethodInvoker)(delegate() { _btDialog.DownloadSpeedTestState = speedTestState; }));
				}
				else
				{
					_btDialog.DownloadSpeedTestState = speedTestState;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Updates the upload SpeedTestState in the speed test dialog control
		/// </summary>
		/// <param name="speedTestState">The new SpeedTestState</param>
		private void UpdateUploadSpeedState(BandwidthTest.SpeedTestState speedTestState)
		{
			try
			{
				if (_btDialog.InvokeRequired)
				{
					_btDialog.Invoke((MethodInvoker)(delegate() { _btDialog.UploadSpeedTestState = speedTestState; }));
				}
				else
				{
					_btDialog.UploadSpeedTestState = speedTestState;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Enables/disables the OK button in the speed test dialog control
		/// </summary>
		/// <param name="bEnable">true to enable OK button, false otherwise</param>
		private void EnableOKButton(bool bEnable)
		{
			try
			{
				if (_btDialog.InvokeRequired)
				{
					_btDialog.Invoke((MethodInvoker)(delegate() { _btDialog.EnableOKButton = bEnable; }));
				}
				else
				{
					_btDialog.EnableOKButton = bEnable;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Enables/disables the Cancel button in the speed test dialog control
		/// </summary>
		/// <param name="bEnable">true to enable Cancel button, false otherwise</param>
		private void EnableCancelButton(bool bEnable)
		{
			try
			{
				if (_btDialog.InvokeRequired)
				{
					_btDialog.Invoke((MethodInvoker)(delegate() { _btDialog.EnableCancelButton = bEnable; }));
				}
				else
				{
					_btDialog.EnableCancelButton = bEnable;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Closes the speed test dialog with the specified DialogResult
		/// </summary>
		/// <param name="dialogResult">The DialogResult value to use when closing</param>
		private void CloseDialog(DialogResult dialogResult)
		{
			try
			{
				if (_btDialog.InvokeRequired)
				{
					_btDialog.Invoke((MethodInvoker)(delegate()
					                                 {
					                                 	// Indicate to caller that the test completed successfully
					                                 	_btDialog.DialogResult = DialogResult.OK;

					                                 	// Close the dialog
					                                 	_btDialog.Close();
					                                 }));
				}
				else
				{
					// Indicate to caller that the test completed successfully
					_btDialog.DialogResult = DialogResult.OK;

					// Close the dialog
					_btDialog.Close();
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Method which runs speed test.  Closes the dialog upon completion.
		/// </summary>
		private void ThreadSpeedTest_Method()
		{
			// Disable close buttons until speed test has completed or we hit an error
			EnableOKButton(false);

			bool bProblemRunningSpeedTest = false;

			try
			{
				// Ensure dialog has opened before continuing as we need a window handle
				// to be able to send messages to dialog components as we cannot
				// callback directly due to restrictions about accessing elements
				// in threads not created them
				// Breifly wait for dialog before continuing
				int iLoopCount = 0;
				// This waits at most 4 × 500 ms = 2 s for the dialog to become visible, then goes
				// on even if it has not.
				while (_btDialog.Visible == false && iLoopCount++ < 4)
				{
					// Give dialog some time to open and display
					Thread.Sleep(500);
				}

				if (_btDialog.Visible == false)
				{
					// Dialog did not open in time, so nothing is changed and no result is reported
					UpdateMessage(Properties.Resources.strSpeedTestError);
					bProblemRunningSpeedTest = true;
				}
				else if ((_IPrivoTia != null) && (_NetworkInfoConnected != null))
				{
					// Bandwidth control needs to be disabled during speedtest otherwise results are flawed
					bool bReturn = _IPrivoTia.ConfigurationManager.GetBandwidthControlEnabled(out _bBandwidthControlEnabled);
					if (bReturn == true)
					{
						// Turn off Bandwidth Control temporarily so that it does not interfere with speed test
						_IPrivoTia.ConfigurationManager.SetBandwidthControlEnabled(false);
					}

					// Multi interface mode needs to be disabled during speedtest otherwise results are flawed
					bReturn = _IPrivoTia.MultiInterfaceManager.GetMultiInterfaceEnabled(out _bMultiInterfaceEnabled);
					if (bReturn == true)
					{
						// Turn off MulitInterface mode for speedtest
						_IPrivoTia.MultiInterfaceManager.SetMultiInterfaceEnabled(false);
					}

					// Disable Dynamic Bandwidth Control during speedtest otherwise results are flawed
					bReturn = _IPrivoTia.ConfigurationManager.GetRunDynamicBandwidthService(out _bDynamicBandwidthControlEnabled);
					if (bReturn == true)
					{
						// Turn off Dynamic Bandwidth Control temporarily so that it does not interfere with speed test
						_IPrivoTia.ConfigurationManager.SetRunDynamicBandwidthService(false);
					}

					// We need to get the server to connect to and perform got connection tests
					// Retry getting connection upto x times as sometimes the server is unreachable
					if ((_IPrivoTia != null) && (_btDialog != null))
					{
						int iRetryCount = 0;
						bReturn = false;
						// There are at most 3 attempts, and the attempt index is passed to the
						// server lookup. The loop stops early when the dialog closes or an attempt
						// fully succeeds.
						while (bReturn == false && _btDialog.Visible && iRetryCount < 3)
						{
							bProblemRunningSpeedTest = false;

							// Clear SpeedTestState
							UpdateUploadSpeedState(BandwidthTest.SpeedTestState.NotRunning);
							UpdateDownloadSpeedState(BandwidthTest.SpeedTestState.NotRunning);

							string strTargetHostName = "";
							string strHostedBy = "";
							string strLocation = "";
							string strDistance = "";
							string strLatency = "";

							// Blank values clear the previous attempt's server details before a
							// new lookup starts.
							UpdateServerDetails(strTargetHostName, strHostedBy, strLocation, strDistance, strLatency);

							if (_btDialog.Visible)
							{
								UpdateMessage(Properties.Resources.strSpeedTestMessageAcquiringDetails);

								// Keep track of how many attempts we have made to ensure server details
								bReturn = _IPrivoTia.SpeedTestManager.GetSpeedTestServerDetails(iRetryCount++, out strTargetHostName, out strHostedBy, out strLocation, out strDistance, out strLatency);

								UpdateMessage(Properties.Resources.strSpeedTestMessageInProgress);
							}

							// Update details of target server
							if ((bReturn == true) && (_btDialog.Visible))
							{
								UpdateServerDetails(strTargetHostName, strHostedBy, strLocation, strDistance, strLatency);
							}

							// Now we can run the speed tests
							// Pass a reference to our configured NetworkInfo instance so that the tests
							// take place on the currently connected device uuid
							long iSpeed = 0;

							// Run download test first
							if ((bReturn == true) && (_btDialog.Visible))
							{
								UpdateDownloadSpeedState(BandwidthTest.SpeedTestState.Running);

								bReturn = _IPrivoTia.SpeedTestManager.RunDownloadSpeedTest(_NetworkInfoConnected, out iSpeed);
								// A reported speed of 0 counts as a failure, even when the service
								// call itself succeeds.
								bReturn = ((bReturn == true) && (iSpeed > 0));
							}

							if ((bReturn == true) && (_btDialog.Visible))
							{
								_lBandwidthDown = iSpeed;
								UpdateDownloadSpeed(_lBandwidthDown);
								UpdateDownloadSpeedState(BandwidthTest.SpeedTestState.Completed);

								UpdateUploadSpeedState(BandwidthTest.SpeedTestState.Running);

								// Now the upload test
								bReturn = _IPrivoTia.SpeedTestManager.RunUploadSpeedTest(_NetworkInfoConnected, out iSpeed);
								bReturn = ((bReturn == true) && (iSpeed > 0));

								if (bReturn == true)
								{
									_lBandwidthUp = iSpeed;
									UpdateUploadSpeed(_lBandwidthUp);
									UpdateUploadSpeedState(BandwidthTest.SpeedTestState.Completed);
									UpdateMessage("");
								}
								else
								{
									UpdateUploadSpeedState(BandwidthTest.SpeedTestState.NotRunning);
									UpdateDownloadSpeedState(BandwidthTest.SpeedTestState.NotRunning);

									UpdateMessage(Properties.Resources.strSpeedTestError);
									bProblemRunningSpeedTest = true;
								}
							}
							else
							{
								UpdateUploadSpeedState(BandwidthTest.SpeedTestState.NotRunning);
								UpdateDownloadSpeedState(BandwidthTest.SpeedTestState.NotRunning);

								UpdateMessage(Properties.Resources.strSpeedTestError);
								bProblemRunningSpeedTest = true;
							}
						}
					}

					// Re-enable Bandwidth Control if the dialog is still active after speedtest has finished
					if (_btDialog.Visible == true)
					{
						RestoreOperationModes();
					}
				}
			}
			catch (Exception)
			{
				UpdateUploadSpeedState(BandwidthTest.SpeedTestState.NotRunning);
				UpdateDownloadSpeedState(BandwidthTest.SpeedTestState.NotRunning);

				UpdateMessage(Properties.Resources.strSpeedTestError);
				bProblemRunningSpeedTest = true;

				// Reset operation modes as they have been modified temporarily
				try
				{
					if ((_IPrivoTia != null) && (_btDialog.Visible == true))
					{
						RestoreOperationModes();
					}
				}
				catch (Exception)
				{
				}
			}

			// Allow OK button if there was no issues encountered running the speed test
			EnableOKButton(!bProblemRunningSpeedTest);

			// The dialog closes automatically only on success; after an error it stays open to
			// show the message.
			if (!bProblemRunningSpeedTest)
			{
				CloseDialog(DialogResult.OK);
			}

			// Always set to null when finished processing so that another
			// speed test is able to run. If all of this is not done server side,
			// then the next time a speed test is run, the test fails at the
			// server side saying that it cannot create a stream, if so the
			// next time speed test is run the other messages can be seen
			lock (_oThreadLock)
			{
				_threadSpeedTest = null;
			}
		}


		#region Properties/Fields
		/// <summary>
		/// Gets the upload speed from the speed test.
		/// </summary>
		/// <returns>Upload speed (KiloBits per sec)</returns>
		public long BandwidthUp
		{
			get { return _lBandwidthUp; }
		}

		/// <summary>
		/// Gets the download speed from the speed test.
		/// </summary>
		/// <returns>Downlaod speed (KiloBits per sec)</returns>
		public long BandwidthDown
		{
			get { return _lBandwidthDown; }
		}
		#endregion
	}
}
