/*
 * Sends one-shot ON or OFF light-effect commands to a WebSocket server on the local loopback
 * address. Each send holds _lockIsBusy while it tries every configured port at once and waits for
 * all attempts. If an attempt connects, the send writes one UTF-8 text message and then closes the
 * socket. Connection state lives in static fields because the socket event handlers are shared,
 * and the Closed handler clears that state. Close raises _bWaitingToClose so that a send in
 * progress skips its remaining steps, then takes the lock and sends a final OFF itself.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Win32;
using System.Management;
using Windows.Networking.Sockets;
using Windows.Storage.Streams;
using EvroTia;
using ZalriRa;
using System.Windows.Forms;
using Windows.ApplicationModel.Background;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Devices.Bluetooth;
using Windows.Devices.Enumeration;
using System.Collections.Generic;
using System.Text;

namespace ObriVik
{
    public class AlririoLightEffectWebsocket : IAlririoLightEffectWebsocket
    {
        public enum SEND_REQUEST_TYPE
        {
            LIGHT_EFFECT_ON = 1,
            LIGHT_EFFECT_OFF = 2
        }

        private const string STR_SERVER_ADDRESS = "127.0.0.1";
        /// <summary>
        /// Together with SERVER_PORT_MAX this gives an inclusive range, so five ports, 55995 to
        /// 55999, are tried on every send.
        /// </summary>
        private const UInt16 SERVER_PORT_MIN = 55995;
        private const UInt16 SERVER_PORT_MAX = 55999;

        // NOTE:  These need to be static.  The Api doesn't allow for pointers in the event receipt
        //        so unsure how this SHOULD work....
        private static volatile bool _bConnected = false;
        /// <summary>
        /// Used only in log messages, and CloseSocket clears it.
        /// </summary>
        private static Uri _uriConnected = null;
        private static MessageWebSocket _messageWebSocket = null;
        private static DataWriter _dataWriter = null;

        /// <summary>
        /// Held by each public send, by Close, and by the Closed handler around Disconnect, so each
        /// connect, send and disconnect sequence runs alone.
        /// </summary>
        private static object _lockIsBusy = new object();

        /// <summary>
        /// True from the start of Close until Close gets the lock. While it is set,
        /// SendLightEffectNotification, the Connect loop and SendRequest skip their work.
        /// </summary>
        private static volatile bool _bWaitingToClose = false; 

        public void Close()
        {
            _bWaitingToClose = true;
            ETWController.LOG(ETW_PROVIDER_NAME.OBRIVIK, "AlririoLightEffect waiting to close");

            try
            {
                lock (_lockIsBusy)
                {
                    // Cleared so that Close's own final OFF is not skipped.
                    _bWaitingToClose = false;
                    ETWController.LOG(ETW_PROVIDER_NAME.OBRIVIK, "AlririoLightEffect close START");
                    // Any exception here is caught below and logged as a failed OFF.
                    SendLightEffectNotification(SEND_REQUEST_TYPE.LIGHT_EFFECT_OFF);
                }
            }
            catch { ETWController.LOG_E(ETW_PROVIDER_NAME.OBRIVIK, "AlririoLigtEffect SendLightOFF FAILED"); }

            ETWController.LOG(ETW_PROVIDER_NAME.OBRIVIK, "AlririoLightEffect close FINISHED");
        }

        public void SendLightON()
        {
            try
            {
                lock (_lockIsBusy)
                {
                    SendLightEffectNotification(SEND_REQUEST_TYPE.LIGHT_EFFECT_ON);
                }
            }
            catch { ETWController.LOG_E(ETW_PROVIDER_NAME.OBRIVIK, "AlririoLigtEffect SendLightON FAILED"); }
        }

        public void SendLightOFF()
        {
            try
            {
                lock (_lockIsBusy)
                {
                    SendLightEffectNotification(SEND_REQUEST_TYPE.LIGHT_EFFECT_OFF);
                }
            }
            catch { ETWController.LOG_E(ETW_PROVIDER_NAME.OBRIVIK, "AlririoLigtEffect SendLightOFF FAILED"); }
        }

        private void SendLightEffectNotification(SEND_REQUEST_TYPE ResponseType)
        {
            if (!_bWaitingToClose)
            {
                // Any type other than ON is logged as OFF.
                string strType = ResponseType == SEND_REQUEST_TYPE.LIGHT_EFFECT_ON ? "ON" : "OFF";
                ETWController.LOG(ETW_PROVIDER_NAME.OBRIVIK, "AlririoLightEffect - SendLight" + strType + " START");

                // connect to websocket and send ON/OFF REQUEST
                Connect();
                // Set by whichever ConnectAsync succeeded; if none did, nothing was stored, so
                // nothing is sent and no disconnect is needed.
                if (_bConnected)
                {
                    SendRequest(ResponseType);
                    // Closing right after the send means each command uses a fresh connection.
                    Disconnect();
                }

                ETWController.LOG(ETW_PROVIDER_NAME.OBRIVIK, "AlririoLightEffect - SendLight" + strType + " FINISHED");
            }
        }

        private void Connect()
        {
            List<Task> lstTasks = new List<Task>();
            // The loop stops starting new attempts once a connection is marked or Close is
            // waiting; attempts already started run to completion before WaitAll returns.
            for (UInt16 uPort = SERVER_PORT_MIN; uPort <= SERVER_PORT_MAX; uPort++)
            {
                string strAddr = STR_SERVER_ADDRESS + ":" + uPort;
                Uri uriServer = new Uri("ws://" + strAddr);
                if (!_bConnected && !_bWaitingToClose)
                {
                    Task newTask = ConnectAsync(uriServer);
                    lstTasks.Add(newTask);
                }
            }
            // Wait for tasks to finish
            Task.WaitAll(lstTasks.ToArray());
        }

        private async Task ConnectAsync(Uri uri)
        {
            ETWController.LOG(ETW_PROVIDER_NAME.OBRIVIK, string.Format("AlririoLightEffect - Connecting to uri <{0}>", uri));

            MessageWebSocket messageWebSocket = new MessageWebSocket();
            // Frames are sent as UTF-8 text, which matches the string that SendRequest builds.
            messageWebSocket.Control.MessageType = SocketMessageType.Utf8;
            messageWebSocket.MessageReceived += MessageWebSocket_MessageReceived;
            messageWebSocket.Closed += MessageWebSocket_OnClosed;

            try
            {
                // Instatiate "Writer" stream for sending.
                DataWriter dataWriter = new DataWriter(messageWebSocket.OutputStream);
                // Throws when nothing is listening on that port; the catch then disposes the
                // socket and leaves the shared state unchanged.
                await messageWebSocket.ConnectAsync(uri);

                // NOTE:  These are inside the try because we don't think a static "Isconnected"
                //        will work as we wish because the Api doesn't let us add a pointer ONLY
                //        a static handler... this means OUR code CAN be connected, but on "MessageWebSocket_OnClosed"
                //        we know that THAT particular CLIENT isn't connected any more... so we have to do it all
                //        static...  badly... ugh...      
                _bConnected = true;
                ETWController.LOG(ETW_PROVIDER_NAME.OBRIVIK, string.Format("AlririoLightEffect ConnectAsync SUCCESS ; uri == {0}", uri));
                // Publishes this socket and writer in the static fields that SendAsync,
                // CloseSocket and the Closed handler use.
                _messageWebSocket = messageWebSocket;
                _uriConnected = uri;
                _dataWriter = dataWriter;
            }
            catch
            {
                // back out changes...
                messageWebSocket.Dispose();
                messageWebSocket = null;
            }
        }

        private void Disconnect()
        {
            // Cleared first so that the next send connects again.
            _bConnected = false;
            ETWController.LOG(ETW_PROVIDER_NAME.OBRIVIK, string.Format("AlririoLightEffect - Disconnecting from {0}...", _uriConnected));
            CloseSocket();
        }

        private void CloseSocket()
        {
            // Close (dis-connect)
            if (_dataWriter != null)
            {
                try
                {
                    // The stream is detached first, so disposing the writer does not also close
                    // the socket's output stream.
                    _dataWriter.DetachStream();
                    _dataWriter.Dispose();
                    _dataWriter = null;
                }
                catch { }
            }

            if (_messageWebSocket != null)
            {
                try
                {
                    // 1000 is the WebSocket status code for a normal closure.
                    _messageWebSocket.Close(1000, "Closed due to user request");
                    _messageWebSocket.Dispose();
                    _messageWebSocket = null;
                }
                catch { }
            }

            if (_uriConnected != null)
            {
                _uriConnected = null;
            }
        }

        private void SendRequest(SEND_REQUEST_TYPE ResponseType)
        {
            if (!_bWaitingToClose)
            {
                ETWController.LOG(ETW_PROVIDER_NAME.OBRIVIK, string.Format("AlririoLightEffect sending request to {0}", _uriConnected));

                StringBuilder sb = new StringBuilder();
                // The message is the "ALRIRIO" text followed by a JSON-like object, for example
                // ALRIRIO{"Function": "SET_ULTRON_LIGHTING_EFFECT"}.
                sb.Append("ALRIRIO{");
                // A type other than ON or OFF gives the message ALRIRIO{}.
                if (ResponseType == SEND_REQUEST_TYPE.LIGHT_EFFECT_ON)
                {
                    sb.Append(@"""Function"": ""SET_ULTRON_LIGHTING_EFFECT"""); // ON
                }
                else if (ResponseType == SEND_REQUEST_TYPE.LIGHT_EFFECT_OFF)
                {
                    sb.Append(@"""Function"": ""TERMINATE_ULTRON_LIGHTING_EFFECT"""); // OFF
                }
                sb.Append("}");

                // keep open but this might be problematic in giving time for other stuff to occur
                Task dataTask = SendAsync(sb.ToString()); // await not allowed in synchroneous callers...
                // Blocks the caller, which holds _lockIsBusy, until the write completes, so
                // Disconnect cannot close the socket mid-write.
                dataTask.Wait();
            }
        }

        private async Task SendAsync(string Msg)
        {
            try
            {
                // A null writer means no connection was published, so the message is dropped.
                if (_dataWriter != null && Msg != null)
                {
                    _dataWriter.WriteString(Msg);
                    await _dataWriter.StoreAsync(); // not sure we need to await...
                }
            }
            catch
            {
                ETWController.LOG_E(ETW_PROVIDER_NAME.OBRIVIK, "ERROR: AlririoLightEffect SendAsync FAILED");
            }
        }

        /// <summary>
        /// Replies are only parsed for logging and change no state.
        /// </summary>
        private void MessageWebSocket_MessageReceived(MessageWebSocket sender, MessageWebSocketMessageReceivedEventArgs args)
        {
            using (DataReader dataReader = args.GetDataReader())
            {
                dataReader.UnicodeEncoding = Windows.Storage.Streams.UnicodeEncoding.Utf8;
                try
                {
                    string strRead = dataReader.ReadString(dataReader.UnconsumedBufferLength);
                    // ex:  {"Results":"SUCC","Function":"SET_NOTIFY_LIGHTING_EFFECT"}
                    string[] vec = strRead.Split(',');

                    // For the example below, vec[0] is {"Results":"SUCC" and splitting it on ':'
                    // makes results[1] "SUCC" with its quotes, which the trim then strips.
                    string[] results = vec[0].Split(':');
                    // The trim removes spaces, quotes, braces, tabs and newlines from both ends,
                    // so the closing brace of the last field disappears too.
                    string SucessStatus = results[1].Trim(new char[] { ' ', '"', '}', '\t', '\n' });

                    string[] function = vec[1].Split(':');
                    string FunctionType = function[1].Trim(new char[] { ' ', '"', '}', '\t', '\n' });

                    ETWController.LOG(ETW_PROVIDER_NAME.OBRIVIK,
                        "AlririoLightEffect Recv --> results: " + SucessStatus + ", function: " + FunctionType + " <--");
                }
                catch
                {
                    // A reply with no comma or no colon makes an index go out of range and ends up
                    // here.
                    ETWController.LOG_E(ETW_PROVIDER_NAME.OBRIVIK, "ERROR: AlririoLightEffect read and parse recv results FAILED");
                }
            }
        }

        private void MessageWebSocket_OnClosed(Windows.Networking.Sockets.IWebSocket sender, WebSocketClosedEventArgs args)
        {
            // Compares references with the socket currently published, so a Closed event from an
            // older, already disposed socket is ignored.
            if (_messageWebSocket == sender) // might be false if we disconnectd and closed down just after a re-connect... should be OK too...
            {
                ETWController.LOG_I(ETW_PROVIDER_NAME.OBRIVIK, "AlririoLightEffect Event OnClosed");
                // Waits for any send that holds the lock to finish before clearing the shared
                // state.
                lock (_lockIsBusy)
                {
                    Disconnect();
                }
            }
        }
    }
}
