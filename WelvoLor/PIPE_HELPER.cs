/*
 * Client side of a named-pipe command channel. Each wrapper method builds a one-line JSON command,
 * passes it to SendPipeMessage, and judges the reply text, mostly by searching it for a status
 * field. SendPipeMessage holds MAIN.ConfigWriteMutex and retries SendPipeMessageInternal. That
 * method opens or reuses a cached pipe handle, switches it to message read mode, writes the
 * command as UTF-16 and polls for the reply. A separate subscription path, HangOnNotificationPipe,
 * writes a Subscribe command on the notification pipe, then loops: it turns each incoming message
 * into a WelvoLorEvent for MAIN.m_NotificationClient and reconnects until
 * MAIN.m_NotificationThreadRun turns false. Both paths share the handle cache keyed by pipe name
 * and the active names picked by SetUsePipeNameFromProductMode, and both bypass the pipes entirely
 * when Service is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Microsoft.Win32.SafeHandles;
using System.Runtime.Serialization.Json;
using System.IO;


namespace WelvoLor
{
    internal class PIPE_HELPER
    {
        /// <summary>
        /// Two pipe pairs. In each pair the plain name carries request/reply commands through
        /// SendPipeMessage, and the _N name carries the long-lived notification subscription
        /// through HangOnNotificationPipe.
        /// </summary>
        const string PIPE_NAME = "MITARIXPipe";
        const string PIPE_NAME_N = "MITARIXPipe_N";
        const string PIPE_NAME_TORRITIX = "SMCTPipe";
        const string PIPE_NAME_TORRITIX_N = "SMCTPipe_N";

        /// <summary>
        /// Active pair read by every command wrapper and by the subscription wrapper. Both start as
        /// the first pair, so until SetUsePipeNameFromProductMode runs all traffic goes to those
        /// names.
        /// </summary>
        static string USE_THIS_PIPE_NAME = PIPE_NAME;
        static string USE_THIS_PIPE_NAME_N = PIPE_NAME_N;

        /// <summary>
        /// Size in bytes of the unmanaged buffer used for each PeekNamedPipe and ReadFile call.
        /// That is at most 32768 UTF-16 characters per read; the read loops keep appending while
        /// ReadFile fails with error 234.
        /// </summary>
        const int DEF_PIPE_READBUFSIZE = 65536;

        /// <summary>
        /// The service end in this process that MAIN.Initialize creates from the type named by the environment
        /// variable WELVOLOR_SERVICE_TYPE: its Send(command) gives the reply text and its Wait(subscribe) the next
        /// notification text, in place of the two pipes. Null (no variable) uses the pipes.
        /// </summary>
        internal static dynamic Service;

        /// <summary>
        /// Product mode 0 selects the MITARIX pipes; any other value selects the alternate pair. Call
        /// this before the first command, because handles are cached by pipe name.
        /// </summary>
        internal static void SetUsePipeNameFromProductMode()
        {
            if (REGISTRY.GetProductMode() == 0)
            {
                USE_THIS_PIPE_NAME = PIPE_NAME;
                USE_THIS_PIPE_NAME_N = PIPE_NAME_N;
            }
            else
            {
                USE_THIS_PIPE_NAME = PIPE_NAME_TORRITIX;
                USE_THIS_PIPE_NAME_N = PIPE_NAME_TORRITIX_N;
            }
        }

        /// <summary>
        /// Numeric Win32 access, share, creation and attribute flags passed to
        /// NativeMethods.CreateFile by CreateFileR and CreatePipe, plus the reparse-point bit
        /// tested against GetFileAttributes after each open.
        /// </summary>
        internal class WinntConst
        {
            public WinntConst() { }

            internal static uint FILE_ATTRIBUTE_NORMAL = 0x00000080;

            internal static uint FILE_ATTRIBUTE_REPARSE_POINT = 0x400;  // Reparse point

            internal static uint FILE_SHARE_READ = 0x00000001;
            internal static uint FILE_SHARE_WRITE = 0x00000002;
            internal static uint FILE_SHARE_DELETE = 0x00000004;
            /// <summary>
            /// The OR of the three share bits above: 1 | 2 | 4 = 7.
            /// </summary>
            internal static uint FILE_SHARE_VALID_FLAGS = 0x00000007;

            internal static uint GENERIC_READ = 0x80000000;
            internal static uint GENERIC_WRITE = 0x40000000;
            internal static uint GENERIC_EXECUTE = 0x20000000;
            internal static uint GENERIC_ALL = 0x10000000;

            internal static uint OPEN_EXISTING = 3;
        }

        /// <summary>
        /// Strips at most one trailing backslash, then adds the device namespace prefix. For
        /// example, "X\" becomes "\\.\X", while "X\\" (two backslashes) keeps one and becomes
        /// "\\.\X\".
        /// </summary>
        internal static string BuildDeviceFilenameString(string device)
        {
            string device2 = device.EndsWith("\\") ? device.Substring(0, device.Length - 1) : device;
            return "\\\\.\\" + device2;
        }

        /// <summary>
        /// Opens a device read-only with read sharing, then checks the attributes of the same path.
        /// If they carry the reparse-point bit, it returns a SafeFileHandle over zero that does not
        /// own anything, and IsInvalid reports true for it. Otherwise the native handle is wrapped
        /// with ownership, so disposing the result closes it.
        /// </summary>
        internal SafeFileHandle CreateFileR(string device)
        {
            string FileName = BuildDeviceFilenameString(device);

            // Create the file handle.
            IntPtr IntPtrHPipe = NativeMethods.CreateFile(FileName, WinntConst.GENERIC_READ, WinntConst.FILE_SHARE_READ,
                            IntPtr.Zero, WinntConst.OPEN_EXISTING, WinntConst.FILE_ATTRIBUTE_NORMAL, IntPtr.Zero);

            // If GetFileAttributes fails and returns INVALID_FILE_ATTRIBUTES, the open handle is
            // passed through. Only a readable attribute word with the reparse bit set aborts.
            UInt32 attr = NativeMethods.GetFileAttributes(FileName);

            // need to abort if reparse point attribute
            if ((attr != NativeMethods.INVALID_FILE_ATTRIBUTES) && ((attr & WinntConst.FILE_ATTRIBUTE_REPARSE_POINT) != 0))
            {
                DEBUG.DEBUG_OUT(DEBUG.DL_MED_LOW, MAIN.DbgHdr + string.Format("{0}:{1}: {2}, attr={3}, FILE_ATTRIBUTE_REPARSE_POINT is set, ABORT!\n", "PIPE_HELPER", "CreateFileR", FileName, attr));
                return (new SafeFileHandle(IntPtr.Zero, false));
            }
            else
            {
                // ownsHandle is true here, so Close or Dispose on the returned SafeFileHandle
                // releases the native handle.
                return (new SafeFileHandle(IntPtrHPipe, true));
            }
        }

        /// <summary>
        /// Example: "MITARIXPipe" or "MITARIXPipe\\" becomes "\\\\.\\pipe\\MITARIXPipe".
        /// </summary>
        internal static string BuildPipeFilenameString(string name)
        {
            string pipename2 = name.EndsWith("\\") ? name.Substring(0, name.Length - 1) : name;
            return "\\\\.\\pipe\\" + pipename2;
        }

        // Given the filename to a device, create the file handle.
        internal static SafeFileHandle CreatePipe(string filename)
        {
            // Read/write access with share mode 0 and OPEN_EXISTING opens the client end of a pipe
            // that the server side must already have created. Nothing is created here, so a
            // missing server means the open fails.
            IntPtr IntPtrHPipe = NativeMethods.CreateFile(filename,
                WinntConst.GENERIC_READ | WinntConst.GENERIC_WRITE,
                0,                    // Use when opening existing pipe handles
                IntPtr.Zero,
                WinntConst.OPEN_EXISTING, 0, IntPtr.Zero);

            // GetLastError is read straight after CreateFile, before any other native call can
            // replace it. This branch only logs; the handle is wrapped and checked further below
            // either way.
            if (IntPtrHPipe == IntPtr.Zero)
            {
                UInt32 gle = NativeMethods.GetLastError();
                DEBUG.DEBUG_OUT(DEBUG.DL_MED_LOW, MAIN.DbgHdr + string.Format("{0}:CreatePipe: CreateFile({1}...) FAILED! gle={2}\n", "PIPE_HELPER", filename, gle));
            }
            else
            {
                DEBUG.DEBUG_OUT(DEBUG.DL_MED_LOW, MAIN.DbgHdr + string.Format("{0}:CreatePipe: CreateFile({1}...) SUCCEEDED\n", "PIPE_HELPER", filename));
            }

            // The same reparse-point test as CreateFileR, on the pipe path. An aborted result has
            // IsInvalid true, so GetOrCreatePipeHandle does not cache it and
            // SendPipeMessageInternal returns -1.
            UInt32 attr = NativeMethods.GetFileAttributes(filename);

            // need to abort if reparse point attribute
            if ((attr != NativeMethods.INVALID_FILE_ATTRIBUTES) && ((attr & WinntConst.FILE_ATTRIBUTE_REPARSE_POINT) != 0))
            {
                DEBUG.DEBUG_OUT(DEBUG.DL_MED_LOW, MAIN.DbgHdr + string.Format("{0}:CreatePipe: {1}, attr={2}, FILE_ATTRIBUTE_REPARSE_POINT is set, ABORT!\n", "PIPE_HELPER", filename, attr));
                return (new SafeFileHandle(IntPtr.Zero, false));
            }

            return (new SafeFileHandle(IntPtrHPipe, true));
        }

        /// <summary>
        /// Entry point for the subscription. With Service set, it delivers exactly one notification
        /// per call and returns 0. Otherwise it hands over to HangOnNotificationPipeInternal, which
        /// keeps reading and reconnecting until the run flag clears. Any exception from either path
        /// becomes -2.
        /// </summary>
        internal static int HangOnNotificationPipe(string pipename, // = "SMCTPipe_N"
            string OutText,
            ref string ResponseText)
        {
            int rc = 0;

            try
            {
                // Service.Wait blocks for one notification. The text is parsed from ASCII bytes,
                // and unlike the pipe path the timestamp is stored without comparing it to the
                // saved one. The client is notified if present, and the caller must call again for
                // the next event.
                if (Service != null)
                {
                    // The stand-in's notification is delivered as the pipe loop delivers one.
                    ResponseText = Service.Wait(OutText);
                    WelvoLorEvent ev = (WelvoLorEvent)new DataContractJsonSerializer(typeof(WelvoLorEvent)).ReadObject(new MemoryStream(Encoding.ASCII.GetBytes(ResponseText)));
                    _LastReceivedNotificationEventTimestamp = ev.evtTimestamp;
                    MAIN.m_NotificationClient?.OnWelvoLorNotification(ev);
                    return 0;
                }
                DEBUG.DEBUG_OUT(DEBUG.DL_MED_LOW, MAIN.DbgHdr + "PIPE_HELPER:HangOnNotificationPipe: calling HangOnNotificationPipeInternal(pipename=" + pipename + " ...)\n");
                rc = HangOnNotificationPipeInternal(pipename, OutText, ref ResponseText);
            }
            catch (Exception ex)
            {
                // Set on every exception here; ConnectToAP is the shown code that clears it, after
                // an ok reply.
                MAIN.NeedToSendCurrentDirectory = true;
                DEBUG.LogException("IOCTL_HELPER:HangOnNotificationPipe:", ex);
                rc = -2;
            }
            return rc;
        }

        /// <summary>
        /// Serialises every command on MAIN.ConfigWriteMutex and makes up to three attempts.
        /// Results: 0 is a reply, -1 is no usable handle, -2 is a failure to set the pipe mode (the
        /// only code retried) or an exception, -3 is a write failure, and -4 is a write that got no
        /// reply text.
        /// </summary>
        internal static int SendPipeMessage(
            string pipename, // = "SMCTPipe"
            string OutText,
            ref string ResponseText)
        {
            // Taken before the try. Every exit releases it exactly once: each early return, the
            // fall-through after the third attempt, and the catch path, which drops to the release
            // below.
            MAIN.ConfigWriteMutex.WaitOne();
            int rc = 0;
            try
            {
                for (int z = 0; z < 3; z++)
                {
                    // Commands over 40 characters are logged as their first and last 20
                    // characters. For example, a 100-character command logs characters 0–19 and
                    // 80–99; shorter ones are logged whole.
                    if (OutText.Length > 40)
                    {
                        DEBUG.DEBUG_OUT(DEBUG.DL_MED_LOW, MAIN.DbgHdr + string.Format("{0}:{1}:[z={2}] call {3}..Internal({4}, [{5}]...[{6}],...)\n", "PIPE_HELPER", "SendPipeMessage", z, "Send",
                            pipename, OutText.Substring(0, 20), OutText.Substring(OutText.Length - 20)));
                    }
                    else
                    {
                        DEBUG.DEBUG_OUT(DEBUG.DL_MED_LOW, MAIN.DbgHdr + string.Format("{0}:{1}:[z={2}] call {3}..Internal({4}, {5},...)\n", "PIPE_HELPER", "SendPipeMessage", z, "Send",
                            pipename, OutText.Substring(0)));
                    }
                    rc = SendPipeMessageInternal(pipename, OutText, ref ResponseText);

                    // A reply (0) and a missing handle (-1) both end the attempts, and both set
                    // NeedToSendCurrentDirectory. A -1 is not retried because
                    // GetOrCreatePipeHandle already tried to open a fresh handle within this
                    // attempt.
                    if ((rc == 0) || (-1 == rc))
                    {
                        MAIN.NeedToSendCurrentDirectory = true;
                        MAIN.ConfigWriteMutex.ReleaseMutex();
                        return (rc);
                    }
                    else if (-3 == rc)
                    {
                        // SendPipeMessageInternal has already closed the handle after a write
                        // failure, so the next command opens a new one; this command is not
                        // resent.
                        DEBUG.DEBUG_OUT(DEBUG.DL_MED_LOW, MAIN.DbgHdr + string.Format("{0}:{1}: [z={2}] [pipename={3}] stopping due to WriteFile failure.\n", "PIPE_HELPER", "SendPipeMessage", z, pipename));
                        MAIN.ConfigWriteMutex.ReleaseMutex();
                        return (rc);
                    }
                    else if (-4 == rc)
                    {
                        // -4 means the write succeeded but the read loop gathered no text. The
                        // command is not written again.
                        DEBUG.DEBUG_OUT(DEBUG.DL_MED_LOW, MAIN.DbgHdr + string.Format("{0}:{1}: [z={2}] [pipename={3}] stopping due to send success but read failure.\n", "PIPE_HELPER", "SendPipeMessage", z, pipename));
                        MAIN.ConfigWriteMutex.ReleaseMutex();
                        return (rc);
                    }
                    else
                    {
                        // Only -2 from a failed SetNamedPipeHandleState reaches this branch, and
                        // that failure closed the handle, so the next attempt opens a fresh one.
                        // Three straight -2 results sleep 3 × 100 = 300 ms in total and then fall
                        // out of the loop, returning -2.
                        DEBUG.DEBUG_OUT(DEBUG.DL_MED_LOW, MAIN.DbgHdr + string.Format("{0}():[rc={1}] Retrying {0}Internal() for pipe {2}", "SendPipeMessage", rc, pipename));
                        MAIN.Sleep(100);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the debug formatting, becomes -2; the mutex is
                // released after the catch.
                MAIN.NeedToSendCurrentDirectory = true;
                DEBUG.LogException("IOCTL_HELPER:SendPipeMessage:", ex);
                rc = -2;
            }
            MAIN.ConfigWriteMutex.ReleaseMutex();
            return (rc);
        }

        /// <summary>
        /// Closes only when errorCondition is true, and nulls just the caller's local reference.
        /// The dictionary still holds the closed handle, and GetOrCreatePipeHandle sees IsClosed on
        /// it and opens a replacement on the next call.
        /// </summary>
        private static void ClosePipe(ref SafeFileHandle hpipe, bool errorCondition)
        {
            if (errorCondition && hpipe != null)
            {
                hpipe.Close();
                hpipe = null;
            }
        }

        ///////////////////////////////////////////////////////////////////////////
        //
        //  Disposing of pipe handles
        //
        //  We need to dispose of all the static pipe handles at the end of Main()
        //  because the kapssvc service will try to close its connection if the
        //  MITARIX pipe handles are still open.
        //
        ///////////////////////////////////////////////////////////////////////////
        internal static Dictionary<string, SafeFileHandle> gsPipeNameToSafeHandleDictionary = new Dictionary<string, SafeFileHandle>();

        /// <summary>
        /// Set once by DisposeAllPipes under the dictionary lock and never reset in this class. A
        /// second DisposeAllPipes does nothing, even for handles that GetOrCreatePipeHandle created
        /// after the first call.
        /// </summary>
        internal static Boolean IsAllPipesDisposed = false;

        /// <summary>
        /// Closes and disposes every cached handle but leaves the entries in the dictionary. Later
        /// lookups find them closed and reopen the pipe.
        /// </summary>
        internal static void DisposeAllPipes()
        {
            lock (gsPipeNameToSafeHandleDictionary)
            {
                if (!IsAllPipesDisposed)
                {
                    foreach (var item in gsPipeNameToSafeHandleDictionary)
                    {
                        item.Value.Close();
                        item.Value.Dispose();
                    }
                    IsAllPipesDisposed = true;
                }
            }
        }

        /// <summary>
        /// Synchronized on a static method locks on the PIPE_HELPER type, and the body also locks
        /// the dictionary. Command callers and the notification thread therefore look up or open
        /// handles one at a time, each under its own pipe name key.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        static private SafeFileHandle GetOrCreatePipeHandle(string pipename, string filename)
        {
            SafeFileHandle _hpipe = null;

            lock (gsPipeNameToSafeHandleDictionary)
            {
                // Find existing pipe handle
                if (gsPipeNameToSafeHandleDictionary.ContainsKey(pipename))
                {
                    _hpipe = gsPipeNameToSafeHandleDictionary[pipename];
                }

                // Create new pipe handle if it doesn't exist
                if (_hpipe == null || _hpipe.IsInvalid || _hpipe.IsClosed)
                {
                    DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + "PIPE_HELPER:GetOrCreatePipeHandle(pipename=" + pipename + " ...) CREATE NEW PIPE HANDLE\n");
                    _hpipe = CreatePipe(filename);

                    // A failed open is never stored, so the dictionary keeps its last entry and
                    // the next call tries to open the pipe again.
                    if (_hpipe == null || _hpipe.IsInvalid || _hpipe.IsClosed)
                    {
                        string state = (_hpipe == null) ? "_hpipe is null" : ((_hpipe.IsInvalid) ? "_hpipe is invalid" : "_hpipe is closed");
                        DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + "PIPE_HELPER:GetOrCreatePipeHandle: CreatePipe(" + filename + ") [" + state + "] FAILED!\n");
                    }
                    else
                    {
                        gsPipeNameToSafeHandleDictionary[pipename] = _hpipe;
                    }
                }
            }

            return (_hpipe);
        }

        // send message and wait for response with a timeout
        static private int SendPipeMessageInternal(
            string pipename, // = "SMCTPipe"
            string OutText,
            ref string ResponseText)
        {
            // One request/reply exchange. It gets a handle, sets message read mode, writes the
            // whole command as UTF-16, polls with PeekNamedPipe until data arrives, then reads and
            // appends until a read completes. The handle stays cached after a clean exchange and
            // is closed on any abort.
            string filename = BuildPipeFilenameString(pipename);

            // Cleared first so a failed attempt never hands back text from an earlier one. With
            // Service set, no pipe is touched: an empty reply gives -4 and any other gives 0.
            ResponseText = "";
            if (Service != null)
                return (ResponseText = Service.Send(OutText)).Length == 0 ? -4 : 0;
            SafeFileHandle _hpipe = GetOrCreatePipeHandle(pipename, filename);

            if (_hpipe == null || _hpipe.IsInvalid || _hpipe.IsClosed)
            {
                string state = (_hpipe == null) ? "_hpipe is null" : ((_hpipe.IsInvalid) ? "_hpipe is invalid" : "_hpipe is closed");
                DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + "SendPipeMessage(): GetOrCreatePipeHandle(" + pipename + ", " + filename + ") [" + state + "] failed\n");
                return (-1);
            }

            // set pipe to message mode because we want to receieve a "line" (jason array) at once.
            DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + "SendPipeMessage(): calling Marshal.WriteInt32\n");
            // A 4-byte unmanaged integer holding the read mode is passed as lpMode. The two zero
            // pointers leave the pipe's collection settings unchanged. The block is freed on both
            // the failure and the success path.
            IntPtr ptrpipemode = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(UInt32)));
            Marshal.WriteInt32(ptrpipemode, 0, 2); // 0 is byte stream mode, 2 is message mode
            bool fSuccess = NativeMethods.SetNamedPipeHandleState(_hpipe, ptrpipemode, IntPtr.Zero, IntPtr.Zero);
            if (!fSuccess)
            {
                UInt32 gle = NativeMethods.GetLastError();
                // Error processing
                DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + "SetNamedPipeHandleState() [" + pipename + "] FAILED!\n");
                Marshal.FreeHGlobal(ptrpipemode);
                // Closing here is what makes SendPipeMessage's retry useful: -2 is the only code
                // it retries, and the retry opens a fresh handle.
                ClosePipe(ref _hpipe, true);
                return (-2);
            }
            Marshal.FreeHGlobal(ptrpipemode);

            //////////////////////////////////////
            // send message
            //////////////////////////////////////
            DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + "SendPipeMessage(): calling NativeMethods.WriteFile\n");
            int bytes_written = 0;
            // StringToHGlobalUni produces UTF-16 plus a terminator; the length passed excludes the
            // terminator. For example, a 30-character command writes 60 bytes, and a surrogate
            // pair counts as two characters, matching its four bytes.
            IntPtr IntPtrWriteBufPtr = Marshal.StringToHGlobalUni(OutText);

            bool fSuccess2 = NativeMethods.WriteFile(_hpipe, IntPtrWriteBufPtr, OutText.Length * 2, out bytes_written, IntPtr.Zero);
            if (!fSuccess2)
            {
                UInt32 gle = NativeMethods.GetLastError();
                // Error processing
                DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + "WriteFile() [" + pipename + "] FAILED! GetLastError()=" + gle.ToString() + "\n");
                Marshal.FreeHGlobal(IntPtrWriteBufPtr);
                ClosePipe(ref _hpipe, true);
                return (-3);
            }
            Marshal.FreeHGlobal(IntPtrWriteBufPtr);

            //////////////////////////////////////
            // get response
            //////////////////////////////////////

            const int pipe_buf_size = DEF_PIPE_READBUFSIZE; // need to make sure we can read over 64KB in one shot
            // readfilecounter counts failed ReadFile calls across the whole reply, because it is
            // declared outside the do loop. The peek hang counter, by contrast, restarts on every
            // pass.
            int readfilecounter, gle2;
            Boolean bBreak = false;
            bool fSuccesstmp = false;

            // Allocate the buffer.
            IntPtr IntPtrReadBufPtr = Marshal.AllocHGlobal(pipe_buf_size);

            readfilecounter = 0;
            DEBUG.DEBUG_OUT(DEBUG.DL_MED_LOW, MAIN.DbgHdr + "PIPE_HELPER:SendPipeMessageInternal(pipename=" + pipename + " ...) waiting for response\n");
            // Each pass waits for data, then does one ReadFile. The loop repeats only while the
            // last read failed and either its error was 234 or no text has been gathered yet. For
            // example, a reply split across two reads fails the first with 234, loops, succeeds on
            // the second and exits with both parts concatenated.
            do
            {
                gle2 = 0;
                int bytes_read = 0;
                int totalBytesAvail;
                int bytesLeftThisMessage;
                bool gotPeek = false;
                UInt32 hangCounterPeek = 0;

                // PeekNamedPipe leaves the data in the pipe, so this loop waits for a message
                // without blocking inside ReadFile. It exits on data, error 109 or 233, a bad
                // handle, or the hang limit.
                while (!gotPeek || bytes_read == 0)
                {
                    if (_hpipe == null || _hpipe.IsInvalid || _hpipe.IsClosed)
                    {
                        string state = (_hpipe == null) ? "_hpipe is null" : ((_hpipe.IsInvalid) ? "_hpipe is invalid" : "_hpipe is closed");
                        DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + "PEEK: BAD PIPE HANDLE [" + pipename + "][" + state + "] after send...\n");
                        bBreak = true;
                        break;
                    }

                    gotPeek = NativeMethods.PeekNamedPipe(_hpipe, IntPtrReadBufPtr, pipe_buf_size, out bytes_read, out totalBytesAvail, out bytesLeftThisMessage);
                    if (!gotPeek || bytes_read == 0)
                    {
                        if (!gotPeek)
                        {
                            gle2 = (int)NativeMethods.GetLastError();
                            // Errors 109 and 233 end the wait at once with bBreak. That closes the
                            // handle, and if no text was gathered the result is -4.
                            if (109 == gle2) // ERROR_BROKEN_PIPE
                            {
                                DEBUG.DEBUG_OUT(DEBUG.DL_HIGH, MAIN.DbgHdr + "PIPE_HELPER:SendPipeMessageInternal:PEEK:[" + pipename + "] Error " + string.Format("{0} [ERROR_BROKEN_PIPE]\n", gle2));
                                bBreak = true;
                                break;
                            }
                            else if (233 == gle2) // ERROR_PIPE_NOT_CONNECTED
                            {
                                DEBUG.DEBUG_OUT(DEBUG.DL_HIGH, MAIN.DbgHdr + "PIPE_HELPER:SendPipeMessageInternal:PEEK:[" + pipename + "] Error " + string.Format("{0} [ERROR_PIPE_NOT_CONNECTED]\n", gle2));
                                bBreak = true;
                                break;
                            }

                            DEBUG.DEBUG_OUT(DEBUG.DL_HIGH, MAIN.DbgHdr + "PIPE_HELPER:SendPipeMessageInternal:PEEK:[" + pipename + "] Error " + string.Format("{0}\n", gle2));
                        }

                        // pipe is just being slow... pause and retry
                        // note that this thread blocks during this wait
                        int CMD_PIPE_TIMEOUT_IN_SEC = 15000;
                        UInt32 CMD_PIPE_PEEK_MSEC_SLEEP = 200;
                        // 15000 / 200 = 75. hangCounterPeek must exceed 75, so the 76th empty peek
                        // gives up after 75 sleeps of 200 ms, about 15 seconds, with this thread
                        // blocked and the command mutex held.
                        UInt32 CMD_PIPE_TIMEOUT_LOOP_CTR = (UInt32)CMD_PIPE_TIMEOUT_IN_SEC / CMD_PIPE_PEEK_MSEC_SLEEP;
                        hangCounterPeek++;
                        if (hangCounterPeek > CMD_PIPE_TIMEOUT_LOOP_CTR)
                        {
                            DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + string.Format("{0}:{1}:{2}() [{3}] HUNG! [hangCounterPeek = {4}]\n", "PIPE_HELPER", "SendPipeMessageInternal", "PeekNamedPipe", pipename, hangCounterPeek));
                            // if PEEK keeps returning 0 bytes read .. no longer hopeful
                            bBreak = true;
                            break;
                        }
                        DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + string.Format("{0}:{1}:{2}() [{3}] WAITING... [counter = {4} < {5}]\n", "PIPE_HELPER", "SendPipeMessageInternal", "PeekNamedPipe", pipename, hangCounterPeek, CMD_PIPE_TIMEOUT_LOOP_CTR));
                        MAIN.Sleep((int)CMD_PIPE_PEEK_MSEC_SLEEP);
                    }
                    else
                    {
                        // gotPeek == true, bytes_read > 0 .. fall through
                    }
                }
                // bBreak from the inner loop ends the outer do loop as well, skipping the read.
                if (bBreak) break;

                if (_hpipe == null || _hpipe.IsInvalid || _hpipe.IsClosed)
                {
                    string state = (_hpipe == null) ? "_hpipe is null" : ((_hpipe.IsInvalid) ? "_hpipe is invalid" : "_hpipe is closed");
                    DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + "Before Read: BAD PIPE HANDLE [" + pipename + "][" + state + "] after send...\n");
                    bBreak = true;
                    break;
                }

                DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + "PIPE_HELPER:SendPipeMessageInternal:[" + pipename + string.Format("] peekBytesRead={0}, calling ReadFile\n", bytes_read));
                // Peek has already seen data, so ReadFile returns without waiting for a new
                // message. It takes up to 65536 bytes of the current message.
                fSuccesstmp = NativeMethods.ReadFile(_hpipe, IntPtrReadBufPtr, pipe_buf_size, out bytes_read, IntPtr.Zero);
                // Even though ReadFile() timed out, bytes_read >0 ... so we make sure we read everything

                if (!fSuccesstmp)
                {
                    gle2 = (int)NativeMethods.GetLastError();
                }
                // The appended text is whatever PtrToStringUni finds before the first zero
                // character in the buffer. bytes_read only decides whether anything is appended.
                if (bytes_read > 0)
                {
                    ResponseText += Marshal.PtrToStringUni(IntPtrReadBufPtr);
                }
                // A failed read is retried with a 1 ms pause, up to 2000 failures per reply
                // (roughly 2 seconds of sleeping). The next failure sets bBreak, which closes the
                // handle.
                if (!fSuccesstmp)
                {
                    readfilecounter++;
                    if (readfilecounter > 2000)
                    {
                        DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + "ReadFile() [" + pipename + "] FAILED! GetLastError()=" + gle2.ToString() + "\n");
                        bBreak = true;
                        break;
                    }
                    else
                    {
                        MAIN.Sleep(1);
                    }
                }
            }
            while (!fSuccesstmp && (gle2 == 234 || ResponseText.Length == 0));

            Marshal.FreeHGlobal(IntPtrReadBufPtr);

            // After a clean exchange the handle stays open and cached for the next command; only
            // aborted exchanges close it.
            ClosePipe(ref _hpipe, bBreak);

            // No text gathered, whether from a timeout, a broken pipe or a bad handle, gives -4,
            // which SendPipeMessage does not retry.
            if (ResponseText.Length == 0)
            {
                return (-4);
            }

            // A reply containing this marker sets MAIN.UnauthorizedPipeAccess and sleeps 5 seconds
            // on this thread while SendPipeMessage still holds ConfigWriteMutex. The call still
            // returns 0 with the reply text.
            if (ResponseText.Contains("\"code\":100"))
            {
                MAIN.UnauthorizedPipeAccess = true;
                DEBUG.DEBUG_OUT(DEBUG.DL_SEVERE, MAIN.DbgHdr + string.Format("Security Error in response [ResponseText.Length={0}]\n", ResponseText.Length));
                System.Threading.Thread.Sleep(5000);
            }
            else
            {
                DEBUG.DEBUG_OUT(DEBUG.DL_SEVERE, MAIN.DbgHdr + string.Format("NO Security Error in response [ResponseText.Length={0}]\n", ResponseText.Length));
            }

            return (0);
        }

        /*
        {
          "evtTimestamp": "string",
          "evtNamespace": "string",
          "evtCategory": "string",
          "evtType": "string",
          "evtState": false,
          "evtData1": "string",
          "evtData2": "string"
        }
        */
        static string _LastReceivedNotificationEventTimestamp = "";

        /// <summary>
        /// Runs the subscription until MAIN.m_NotificationThreadRun is false. The outer loop
        /// connects and writes the Subscribe text. The inner loop reads messages: the first must
        /// carry status ok and produces a synthetic connected event, and later ones are parsed as
        /// WelvoLorEvent. Every break closes the pipe and reconnects after 1 second, while -1, -2
        /// and -3 leave the method for good.
        /// </summary>
        static private int HangOnNotificationPipeInternal(
            string pipename, // = "SMCTPipe_N"
            string OutText,
            ref string ResponseText)
        {
            // Built once per call, so every reconnect opens the same pipe name.
            string filename = BuildPipeFilenameString(pipename);

            do
            {
                // Both are reset per connection, so the first message after a reconnect is never
                // dropped as a repeat of one seen on the previous connection.
                ResponseText = "";
                string prevTextFromWelvoLor = "";
                // The same handle cache as commands, but under the notification pipe's name, so
                // this handle is separate from the command handle.
                SafeFileHandle _hpipe = GetOrCreatePipeHandle(pipename, filename);

                if (_hpipe == null || _hpipe.IsInvalid || _hpipe.IsClosed)
                {
                    string state = (_hpipe == null) ? "_hpipe is null" : ((_hpipe.IsInvalid) ? "_hpipe is invalid" : "_hpipe is closed");
                    DEBUG.DEBUG_OUT(DEBUG.DL_SEVERE, MAIN.DbgHdr + "HangOnNotificationPipeInternal(): GetOrCreatePipeHandle() failed for pipe " + pipename + " [" + state + "]");
                    return (-1);
                }

                // set pipe to message mode because we want to receieve a "line" (jason array) at once.
                IntPtr ptrpipemode = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(UInt32)));
                // The same 4-byte mode block as in SendPipeMessageInternal, freed on both paths
                // below.
                Marshal.WriteInt32(ptrpipemode, 0, 2); // 0 is byte stream mode, 2 is message mode
                bool fSuccess = NativeMethods.SetNamedPipeHandleState(_hpipe, ptrpipemode, IntPtr.Zero, IntPtr.Zero);
                if (!fSuccess)
                {
                    UInt32 gle = NativeMethods.GetLastError();
                    // Error processing
                    DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + "HangOnNotificationPipeInternal: SetNamedPipeHandleState() [" + pipename + "] FAILED!\n");
                    Marshal.FreeHGlobal(ptrpipemode);
                    // Here -2 leaves the method outright; neither this loop nor
                    // HangOnNotificationPipe retries it, so the subscription ends.
                    ClosePipe(ref _hpipe, true);
                    return (-2);
                }
                Marshal.FreeHGlobal(ptrpipemode);

                //////////////////////////////////////
                // send message
                //////////////////////////////////////
                long loops = 0;
                // loops counts read results that end a message on this connection. A value of 1
                // marks the reply to the Subscribe command, which is handled differently from
                // later notifications.
                int bytes_written = 0;
                IntPtr IntPtrWriteBufPtr = Marshal.StringToHGlobalUni(OutText);

                // OutText is fixed for the whole call, so every reconnect resends the same
                // Subscribe text, including the evtTs value captured when
                // HangOnNotificationPipe(int, string) built it.
                bool fSuccess2 = NativeMethods.WriteFile(_hpipe, IntPtrWriteBufPtr, OutText.Length * 2, out bytes_written, IntPtr.Zero);
                if (!fSuccess2)
                {
                    UInt32 gle = NativeMethods.GetLastError();
                    // Error processing
                    DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + "HangOnNotificationPipeInternal: WriteFile() [" + pipename + "] FAILED! GetLastError()=" + gle.ToString() + "\n");
                    Marshal.FreeHGlobal(IntPtrWriteBufPtr);
                    // The write failure closes the handle and returns -3 without reconnecting.
                    ClosePipe(ref _hpipe, true);
                    return (-3);
                }
                Marshal.FreeHGlobal(IntPtrWriteBufPtr);

                //////////////////////////////////////
                // get responses
                //////////////////////////////////////

                const int pipe_buf_size = DEF_PIPE_READBUFSIZE; // need to make sure we can read over 64KB in one shot
                int gle2;
                Boolean bBreak = false;

                // Allocate the buffer.
                IntPtr IntPtrReadBufPtr = Marshal.AllocHGlobal(pipe_buf_size);

                DEBUG.DEBUG_OUT(DEBUG.DL_MED_LOW, MAIN.DbgHdr + "HangOnNotificationPipeInternal(pipename=" + pipename + " ...) after WriteFile, waiting for response\n");
                // Chooses the peek poll interval: 1 ms until the first read, then 2000 ms. After
                // that, new notifications and a cleared run flag are noticed up to about 2 seconds
                // late.
                Boolean isPastFirstRead = false;

                do // while (m_NotificationThreadRun)
                {
                    gle2 = 0;
                    int bytes_read = 0;
                    int totalBytesAvail;
                    int bytesLeftThisMessage;
                    bool gotPeek = false;

                    // Unlike the command path there is no hang limit. This waits indefinitely for
                    // data, ending only on error 109 or 233, a bad handle, or the run flag turning
                    // false.
                    while (!gotPeek || bytes_read == 0)
                    {
                        // Checked on every poll, so clearing m_NotificationThreadRun stops the
                        // wait within one sleep interval.
                        if (!MAIN.m_NotificationThreadRun)
                        {
                            DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + "HangOnNotificationPipeInternal:PEEK: N-PIPE HANDLE [" + pipename + "] m_NotificationThreadRun is false!\n");
                            bBreak = true;
                            break;
                        }
                        if (_hpipe == null || _hpipe.IsInvalid || _hpipe.IsClosed)
                        {
                            string state = (_hpipe == null) ? "_hpipe is null" : ((_hpipe.IsInvalid) ? "_hpipe is invalid" : "_hpipe is closed");
                            DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + "HangOnNotificationPipeInternal:PEEK: BAD N-PIPE HANDLE [" + pipename + "][" + state + "] after send...\n");
                            bBreak = true;
                            break;
                        }

                        gotPeek = NativeMethods.PeekNamedPipe(_hpipe, IntPtrReadBufPtr, pipe_buf_size, out bytes_read, out totalBytesAvail, out bytesLeftThisMessage);
                        if (!gotPeek || bytes_read == 0)
                        {
                            if (!gotPeek)
                            {
                                gle2 = (int)NativeMethods.GetLastError();
                                if (109 == gle2) // ERROR_BROKEN_PIPE
                                {
                                    DEBUG.DEBUG_OUT(DEBUG.DL_HIGH, MAIN.DbgHdr + "HangOnNotificationPipeInternal:PEEK:[" + pipename + "] Error " + string.Format("{0} [ERROR_BROKEN_PIPE]\n", gle2));
                                    bBreak = true;
                                    break;
                                }
                                else if (233 == gle2) // ERROR_PIPE_NOT_CONNECTED
                                {
                                    DEBUG.DEBUG_OUT(DEBUG.DL_HIGH, MAIN.DbgHdr + "HangOnNotificationPipeInternal:PEEK:[" + pipename + "] Error " + string.Format("{0} [ERROR_PIPE_NOT_CONNECTED]\n", gle2));
                                    bBreak = true;
                                    break;
                                }


                                DEBUG.DEBUG_OUT(DEBUG.DL_HIGH, MAIN.DbgHdr + "HangOnNotificationPipeInternal:PEEK:[" + pipename + "] Error " + string.Format("{0}\n", gle2));
                            }

                            // pipe is just being slow... pause and retry
                            // note that this thread blocks during this wait
                            if (isPastFirstRead)
                            {
                                MAIN.Sleep(2000);
                            }
                            else
                            {
                                MAIN.Sleep(1);
                            }
                        }
                        else
                        {
                            // gotPeek == true, bytes_read > 0 .. fall through
                        }
                    }

                    if (bBreak) break;

                    // Rechecked just before ReadFile so a stop request or a handle closed during
                    // the last sleep does not lead to a blocking read.
                    if (_hpipe == null || _hpipe.IsInvalid || _hpipe.IsClosed || !MAIN.m_NotificationThreadRun)
                    {
                        DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + "HangOnNotificationPipeInternal:Before Read: BAD N-PIPE HANDLE [" + pipename + "] after send...\n");
                        bBreak = true;
                        break;
                    }

                    DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + "HangOnNotificationPipeInternal:[" + pipename + string.Format("] peekBytesRead={0}, calling ReadFile\n", bytes_read));
                    // Reads from the message that peek found; on error 234 the rest of the message
                    // stays in the pipe for the next pass.
                    bool fSuccesstmp = NativeMethods.ReadFile(_hpipe, IntPtrReadBufPtr, pipe_buf_size, out bytes_read, IntPtr.Zero);
                    // Even though ReadFile() timed out, bytes_read >0 ... so we make sure we read everything

                    if (!fSuccesstmp)
                    {
                        gle2 = (int)NativeMethods.GetLastError();
                    }

                    // spin with short sleeps only until the first message is read
                    isPastFirstRead = true;

                    // Text keeps accumulating while reads fail with 234. Only a result that ends
                    // the message passes the check below and clears ResponseText.
                    if (bytes_read > 0)
                    {
                        ResponseText += Marshal.PtrToStringUni(IntPtrReadBufPtr);
                    }
                    // A message ends when ReadFile succeeds or fails with any error other than
                    // 234. loops counts these endings, including failed ones.
                    if (fSuccesstmp || gle2 != 234)
                    {
                        loops++;
                        if (ResponseText.Length > 0)
                        {
                            DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + "HangOnNotificationPipeInternal:ReadFile() [" + pipename + "] *DONE* getting: " + ResponseText + "\n");
                            // The first ended message is the server's answer to the Subscribe
                            // command. It is not a notification and is not parsed as an event.
                            if (loops <= 1)
                            {
                                if (!ResponseText.Contains("\"status\":\"ok\""))
                                {
                                    // Without status ok the inner loop breaks. The pipe is closed
                                    // and, after 1 second, the outer loop subscribes again if the
                                    // run flag is still set.
                                    DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + "1st Read:[" + pipename + "] [" + ResponseText + "] GOT ERROR, ABORTING THREAD...\n");
                                    bBreak = true;
                                    break;
                                }
                                WelvoLorEvent welvoLorEvent = null;
                                try
                                {
                                    // A synthetic connected event. Its timestamp is the literal
                                    // "NOW" and is not saved, and evtData1 carries
                                    // MAIN.GetBootCounter() as text.
                                    welvoLorEvent = new WelvoLorEvent();
                                    welvoLorEvent.evtTimestamp = "NOW";
                                    welvoLorEvent.evtNamespace = "WelvoLor";
                                    welvoLorEvent.evtCategory = "IPC_Connected";
                                    welvoLorEvent.evtType = "Pipe";
                                    welvoLorEvent.evtState = true;
                                    welvoLorEvent.evtData1 = MAIN.GetBootCounter().ToString();
                                }
                                catch (Exception ex)
                                {
                                    DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + "EXCEPTION [" + pipename + "][" + ResponseText + "] " + ex.Message + "\n");
                                }
                                if (welvoLorEvent != null)
                                {
                                    if (MAIN.m_NotificationClient != null)
                                    {
                                        MAIN.m_NotificationClient.OnWelvoLorNotification(welvoLorEvent);
                                    }
                                }
                            }
                            else
                            {
                                // Later messages are parsed as WelvoLorEvent JSON. ASCII encoding
                                // turns any non-ASCII character into '?' before parsing.
                                if (prevTextFromWelvoLor != ResponseText && MAIN.m_NotificationClient != null)
                                {
                                    // Text identical to the previous ended message is skipped. For
                                    // example, messages A, A, B reach the client twice, while A,
                                    // B, A reach it three times. With no client set, messages are
                                    // neither parsed nor timestamped.
                                    WelvoLorEvent welvoLorEvent = null;
                                    try
                                    {
                                        DataContractJsonSerializer dcs = new DataContractJsonSerializer(typeof(WelvoLorEvent));
                                        MemoryStream m_json = new MemoryStream(Encoding.ASCII.GetBytes(ResponseText));
                                        // A parse failure leaves welvoLorEvent null. It is logged
                                        // and the message is dropped without notifying the client.
                                        welvoLorEvent = (WelvoLorEvent)dcs.ReadObject(m_json);
                                    }
                                    catch (Exception ex)
                                    {
                                        DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + "JSON PARSER FAILED [" + pipename + "][" + ResponseText + "] " + ex.Message + "\n");
                                    }
                                    if (welvoLorEvent != null)
                                    {
                                        // Only the first 19 characters are compared. A stamp is
                                        // saved when it has at least 19 characters and sorts after
                                        // the saved one, or when none is saved yet; two stamps
                                        // that differ only after character 19 compare equal, so
                                        // the newer is not saved. The client is notified either
                                        // way.
                                        if (welvoLorEvent.evtTimestamp.Length >= 19 &&
                                            (_LastReceivedNotificationEventTimestamp.Length == 0 ||
                                            String.Compare(welvoLorEvent.evtTimestamp.Substring(0, 19), _LastReceivedNotificationEventTimestamp.Substring(0, 19)) > 0)) /* e.g string.Compare("2023-10-26 14:28:07 UTC","2023-10-26 14:28:05 UTC") > 0 */
                                        {
                                            // The whole string is kept and becomes evtTs in the
                                            // next Subscribe command, built by
                                            // HangOnNotificationPipe(int, string).
                                            _LastReceivedNotificationEventTimestamp = welvoLorEvent.evtTimestamp;
                                            DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + "HangOnNotificationPipeInternal:After Read:[" + pipename + "] _SAVING_ evtTimestamp = " + _LastReceivedNotificationEventTimestamp + "\n");
                                        }
                                        else
                                        {
                                            DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + "HangOnNotificationPipeInternal:After Read:[" + pipename + "] not saving evtTimestamp " + _LastReceivedNotificationEventTimestamp + "\n");
                                        }
                                        MAIN.m_NotificationClient.OnWelvoLorNotification(welvoLorEvent);
                                    }
                                }
                            }

                        }
                        // Recorded even when the text is empty, and ResponseText is cleared so the
                        // next message starts fresh.
                        prevTextFromWelvoLor = ResponseText;
                        ResponseText = "";
                    }

                    if (_hpipe == null || _hpipe.IsInvalid || _hpipe.IsClosed)
                    {
                        string state = (_hpipe == null) ? "_hpipe is null" : ((_hpipe.IsInvalid) ? "_hpipe is invalid" : "_hpipe is closed");
                        DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + "HangOnNotificationPipeInternal:After Read: BAD PIPE HANDLE [" + pipename + "][" + state + "] after send...\n");
                        bBreak = true;
                        break;
                    }

                    // Any read failure other than 234 ends this connection; the outer loop
                    // reconnects after the pause below.
                    if (!fSuccesstmp && gle2 != 234)
                    {
                        // this case means the pipe is collapsed
                        DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + "HangOnNotificationPipeInternal:After Read: FATAL ERROR [" + pipename + "] le = " + gle2 + "\n");
                        bBreak = true;
                        break;
                    }

                } while (MAIN.m_NotificationThreadRun);
                // The read buffer is freed once per connection, before the handle is closed.
                Marshal.FreeHGlobal(IntPtrReadBufPtr);

                // The inner loop exits only through a break that sets bBreak or because the run
                // flag cleared, so the handle is always closed before the next connect.
                ClosePipe(ref _hpipe, bBreak || !MAIN.m_NotificationThreadRun);
                // One-second pause between connection attempts, which also paces retries after a
                // first-reply error.
                MAIN.Sleep(1000);

            } while (MAIN.m_NotificationThreadRun);

            // ResponseText is cleared after each ended message and at each reconnect, so a normal
            // stop usually arrives here with empty text and returns -4.
            if (ResponseText.Length == 0) return (-4);

            return (0);
        }

        #region sendkapspipemessage

        /// <summary>
        /// Sends a message to MITARIXPipe in the Application Intender to tell kapssvc it is waiting for event notifications
        /// which will happen in a different thread
        /// </summary>
        internal static Boolean HangOnNotificationPipe(int index, string guid)
        {
            Boolean result = false;

            // Builds the Subscribe command with idx, guid, MAIN.Art() and the last saved event
            // timestamp, which is empty before any event is saved. In pipe mode the call blocks
            // until the subscription ends; with Service set it returns after one event. The result
            // is true only for 0.
            string OutText = "{ \"cmd\":\"Subscribe\", \"idx\":" + index + ", \"guid\":\"" + guid + "\", \"art\":\"" + MAIN.Art() + "\", \"evtTs\":\"" + _LastReceivedNotificationEventTimestamp + "\" }";

            string responsetxt = "";
            if (HangOnNotificationPipe(USE_THIS_PIPE_NAME_N, OutText, ref responsetxt) == 0)
            {
                result = true;
            }

            return (result);
        }

        /// <summary>
        /// Tells kapssvc to write the Enabled value with the specified enabled state
        /// </summary>
        internal static Boolean SetServiceEnable(int index, string guid, Boolean enable)
        {
            // Sends WriteRegDW for the name Enabled with value 1 or 0. True means SendPipeMessage
            // returned 0, that is, non-empty reply text arrived; the reply's status field is not
            // checked.
            Boolean result = false;

            // The value is appended below, so the finished text reads, for example, `...
            // "name":"Enabled", "value":1 }`.
            string OutText = "{ \"cmd\":\"WriteRegDW\", \"idx\":" + index + ", \"guid\":\"" + guid + "\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"Enabled\", \"value\":";

            if (enable)
            {
                OutText += "1 }";
            }
            else
            {
                OutText += "0 }";

            }
            string responsetxt = "";
            if (SendPipeMessage(USE_THIS_PIPE_NAME, OutText, ref responsetxt) == 0)
            {
                result = true;
            }

            return (result);
        }

        /// <summary>
        /// The same WriteRegDW pattern for PreferPrivateNetwork. Success is a 0 return code, with
        /// the reply status not inspected.
        /// </summary>
        internal static Boolean SetPreferPrivateNetwork(int index, string guid, Boolean enable)
        {
            Boolean result = false;

            string OutText = "{ \"cmd\":\"WriteRegDW\", \"idx\":" + index + ", \"guid\":\"" + guid + "\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"PreferPrivateNetwork\", \"value\":";

            if (enable)
            {
                OutText += "1 }";
            }
            else
            {
                OutText += "0 }";

            }
            string responsetxt = "";
            if (SendPipeMessage(USE_THIS_PIPE_NAME, OutText, ref responsetxt) == 0)
            {
                result = true;
            }

            return (result);
        }

        /// <summary>
        /// The same WriteRegDW pattern for LatchToPrivate, with 1 or 0 taken from enable.
        /// </summary>
        internal static Boolean SetLatchToPrivateNetwork(int index, string guid, Boolean enable)
        {
            Boolean result = false;

            string OutText = "{ \"cmd\":\"WriteRegDW\", \"idx\":" + index + ", \"guid\":\"" + guid + "\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"LatchToPrivate\", \"value\":";

            if (enable)
            {
                OutText += "1 }";
            }
            else
            {
                OutText += "0 }";

            }
            string responsetxt = "";
            if (SendPipeMessage(USE_THIS_PIPE_NAME, OutText, ref responsetxt) == 0)
            {
                result = true;
            }

            return (result);
        }

        /// <summary>
        /// The same WriteRegDW pattern for ForceAutoConnect, with 1 or 0 taken from enable.
        /// </summary>
        internal static Boolean SetForceAutoConnect(int index, string guid, Boolean enable)
        {
            Boolean result = false;

            string OutText = "{ \"cmd\":\"WriteRegDW\", \"idx\":" + index + ", \"guid\":\"" + guid + "\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"ForceAutoConnect\", \"value\":";

            if (enable)
            {
                OutText += "1 }";
            }
            else
            {
                OutText += "0 }";

            }
            string responsetxt = "";
            if (SendPipeMessage(USE_THIS_PIPE_NAME, OutText, ref responsetxt) == 0)
            {
                result = true;
            }

            return (result);
        }

        /// <summary>
        /// WriteRegDW for PassiveSuggestMode with the UInt64 appended in decimal. For example, 7
        /// gives `"value":7 }`. True on a 0 return code.
        /// </summary>
        internal static Boolean SetPassiveModeUlong(int index, string guid, UInt64 value)
        {
            Boolean result = false;

            string OutText = "{ \"cmd\":\"WriteRegDW\", \"idx\":" + index + ", \"guid\":\"" + guid + "\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"PassiveSuggestMode\", \"value\":";

            OutText += value + " }";

            string responsetxt = "";
            if (SendPipeMessage(USE_THIS_PIPE_NAME, OutText, ref responsetxt) == 0)
            {
                result = true;
            }

            return (result);
        }

        /// <summary>
        /// WriteRegDW for ScanInterval; the number is sent in decimal exactly as given, with no
        /// range check here.
        /// </summary>
        internal static Boolean SetScanInterval(int index, string guid, UInt64 value)
        {
            Boolean result = false;

            string OutText = "{ \"cmd\":\"WriteRegDW\", \"idx\":" + index + ", \"guid\":\"" + guid + "\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"ScanInterval\", \"value\":";

            OutText += value + " }";

            string responsetxt = "";
            if (SendPipeMessage(USE_THIS_PIPE_NAME, OutText, ref responsetxt) == 0)
            {
                result = true;
            }

            return (result);
        }

        /// <summary>
        /// WriteRegDW for LQCThreshold, decimal value, true on a 0 return code.
        /// </summary>
        internal static Boolean SetLQCThreshold(int index, string guid, UInt64 value)
        {
            Boolean result = false;

            string OutText = "{ \"cmd\":\"WriteRegDW\", \"idx\":" + index + ", \"guid\":\"" + guid + "\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"LQCThreshold\", \"value\":";

            OutText += value + " }";

            string responsetxt = "";
            if (SendPipeMessage(USE_THIS_PIPE_NAME, OutText, ref responsetxt) == 0)
            {
                result = true;
            }

            return (result);
        }

        /// <summary>
        /// WriteRegDW for APScoreThreshold, decimal value, true on a 0 return code.
        /// </summary>
        internal static Boolean SetAPScoreThreshold(int index, string guid, UInt64 value)
        {
            Boolean result = false;

            string OutText = "{ \"cmd\":\"WriteRegDW\", \"idx\":" + index + ", \"guid\":\"" + guid + "\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"APScoreThreshold\", \"value\":";

            OutText += value + " }";

            string responsetxt = "";
            if (SendPipeMessage(USE_THIS_PIPE_NAME, OutText, ref responsetxt) == 0)
            {
                result = true;
            }

            return (result);
        }

        // sendClientDirectory: Send the full path to the current working directory of the WelvoLor client.
        internal static Boolean SendClientDirectory(string path)
        {
            // The path is sent as Base64 of its UTF-8 bytes, so quotes and backslashes in it
            // cannot break the JSON. For example, "ab" becomes "YWI=".
            string base64path = Convert.ToBase64String(Encoding.UTF8.GetBytes(path));
            string OutText = "{ \"cmd\":\"ClientDir\", \"path\":\"" + base64path + "\", \"art\":\"" + MAIN.Art() + "\"}";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, OutText, ref responsetxt);
            // Only the reply text decides the result; the return code is ignored, and a failed
            // exchange leaves responsetxt empty and gives false.
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return (true);
            }

            return (false);
        }

        // Throws an exception upon access denial so the UI can respond
        internal static Boolean SendUINoDelay(int index, string guid, Boolean NoDelay, Boolean allowIndexOverride = false)
        {
            // The index and guid come either from the arguments or, with allowIndexOverride, from
            // MAIN.SelectedIndex and MAIN.SelectedGuid, ignoring the arguments.
            string OutText = "{ \"cmd\":\"UICommand\", \"art\":\"" + MAIN.Art() + "\", \"idx\":";
            if (allowIndexOverride)
            {
                OutText += MAIN.SelectedIndex + ", \"guid\":\"" + MAIN.SelectedGuid + "\", \"name\":\"NoDelay\", \"value\":";
            }
            else
            {
                OutText += index + ", \"guid\":\"" + guid + "\", \"name\":\"NoDelay\", \"value\":";
            }
            if (NoDelay)
            {
                OutText += "1 }";
            }
            else
            {
                OutText += "0 }";

            }
            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, OutText, ref responsetxt);
            // Any reply with a status field returns true, including an error status whose code is
            // not in the list below. No status field, for example an empty reply, gives false.
            if (responsetxt.Contains("\"status\":"))
            {
                if (responsetxt.Contains("\"status\":\"error\""))
                {
                    // Codes 1020, 1021, 998 and 999 in an error reply raise an exception instead
                    // of returning.
                    if (responsetxt.Contains("\"code\":1020") || responsetxt.Contains("\"code\":1021") || responsetxt.Contains("\"code\":998") || responsetxt.Contains("\"code\":999"))
                    {
                        throw new Exception("Access Denied");
                    }
                }
                return (true);
            }

            return (false);
        }

        internal static Boolean WFCP_Cancel(int index, string guid, Boolean value)
        {
            // UICommand WFCP_Cancel with value 1 or 0; true when SendPipeMessage returns 0,
            // whatever the reply's status.
            string OutText = "{ \"cmd\":\"UICommand\", \"idx\":" + index + ", \"guid\":\"" + guid + "\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"WFCP_Cancel\", \"value\":";

            if (value)
            {
                OutText += "1 }";
            }
            else
            {
                OutText += "0 }";

            }
            string responsetxt = "";
            if (SendPipeMessage(USE_THIS_PIPE_NAME, OutText, ref responsetxt) == 0)
            {
                return (true);
            }

            return (false);
        }

        internal static Boolean SetAcceptAPSuggestion(int index, string guid, Boolean connect)
        {
            Boolean result = false;

            // UICommand AcceptAPSuggestion with 1 for connect and 0 otherwise; true on a 0 return
            // code.
            string OutText = "{ \"cmd\":\"UICommand\", \"idx\":" + index + ", \"guid\":\"" + guid + "\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"AcceptAPSuggestion\", \"value\":";

            if (connect)
            {
                OutText += "1 }";
            }
            else
            {
                OutText += "0 }";

            }
            string responsetxt = "";
            if (SendPipeMessage(USE_THIS_PIPE_NAME, OutText, ref responsetxt) == 0)
            {
                result = true;
            }

            return (result);
        }

        //
        // Get the list of BSSIDs associated with the SSID you gave us at interface=index.
        //
        internal static List<String> GetBssidsForNetwork(int index, string guid, string ssid)
        {
            // Returns an empty list, never null, when the exchange fails, the status is not ok, or
            // parsing throws.
            List<String> result = new List<String>();

            string OutText = "{ \"cmd\":\"UICommand\", \"idx\":" + index + ", \"guid\":\"" + guid + "\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"GetAPsForNetwork\", \"value\":\"";

            // The SSID passes through MAIN.ToUnicodeStringEx before being placed between quotes;
            // other commands in this class use MAIN.ToUnicodeString instead.
            OutText += MAIN.ToUnicodeStringEx(ssid);

            OutText += "\"}";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, OutText, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                // parse result and return list
                try
                {
                    DataContractJsonSerializer dcs = new DataContractJsonSerializer(typeof(ResponseForGetBssidsForNetwork));
                    MemoryStream m_json = new MemoryStream(Encoding.ASCII.GetBytes(responsetxt));

                    ResponseForGetBssidsForNetwork jsonObject = (ResponseForGetBssidsForNetwork)dcs.ReadObject(m_json);
                    foreach (string bssidStr in jsonObject.bssids)
                    {
                        result.Add(bssidStr);
                    }
                }
                catch (Exception ex)
                {
                    DEBUG.DEBUG_OUT(DEBUG.DL_HIGH, MAIN.DbgHdr + "PIPE_HELPER::GetBssidsForNetwork(): EXCEPTION - " + ex.Message + ", parsing json: " + responsetxt + "\n");
                }
            }
            return result;
        }

        internal static int DeleteProfile(int index, string guid, string ssid)
        {
            // Returns 0 for an ok reply, 1 for a reply without status ok, and -1 when
            // SendPipeMessage returns non-zero.
            string OutText = "{ \"cmd\":\"DeleteProfile\", \"idx\":" + index + ", \"guid\":\"" + guid + "\", \"art\":\"" + MAIN.Art() + "\", \"ssid\":\"";
            OutText += MAIN.ToUnicodeStringEx(ssid);
            OutText += "\" }";

            string responsetxt = "";
            if (SendPipeMessage(USE_THIS_PIPE_NAME, OutText, ref responsetxt) == 0)
            {
                if (responsetxt.Contains("\"status\":\"ok\""))
                {
                    // success
                    return 0;
                }
                else
                {
                    // success in sending pipe message but command failed
                    return 1;
                }
            }
            else
            {
                // error sending pipe message
                return -1;
            }
        }

        internal static int SignalConnectNow(int index, string guid, string ssid, string bssid)
        {
            // The same three-way result as DeleteProfile. The BSSID is inserted as given, while
            // the SSID goes through MAIN.ToUnicodeStringEx.
            string OutText = "{ \"cmd\":\"SignalConnectNow\", \"idx\":" + index + ", \"guid\":\"" + guid + "\", \"art\":\"" + MAIN.Art() + "\", \"ssid\":\"";
            OutText += MAIN.ToUnicodeStringEx(ssid);
            OutText += "\", \"bssid\":\"";
            OutText += bssid;
            OutText += "\" }";

            string responsetxt = "";
            if (SendPipeMessage(USE_THIS_PIPE_NAME, OutText, ref responsetxt) == 0)
            {
                if (responsetxt.Contains("\"status\":\"ok\""))
                {
                    // success
                    return 0;
                }
                else
                {
                    // success in sending pipe message but command failed
                    return 1;
                }
            }
            else
            {
                // error sending pipe message
                return -1;
            }

        }

        /// <summary>
        /// Only NOTFOUND changes the ConnectAP command; UNKNOWN and FOUND both omit the
        /// FoundExistingProfile field.
        /// </summary>
        internal enum ProfileFoundStatus
        {
           UNKNOWN, NOTFOUND, FOUND
        }

        /// <summary>
        /// Sends ConnectAP with the SSID, BSSID, profile, flags, admin state and current directory.
        /// An ok reply starts a watcher thread and returns 0 at once. A non-ok reply returns 2–5
        /// for known reasons or 1, and no reply text with a non-zero code returns -1.
        /// </summary>
        internal static int ConnectToAP(int index, string guid, string ssid, string bssid, string profile_xml, Boolean save_profile, Boolean forceWCP, ProfileFoundStatus FoundExistingProfile, int additionalError = 0)
        {
            // MAIN.m_IsAdmin is refreshed on every call; the watcher thread below reads it later
            // to choose its timeout.
            if (MAIN.IsUserAdministrator())
                MAIN.m_IsAdmin = true;
            else
                MAIN.m_IsAdmin = false;

            byte[] profile_xml_bytes = Encoding.UTF8.GetBytes(profile_xml);

            string profile_xml_base64 = profile_xml;
            // Only text that looks like profile XML is Base64-encoded. For example, text
            // containing "<?xml" or "wlanprofile" in any case is encoded, and any other text is
            // sent unchanged.
            if (profile_xml.Contains("?xml") || profile_xml.Contains("<WLANProfile") || profile_xml.ToLower().Contains("wlanprofile"))
            {
                profile_xml_base64 = Convert.ToBase64String(profile_xml_bytes);
            }

            string OutText = "{ \"cmd\":\"ConnectAP\", \"idx\":" + index + ", \"guid\":\"" + guid + "\", \"art\":\"" + MAIN.Art() + "\", \"ssid\":\"";
            OutText += MAIN.ToUnicodeStringEx(ssid);
            OutText += "\", \"bssid\":\"";
            OutText += bssid;

            OutText += "\", \"profile\":\"";
            OutText += profile_xml_base64;
            OutText += "\", \"save_profile\":";
            OutText += save_profile.ToString().ToLower();
            // forceWCP appears in the command only when true, so a false value and an older server
            // both see no such field.
            if (forceWCP)
            {
                OutText += ", \"forceWCP\":";
                OutText += forceWCP.ToString().ToLower();
            }
            if (FoundExistingProfile == ProfileFoundStatus.NOTFOUND)
            {
                OutText += ", \"FoundExistingProfile\":false";
            }
            // additionalError and isAdmin are always sent, as a decimal integer and a lowercase
            // true/false.
            OutText += ", \"additionalError\":" + additionalError.ToString();
            OutText += ", \"isAdmin\":" + MAIN.m_IsAdmin.ToString().ToLower();

            // The working directory is sent as Base64 of UTF-8, the same scheme as
            // SendClientDirectory.
            string cwd = Directory.GetCurrentDirectory();

            string base64path = Convert.ToBase64String(Encoding.UTF8.GetBytes(cwd));
            OutText += ", \"path\":\"";
            OutText += base64path;
            OutText += "\"";

            OutText += " }";

            string responsetxt = "";
            int rc = SendPipeMessage(USE_THIS_PIPE_NAME, OutText, ref responsetxt);
            // The ok status is checked before the return code, so text with status ok wins even if
            // SendPipeMessage reported a non-zero code.
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                // An ok reply clears the flag that SendPipeMessage and HangOnNotificationPipe set.
                if (MAIN.NeedToSendCurrentDirectory)
                {
                    MAIN.NeedToSendCurrentDirectory = false;
                }
                DEBUG.DEBUG_OUT(DEBUG.DL_HIGH, MAIN.DbgHdr + "PIPE_HELPER::ConnectToAP:[m_IsAdmin] starting focuser THREAD +++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++\n");

                // The watcher polls once a second for a process with the name given below and
                // tries to bring its main window to the foreground. It stops on success, after the
                // process goes away, after a title timeout for non-admins, or after 90 polls.
                Thread autotitletimer = new Thread(delegate ()
                {
                    int switchcounter = 0;
                    int waitForTitleCounter = 0;
                    Boolean foundWCP = false;

                    // 30 + 60 = 90 polls with a 1-second sleep each, so the watcher gives up after
                    // about 90 seconds.
                    for (int z = 0; z < 30 + 60; z++)
                    {
                        // Only the first matching process is examined, even when several share the
                        // name.
                        Process[] procs = Process.GetProcessesByName("WifiCredentialPrompter");

                        if (procs.Length > 0)
                        {
                            // found the new process! cool.
                            foundWCP = true;

                            DEBUG.DEBUG_OUT(DEBUG.DL_HIGH, MAIN.DbgHdr + string.Format("PIPE_HELPER::ConnectToAP:[THREAD][z={0}][procs.Length={1}] found WCP title={2}, switchcounter={3}, waitForTitleCounter={4}\n", z, procs.Length, procs[0].MainWindowTitle, switchcounter, waitForTitleCounter));

                            // A non-empty main window title is taken as the sign that the window
                            // exists and can be switched to.
                            if (procs[0].MainWindowTitle.Length > 0)
                            {
                                string title1 = MAIN.GetForegroundWindowTitle();
                                NativeMethods.SwitchToThisWindow(procs[0].MainWindowHandle, true);
                                string title2 = MAIN.GetForegroundWindowTitle();
                                ++switchcounter;

                                // Success means the foreground title matches the process window
                                // title right after SwitchToThisWindow; otherwise the next poll
                                // tries again.
                                if (title2 == procs[0].MainWindowTitle)
                                {
                                    DEBUG.DEBUG_OUT(DEBUG.DL_HIGH, MAIN.DbgHdr + string.Format("PIPE_HELPER::ConnectToAP:[THREAD][z={0}][_BREAK_] WCP-Title={1}, topwindow1={2}, topwindow2={3}, waitForTitleCounter={4}\n", z, procs[0].MainWindowTitle, title1, title2, waitForTitleCounter));
                                    break;
                                }
                                else
                                {
                                    DEBUG.DEBUG_OUT(DEBUG.DL_HIGH, MAIN.DbgHdr + string.Format("PIPE_HELPER::ConnectToAP:[THREAD][z={0}] WCP-Title={1}, topwindow1={2}, topwindow2={3}, waitForTitleCounter={4}\n", z, procs[0].MainWindowTitle, title1, title2, waitForTitleCounter));
                                }
                            }
                            else
                            {
                                DEBUG.DEBUG_OUT(DEBUG.DL_HIGH, MAIN.DbgHdr + string.Format("PIPE_HELPER::ConnectToAP:[THREAD][z={0}][IDLING] __BLANK__ WCP-Title={1}, topwindow={2}, waitForTitleCounter={3}\n", z, procs[0].MainWindowTitle, MAIN.GetForegroundWindowTitle(), waitForTitleCounter));
                                ++waitForTitleCounter;
                                // Non-admins give up after more than 30 blank-title polls, the
                                // 31st; admins keep polling until the 90-poll limit.
                                if (!MAIN.m_IsAdmin)
                                {
                                    if (waitForTitleCounter > 30)
                                    {
                                        DEBUG.DEBUG_OUT(DEBUG.DL_HIGH, MAIN.DbgHdr + string.Format("PIPE_HELPER::ConnectToAP:[THREAD][z={0}][_TITLE-TIMEOUT_[[_BREAK_] WCP-Title={1}, topwindow={2}, waitForTitleCounter={3}\n", z, procs[0].MainWindowTitle, MAIN.GetForegroundWindowTitle(), waitForTitleCounter));
                                        break;
                                    }

                                }
                            }
                        }
                        else
                        {
                            // A process seen earlier and now gone ends the watcher; before the
                            // first sighting, absence just means keep waiting.
                            if (foundWCP)
                            {
                                DEBUG.DEBUG_OUT(DEBUG.DL_HIGH, MAIN.DbgHdr + string.Format("PIPE_HELPER::ConnectToAP:[THREAD][z={0}][BREAK] no WCP process found [PREVIOUS WCP TERMINATED] topwindow={1}\n", z, MAIN.GetForegroundWindowTitle()));
                                break;
                            }
                            DEBUG.DEBUG_OUT(DEBUG.DL_HIGH, MAIN.DbgHdr + string.Format("PIPE_HELPER::ConnectToAP:[THREAD][z={0}] no WCP process found. topwindow={1}\n", z, MAIN.GetForegroundWindowTitle()));

                        }

                        Thread.Sleep(1000);
                    }
                    return;
                });

                // A default Thread is a foreground thread, so while it runs, up to about 90
                // seconds, it keeps the process alive; it is never joined.
                autotitletimer.Start();

                return (0);
            }
            else if (rc == 0)
            {
                DEBUG.DEBUG_OUT(DEBUG.DL_HIGH, MAIN.DbgHdr + string.Format("PIPE_HELPER::ConnectToAP:[m_IsAdmin={0}] err response:{1} ________________!!!!!!!!!!!!!!!!!!________________\n", MAIN.m_IsAdmin, responsetxt));
                // Reason strings map to return codes: vpn → 2, radio disabled → 3, airplane mode →
                // 4, adapter disabled → 5, anything else → 1.
                if (responsetxt.Contains("\"reason\":\"vpn\""))
                {
                    return (2);
                }
                else if (responsetxt.Contains("\"reason\":\"radio disabled\""))
                {
                    return (3);
                }
                else if (responsetxt.Contains("\"reason\":\"airplane mode\""))
                {
                    return (4);
                }
                else if (responsetxt.Contains("\"reason\":\"adapter disabled\""))
                {
                    return (5);
                }
                return (1);
            }
            // -1 means the reply lacked status ok and SendPipeMessage also returned non-zero.
            return (-1);
        }

        /// <summary>
        /// Serialises the configuration with DataContractJsonSerializer, escapes its quotes, and
        /// sends it as the string value of ScoreCfgJson. True only for an ok reply; any exception
        /// gives false.
        /// </summary>
        internal static Boolean SaveScoreCfgToRegistry(int index, string guid, ScoreConfigParameterSet cfg)
        {
            try
            {
                DataContractJsonSerializer dcs = new DataContractJsonSerializer(typeof(ScoreConfigParameterSet));
                MemoryStream m_json = new MemoryStream();

                dcs.WriteObject(m_json, cfg);
                // The write left the stream at its end; without rewinding, ReadToEnd would return
                // an empty string.
                m_json.Position = 0;
                StreamReader sr = new StreamReader(m_json);

                string json = sr.ReadToEnd();
                sr.Close();
                // Every double quote gets a backslash so the JSON can sit inside a quoted string
                // value. For example, {"a":1} becomes {\"a\":1}.
                json = json.Replace("\"", "\\\"");

                string arg = "{ \"cmd\":\"WriteRegString\", \"idx\":" + index + ", \"guid\":\"" + guid + "\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"ScoreCfgJson\", \"value\":\"";

                arg += json;
                arg += "\" }";

                string responsetxt = "";
                SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
                if (responsetxt.Contains("\"status\":\"ok\""))
                {
                    return (true);
                }
            }
            catch (Exception ex)
            {
                DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + "SaveScoreCfgToRegistry: EXCEPTION - " + ex.Message + "\n");
            }

            return (false);
        }

        /// <summary>
        /// An order-sensitive comparison by ssid and bssid only. For example, [A, B] and [B, A]
        /// count as different, while a third field changing counts as equal.
        /// </summary>
        internal static bool DenylistsAreDifferent(List<DenylistEntry> list1, List<DenylistEntry> list2)
        {
            if (list1.Count != list2.Count)
            {
                return true;
            }
            else
            {
                for (int i = 0; i < list1.Count; i++)
                {
                    if (list1[i].ssid != list2[i].ssid)
                    {
                        return true;
                    }
                    if (list1[i].bssid != list2[i].bssid)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// A null list returns true without sending anything. Otherwise each entry becomes an
        /// [ssid, bssid] pair for the array overload.
        /// </summary>
        internal static Boolean SaveDenylistToRegistry(int index, string guid, List<DenylistEntry> list)
        {
            if (list == null)
                return true;

            string[][] ssidBssidPairs = new string[list.Count][];
            for (int i = 0; i < list.Count; i++)
            {
                ssidBssidPairs[i] = new string[] { list[i].ssid, list[i].bssid };
            }
            if (SaveDenylistToRegistryInternal(index, guid, ssidBssidPairs))
                return true;

            return false;
        }

        /// <summary>
        /// The SSID in each pair goes through MAIN.ToUnicodeString and the BSSID is kept as given.
        /// Each inner array needs at least two elements; a shorter one throws, is logged, and gives
        /// false.
        /// </summary>
        internal static Boolean SaveDenylistToRegistryInternal(int index, string guid, string[][] value)
        {
            try
            {
                string[][] escapedPairs = new string[value.Length][];
                for (int i = 0; i < value.Length; i++)
                {
                    string ssid = MAIN.ToUnicodeString(value[i][0]);
                    escapedPairs[i] =  new string[] { ssid, value[i][1] };
                }
                // The pairs serialise as an array of two-string arrays, for example
                // [["<ssid>","<bssid>"]], before the quotes are escaped.
                DataContractJsonSerializer dcs = new DataContractJsonSerializer(typeof(string[][]));
                MemoryStream m_json = new MemoryStream();

                dcs.WriteObject(m_json, escapedPairs);
                m_json.Position = 0;
                StreamReader sr = new StreamReader(m_json);

                string json = sr.ReadToEnd();
                sr.Close();
                json = json.Replace("\"", "\\\"");

                string arg = "{ \"cmd\":\"WriteRegString\", \"idx\":" + index + ", \"guid\":\"" + guid + "\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"DenylistJson\", \"value\":\"";

                arg += json;
                arg += "\" }";

                string responsetxt = "";
                SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
                if (responsetxt.Contains("\"status\":\"ok\""))
                {
                    return (true);
                }
                return false;
            }
            catch (Exception ex)
            {
                DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + "SaveDenylistToRegistryInternal: EXCEPTION - " + ex.Message + "\n");
            }
            return false;
        }


        /// <summary>
        /// Quotes are escaped only if the text has no \" yet. For example, [["s","b"]] becomes
        /// [[\"s\",\"b\"]], while text already holding \", such as ConvertDenylistToJson output, is
        /// sent unchanged.
        /// </summary>
        internal static Boolean SaveDenylistToRegistryInternal(int index, string guid, string strJson)
        {
            if (!strJson.Contains("\\\""))
            {
                strJson = strJson.Replace("\"", "\\\"");
            }

            string arg = "{ \"cmd\":\"WriteRegString\", \"idx\":" + index + ", \"guid\":\"" + guid + "\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"DenylistJson\", \"value\":\"";
            arg += strJson;
            arg += "\" }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return (true);
            }

            return (false);
        }

        /// <summary>
        /// The same order-sensitive ssid and bssid comparison as DenylistsAreDifferent, for
        /// allowlist entries.
        /// </summary>
        internal static bool AllowlistsAreDifferent(List<AllowlistEntry> list1, List<AllowlistEntry> list2)
        {
            if (list1.Count != list2.Count)
            {
                return true;
            }
            else
            {
                for (int i = 0; i < list1.Count; i++)
                {
                    if (list1[i].ssid != list2[i].ssid)
                    {
                        return true;
                    }
                    if (list1[i].bssid != list2[i].bssid)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// A null list returns true without a command; otherwise the list is sent as pairs under
        /// AllowlistJson.
        /// </summary>
        internal static Boolean SaveAllowlistToRegistry(int index, string guid, List<AllowlistEntry> list)
        {
            if (list == null)
                return true;

            string[][] ssidBssidPairs = new string[list.Count][];
            for (int i = 0; i < list.Count; i++)
            {
                ssidBssidPairs[i] = new string[] { list[i].ssid, list[i].bssid };
            }
            if (SaveAllowlistToRegistryInternal(index, guid, ssidBssidPairs))
                return true;

            return false;
        }

        /// <summary>
        /// Mirrors the denylist array overload, with the registry name AllowlistJson.
        /// </summary>
        internal static Boolean SaveAllowlistToRegistryInternal(int index, string guid, string[][] value)
        {
            try
            {
                string[][] escapedPairs = new string[value.Length][];
                for (int i = 0; i < value.Length; i++)
                {
                    string ssid = MAIN.ToUnicodeString(value[i][0]);
                    escapedPairs[i] = new string[] { ssid, value[i][1] };
                }
                DataContractJsonSerializer dcs = new DataContractJsonSerializer(typeof(string[][]));
                MemoryStream m_json = new MemoryStream();

                dcs.WriteObject(m_json, escapedPairs);
                m_json.Position = 0;
                StreamReader sr = new StreamReader(m_json);

                string json = sr.ReadToEnd();
                sr.Close();
                json = json.Replace("\"", "\\\"");

                string arg = "{ \"cmd\":\"WriteRegString\", \"idx\":" + index + ", \"guid\":\"" + guid + "\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"AllowlistJson\", \"value\":\"";

                arg += json;
                arg += "\" }";

                string responsetxt = "";
                SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
                if (responsetxt.Contains("\"status\":\"ok\""))
                {
                    return (true);
                }
                return false;
            }
            catch (Exception ex)
            {
                DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + "SaveAllowlistToRegistryInternal: EXCEPTION - " + ex.Message + "\n");
            }
            return false;
        }

        /// <summary>
        /// Mirrors the denylist string overload: it escapes quotes only when no \" is present, then
        /// writes AllowlistJson.
        /// </summary>
        internal static Boolean SaveAllowlistToRegistryInternal(int index, string guid, string strJson)
        {
            if (!strJson.Contains("\\\""))
            {
                strJson = strJson.Replace("\"", "\\\"");
            }

            string arg = "{ \"cmd\":\"WriteRegString\", \"idx\":" + index + ", \"guid\":\"" + guid + "\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"AllowlistJson\", \"value\":\"";
            arg += strJson;
            arg += "\" }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return (true);
            }

            return (false);
        }

        /// <summary>
        /// A null list gives "[]"; otherwise it gives the already-escaped pair JSON, which the
        /// string overloads pass through unchanged.
        /// </summary>
        internal static string ConvertAllowlistToJson(List<AllowlistEntry> list)
        {
            if (list == null)
                return "[]";

            string[][] ssidBssidPairs = new string[list.Count][];
            for (int i = 0; i < list.Count; i++)
            {
                ssidBssidPairs[i] = new string[] { list[i].ssid, list[i].bssid };
            }

            return ConvertArrayOfArrayToJson(ssidBssidPairs);
        }

        /// <summary>
        /// The same conversion as ConvertAllowlistToJson, for denylist entries.
        /// </summary>
        internal static string ConvertDenylistToJson(List<DenylistEntry> list)
        {
            if (list == null)
                return "[]";

            string[][] ssidBssidPairs = new string[list.Count][];
            for (int i = 0; i < list.Count; i++)
            {
                ssidBssidPairs[i] = new string[] { list[i].ssid, list[i].bssid };
            }
            return ConvertArrayOfArrayToJson(ssidBssidPairs);
        }
        /// <summary>
        /// The same SSID conversion, serialisation and quote escaping as the
        /// SaveXxxToRegistryInternal array overloads, but the text is returned instead of sent. Any
        /// exception yields "[]".
        /// </summary>
        internal static string ConvertArrayOfArrayToJson(string[][] value)
        {
            try
            {
                string[][] escapedPairs = new string[value.Length][];
                for (int i = 0; i < value.Length; i++)
                {
                    string ssid = MAIN.ToUnicodeString(value[i][0]);
                    escapedPairs[i] = new string[] { ssid, value[i][1] };
                }
                DataContractJsonSerializer dcs = new DataContractJsonSerializer(typeof(string[][]));
                MemoryStream m_json = new MemoryStream();

                dcs.WriteObject(m_json, escapedPairs);
                m_json.Position = 0;
                StreamReader sr = new StreamReader(m_json);

                string json = sr.ReadToEnd();
                sr.Close();
                json = json.Replace("\"", "\\\"");

                return json;
            }
            catch (Exception ex)
            {
                DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + "ConvertArrayOfArrayToJson: EXCEPTION - " + ex.Message + "\n");
            }
            return "[]";
        }

        #region connections_history
        /// <summary>
        /// resultList is replaced only on an ok reply that parses. Otherwise it keeps whatever the
        /// caller passed, and the method returns false.
        /// </summary>
        internal static Boolean GetConnectionHistoryJson(ref List<NetworkContext> resultList)
        {
            string arg = "{ \"cmd\":\"ConnectionHistory\", \"art\":\"" + MAIN.Art() + "\" }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                ResponseForGetConnectionHistory scanresult = null;
                try
                {
                    DataContractJsonSerializer dcs = new DataContractJsonSerializer(typeof(ResponseForGetConnectionHistory));
                    MemoryStream m_json = new MemoryStream(Encoding.ASCII.GetBytes(responsetxt));

                    scanresult = (ResponseForGetConnectionHistory)dcs.ReadObject(m_json);
                }
                catch (Exception ex)
                {
                    DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + "JSON PARSER FAILED [" + USE_THIS_PIPE_NAME + "][" + responsetxt + "] " + ex.Message + "\n");
                }
                if (scanresult != null)
                {
                    // The parsed array is copied into a new List, so the caller does not share the
                    // deserialised array.
                    resultList = scanresult.historyObj.listctxs.ToList();
                    return (true);
                }
            }

            return (false);
        }

        /// <summary>
        /// Same reply type and parsing as GetConnectionHistoryJson, but for the
        /// ConnectedNetworkContext command.
        /// </summary>
        internal static Boolean GetConnectedNetworkContextJson(ref List<NetworkContext> resultList)
        {
            string arg = "{ \"cmd\":\"ConnectedNetworkContext\", \"art\":\"" + MAIN.Art() + "\" }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                ResponseForGetConnectionHistory scanresult = null;
                try
                {
                    DataContractJsonSerializer dcs = new DataContractJsonSerializer(typeof(ResponseForGetConnectionHistory));
                    MemoryStream m_json = new MemoryStream(Encoding.ASCII.GetBytes(responsetxt));

                    scanresult = (ResponseForGetConnectionHistory)dcs.ReadObject(m_json);
                }
                catch (Exception ex)
                {
                    DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + "JSON PARSER FAILED [" + USE_THIS_PIPE_NAME + "][" + responsetxt + "] " + ex.Message + "\n");
                }
                if (scanresult != null)
                {
                    resultList = scanresult.historyObj.listctxs.ToList();
                    return (true);
                }
            }

            return (false);
        }

        /// <summary>
        /// The return value says an ok reply arrived with a 0 return code. The result argument also
        /// needs "\"code\":0" in the reply, so true with result false means the server answered ok
        /// without that code.
        /// </summary>
        internal static Boolean RemoveNetworkContext(String NetworkId, ref Boolean result)
        {
            result = false;

            string arg = "{ \"cmd\":\"RemoveNetworkContext\", \"art\":\"" + MAIN.Art() + "\", \"networkid\":\"";
            arg += NetworkId;
            arg += "\" }";

            string responsetxt = "";
            if (SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt) == 0 && responsetxt.Contains("\"status\":\"ok\""))
            {
                if (responsetxt.Contains("\"code\":0"))
                {
                    result = true;
                }
                return (true);
            }

            return (false);
        }

        internal static Boolean ClearNetworkContextHistory()
        {
            // Built in two pieces that together read { "cmd":"ClearNetworkContextHistory",
            // "art":"…" }.
            string arg = "{ \"cmd\":\"ClearNetworkContextHistory\", \"art\":\"" + MAIN.Art();
            arg += "\" }";

            string responsetxt = "";
            if (SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt) == 0 && responsetxt.Contains("\"status\":\"ok\""))
            {
                return (true);
            }

            return (false);
        }

        #endregion

        /// <summary>
        /// On an ok reply that parses, the log field is decoded from Base64 and then from UTF-8
        /// into result; result is left untouched otherwise.
        /// </summary>
        static internal bool GetApplicationLog(ref string result)
        {
            string arg = "{ \"cmd\":\"AppLog\", \"art\":\"" + MAIN.Art() + "\" }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                ApplicationLogResponse jsonObject = null;
                try
                {
                    DataContractJsonSerializer dcs = new DataContractJsonSerializer(typeof(ApplicationLogResponse));
                    MemoryStream m_json = new MemoryStream(Encoding.ASCII.GetBytes(responsetxt));

                    jsonObject = (ApplicationLogResponse)dcs.ReadObject(m_json);
                }
                catch (Exception ex)
                {
                    DEBUG.DEBUG_OUT(DEBUG.DL_LOW, MAIN.DbgHdr + "JSON PARSER FAILED [" + USE_THIS_PIPE_NAME + "][" + responsetxt + "] " + ex.Message + "\n");
                }
                if (jsonObject != null)
                {
                    byte[] data = Convert.FromBase64String(jsonObject.log);
                    string decodedString = Encoding.UTF8.GetString(data, 0, data.Length);
                    result = decodedString;
                    return (true);
                }
            }

            return (false);
        }

        static internal bool SetLBEnable(Boolean enable)
        {
            string arg = "";
            // Both commands send value 0; the name field alone selects enable or disable.
            if(enable)
                arg = "{ \"cmd\":\"LBCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"EnableLBEngine\", \"value\":0 }";
            else
                arg = "{ \"cmd\":\"LBCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"DisableLBEngine\", \"value\":0 }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }

        /// <summary>
        /// LBCommand SetLBWeightMode with the mode in decimal; true only for an ok reply.
        /// </summary>
        static internal bool SetLBWeightMode(UInt64 mode)
        {
            string arg = "{ \"cmd\":\"LBCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"SetLBWeightMode\", \"value\":";
            arg += mode + " }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }

        static internal bool SetLBPaused(Boolean paused)
        {
            string arg = "";
            // Unlike SetLBEnable, the choice travels in value: 1 pauses and 0 resumes.
            if (paused)
                arg = "{ \"cmd\":\"LBCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"SetLBPaused\", \"value\":1 }";
            else
                arg = "{ \"cmd\":\"LBCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"SetLBPaused\", \"value\":0 }";
            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }

        /// <summary>
        /// This and the similar MiscCommand setters below send a name with a decimal value and
        /// return true only when the reply contains status ok. The SendPipeMessage return code is
        /// ignored.
        /// </summary>
        static internal bool SetIHS_Available(UInt64 mode)
        {
            string arg = "{ \"cmd\":\"MiscCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"IHS_Available\", \"value\":";
            arg += mode + " }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }
        static internal bool SetIHS_UnisonReady(UInt64 mode)
        {
            string arg = "{ \"cmd\":\"MiscCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"IHS_UnisonReady\", \"value\":";
            arg += mode + " }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }
        static internal bool SetIHS_FeatureEnable(UInt64 mode)
        {
            string arg = "{ \"cmd\":\"MiscCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"IHS_FeatureEnable\", \"value\":";
            arg += mode + " }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }
        static internal bool IHS_HotspotActivated(Boolean state, Boolean force_scan, String ssid)
        {
            string arg = "{ \"cmd\":\"MiscCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"IHS_HotspotActivated\", \"value\":";
            // The flag is sent as 1 or 0. A null or empty SSID leaves an empty string, and
            // force_scan is a JSON literal, for example `"value":1, "ssid":"", "force_scan":true
            // }`.
            arg += (ulong)(state ? 1 : 0) + ", \"ssid\":\"";
            if (ssid != null && ssid.Length > 0)
            {
                arg += MAIN.ToUnicodeString(ssid);
            }
            arg += "\", \"force_scan\":";
            arg += force_scan ? "true" : "false";
            arg += " }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }

        static internal bool IHS_HotspotConnected(String ssid)
        {
            string arg = "{ \"cmd\":\"MiscCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"IHS_HotspotConnected\", \"value\":";
            // value is always 1 here; only the SSID varies, and it is empty when null or empty.
            arg += (ulong)1 + ", \"ssid\":\"";
            if (ssid != null && ssid.Length > 0)
            {
                arg += MAIN.ToUnicodeString(ssid);
            }
            arg += "\" }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }

        static internal bool SetTorritixOptimizer(UInt64 mode)
        {
            // MiscCommand TorritixOptimizer with the mode in decimal.
            string arg = "{ \"cmd\":\"MiscCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"TorritixOptimizer\", \"value\":";
            arg += mode + " }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }

        static internal bool SetIgnoreVPN(UInt64 mode)
        {
            // MiscCommand IgnoreVPN with the mode in decimal.
            string arg = "{ \"cmd\":\"MiscCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"IgnoreVPN\", \"value\":";
            arg += mode + " }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }

        static internal bool SetBT1MKbps(UInt64 mode)
        {
            // MiscCommand BT1MKbps with the mode in decimal.
            string arg = "{ \"cmd\":\"MiscCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"BT1MKbps\", \"value\":";
            arg += mode + " }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }

        static internal bool SetIDET(UInt64 mode)
        {
            // MiscCommand IDET with the mode in decimal.
            string arg = "{ \"cmd\":\"MiscCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"IDET\", \"value\":";
            arg += mode + " }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }

        static internal bool ScoreDiffPercentage(UInt64 mode)
        {
            // Sends the number under the name SCOREDIFFPCT.
            string arg = "{ \"cmd\":\"MiscCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"SCOREDIFFPCT\", \"value\":";
            arg += mode + " }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }

        /// <summary>
        /// This overload sends MiscCommand ServiceEnable, unlike the (index, guid, enable)
        /// overload, which writes the Enabled value with WriteRegDW.
        /// </summary>
        static internal bool SetServiceEnable(UInt64 mode)
        {
            string arg = "{ \"cmd\":\"MiscCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"ServiceEnable\", \"value\":";
            arg += mode + " }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }
        static internal bool SetCBTEnable(UInt64 mode)
        {
            // MiscCommand CBTEnable with the mode in decimal.
            string arg = "{ \"cmd\":\"MiscCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"CBTEnable\", \"value\":";
            arg += mode + " }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }
        static internal bool SetEnableDCFilter(UInt64 mode)
        {
            // MiscCommand EnableDCFilter with the mode in decimal.
            string arg = "{ \"cmd\":\"MiscCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"EnableDCFilter\", \"value\":";
            arg += mode + " }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }

        static internal bool SetACMFilterCostNetwork(UInt64 mode)
        {
            // MiscCommand ACMFilterCostNetwork with the mode in decimal.
            string arg = "{ \"cmd\":\"MiscCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"ACMFilterCostNetwork\", \"value\":";
            arg += mode + " }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }

        static internal bool SetACMPreferFreeNetwork(UInt64 mode)
        {
            // MiscCommand ACMPreferFreeNetwork with the mode in decimal.
            string arg = "{ \"cmd\":\"MiscCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"ACMPreferFreeNetwork\", \"value\":";
            arg += mode + " }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }

        static internal bool SetACMFilterOverLimitNetwork(UInt64 mode)
        {
            // MiscCommand ACMFilterOverLimitNetwork with the mode in decimal.
            string arg = "{ \"cmd\":\"MiscCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"ACMFilterOverLimitNetwork\", \"value\":";
            arg += mode + " }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }

        static internal bool ClearNoInternet(String ssid, String bssid, String bandstr)
        {
            // An empty SSID sends an empty value string; the BSSID and band text are inserted as
            // given, between quotes.
            string arg = "{ \"cmd\":\"MiscCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"ClearNoInternet\", \"value\":\"";
            if (ssid.Length > 0)
            {
                arg += MAIN.ToUnicodeString(ssid);
            }
            arg += "\", \"bssid\":\"";
            arg += bssid;
            arg += "\", \"band\":\"";
            arg += bandstr;
            arg += "\" }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }

        static internal bool SetRoamingEnable(UInt64 mode)
        {
            // Sends the number under the name RoamingEnabled.
            string arg = "{ \"cmd\":\"MiscCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"RoamingEnabled\", \"value\":";
            arg += mode + " }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }

        static internal bool SetDBWMEnable(UInt64 mode)
        {
            // MiscCommand DBWMEnable with the mode in decimal.
            string arg = "{ \"cmd\":\"MiscCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"DBWMEnable\", \"value\":";
            arg += mode + " }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }

        static internal bool SetRTAudioMode(UInt64 mode)
        {
            // MiscCommand RTAudioMode with the mode in decimal.
            string arg = "{ \"cmd\":\"MiscCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"RTAudioMode\", \"value\":";
            arg += mode + " }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }

        static internal bool SetRTAudioModeMbps(UInt64 mode)
        {
            // MiscCommand RTAudioModeMbps with the mode in decimal.
            string arg = "{ \"cmd\":\"MiscCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"RTAudioModeMbps\", \"value\":";
            arg += mode + " }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }

        static internal bool SetDBWMProbeMonthBudgetMB(UInt64 mb)
        {
            // Sends the megabyte count in decimal under DBWMProbeMonthBudgetMB.
            string arg = "{ \"cmd\":\"MiscCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"DBWMProbeMonthBudgetMB\", \"value\":";
            arg += mb + " }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }
           
            return (false);
        }

        static internal bool GetIFScores(ref string result)
        {
            // Asks for IFScores with value 1. result is cut from the reply text by searching
            // rather than by JSON parsing, and the return value still depends only on status ok.
            string arg = "{ \"cmd\":\"MiscCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"IFScores\", \"value\":1 }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);

            result = "Error";
            try
            {
                // result stays "Error" unless each marker is found in turn. "\"IFScores\":" is 11
                // characters, so the search starts just after it. For example, a remainder "
                // [3,4]}" gives result " [3,4]}": the text up to and including the first "}" after
                // the first "]".
                int starti = responsetxt.IndexOf("\"IFScores\":");
                if (starti > 0) {
                    string substr1 = responsetxt.Substring(starti + 11);
                    int starti2 = substr1.IndexOf("[");
                    if (starti2 > 0)
                    {
                        int endi2 = substr1.IndexOf("]", starti2);
                        if (endi2 > 0) {
                            int endi3 = substr1.IndexOf("}", endi2);
                            if (endi3 > 0)
                            {
                                result = substr1.Substring(0, endi3 + 1);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DEBUG.DEBUG_OUT(DEBUG.DL_HIGH, MAIN.DbgHdr + "GetIFScores: EXCEPTION - " + ex.Message + "\n");
            }

            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }

        static internal bool ServiceVersion(ref string result)
        {
            // ServiceVersion with value 1. result receives the quoted text after the version key,
            // and the return value depends only on status ok.
            string arg = "{ \"cmd\":\"MiscCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"ServiceVersion\", \"value\":";
            int num = 1;
            arg += num;
            arg += " }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            try
            {
                // "\"version\":\"" is 11 characters, so the value starts right after its opening
                // quote and ends before the next quote. For example, "version":"abc" gives abc.
                // With no key found, result is left unchanged.
                int starti = responsetxt.IndexOf("\"version\":\"");
                if (starti > 0) {
                    string substr1 = responsetxt.Substring(starti + 11);
                    int starti2 = substr1.IndexOf("\"");
                    result = substr1.Substring(0, starti2);
                }
            }
            catch (Exception ex)
            {
                DEBUG.DEBUG_OUT(DEBUG.DL_HIGH, MAIN.DbgHdr + "ServiceVersion: EXCEPTION - " + ex.Message + "\n");
                result = "Command failed";
            }
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }

        static internal bool Diag1(int mode, string guid, int index, ref string result)
        {
            // Diag1 sends the mode as value plus idx and guid. result gets the text after
            // "\"diag\":", 7 characters, through the first "}", or "Command failed" if slicing
            // throws.
            string arg = "{ \"cmd\":\"MiscCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"Diag1\", \"value\":";
            arg += mode;
            arg += ", \"idx\":" + index + ", \"guid\":\"" + guid + "\" }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);

            try
            {
                int starti = responsetxt.IndexOf("\"diag\":");
                if (starti > 0) {
                    string substr1 = responsetxt.Substring(starti + 7);
                    int starti2 = substr1.IndexOf("}");
                    result = substr1.Substring(0, starti2 + 1);
                }
            }
            catch (Exception ex)
            {
                DEBUG.DEBUG_OUT(DEBUG.DL_HIGH, MAIN.DbgHdr + "Diag1: EXCEPTION - " + ex.Message + "\n");
                result = "Command failed";
            }

            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }

        static internal bool Diag2(int ifindex, string mac, ref string result)
        {
            // Diag2 sends the interface index as value and the MAC as given. result gets the text
            // after "\"diag2\":", 8 characters, through the first "}".
            string arg = "{ \"cmd\":\"MiscCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"Diag2\", \"value\":";
            arg += ifindex;
            arg += ", \"mac\":\"";
            arg += mac;
            arg += "\" }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);

            try
            {
                int starti = responsetxt.IndexOf("\"diag2\":");
                if (starti > 0) {
                    string substr1 = responsetxt.Substring(starti + 8);
                    int starti2 = substr1.IndexOf("}");
                    result = substr1.Substring(0, starti2 + 1);
                }
            }
            catch (Exception ex)
            {
                DEBUG.DEBUG_OUT(DEBUG.DL_HIGH, MAIN.DbgHdr + "Diag2: EXCEPTION - " + ex.Message + "\n");
                result = "Command failed";
            }

            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }
        static internal bool SetCacheDW(UInt64 mode)
        {
            // Sends the number under the name TelemetryConnectionsCSVFileSizeMB.
            string arg = "{ \"cmd\":\"MiscCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"TelemetryConnectionsCSVFileSizeMB\", \"value\":";
            arg += mode + " }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }

        static internal bool SetPOSTMode(UInt64 mode)
        {
            // MiscCommand POSTMode with the mode in decimal.
            string arg = "{ \"cmd\":\"MiscCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"POSTMode\", \"value\":";
            arg += mode + " }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }
        static internal bool SetSurvey1(UInt64 mode)
        {
            // Survey1, Survey2 and Survey3 differ only in the name they send; each passes the
            // number in decimal and checks for status ok.
            string arg = "{ \"cmd\":\"MiscCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"Survey1\", \"value\":";
            arg += mode + " }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }

        static internal bool SetSurvey2(UInt64 mode)
        {
            string arg = "{ \"cmd\":\"MiscCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"Survey2\", \"value\":";
            arg += mode + " }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }
        static internal bool SetSurvey3(UInt64 mode)
        {
            string arg = "{ \"cmd\":\"MiscCommand\", \"art\":\"" + MAIN.Art() + "\", \"name\":\"Survey3\", \"value\":";
            arg += mode + " }";

            string responsetxt = "";
            SendPipeMessage(USE_THIS_PIPE_NAME, arg, ref responsetxt);
            if (responsetxt.Contains("\"status\":\"ok\""))
            {
                return true;
            }

            return (false);
        }

        #endregion
    }
}
