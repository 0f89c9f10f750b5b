// Stand-in for the Windows Runtime types in Windows.Networking.Sockets (not on Mono): a message web socket over
// System.Net.WebSockets.ClientWebSocket; each stored DataWriter block goes out as one message.
using System;
using System.IO;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;
using Windows.Storage.Streams;

namespace Windows.Networking.Sockets
{
    public enum SocketMessageType { Binary, Utf8 }

    public interface IWebSocket : IDisposable
    {
        IOutputStream OutputStream { get; }
        void Close(ushort code, string reason);
    }

    public class MessageWebSocketControl
    {
        public SocketMessageType MessageType { get; set; }
    }

    public class MessageWebSocketMessageReceivedEventArgs
    {
        private readonly byte[] _bytes;
        internal MessageWebSocketMessageReceivedEventArgs(byte[] bytes) { _bytes = bytes; }
        public DataReader GetDataReader() { return new DataReader(_bytes); }
    }

    public class WebSocketClosedEventArgs { }

    public sealed class MessageWebSocket : IWebSocket, IOutputStream
    {
        private readonly ClientWebSocket _clientWebSocket = new ClientWebSocket();

        public MessageWebSocketControl Control { get; } = new MessageWebSocketControl();
        public event Action<MessageWebSocket, MessageWebSocketMessageReceivedEventArgs> MessageReceived;
        public event Action<IWebSocket, WebSocketClosedEventArgs> Closed;
        public IOutputStream OutputStream => this;

        public async Task ConnectAsync(Uri uri)
        {
            await _clientWebSocket.ConnectAsync(uri, CancellationToken.None);
            Task receiving = ReceiveAsync();
        }

        async Task IOutputStream.WriteAsync(byte[] bytes)
        {
            WebSocketMessageType type = Control.MessageType == SocketMessageType.Utf8 ? WebSocketMessageType.Text : WebSocketMessageType.Binary;
            await _clientWebSocket.SendAsync(new ArraySegment<byte>(bytes), type, true, CancellationToken.None);
        }

        private async Task ReceiveAsync()
        {
            byte[] buffer = new byte[4096];
            try
            {
                while (_clientWebSocket.State == WebSocketState.Open)
                {
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        WebSocketReceiveResult result;
                        do
                        {
                            result = await _clientWebSocket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
                            memoryStream.Write(buffer, 0, result.Count);
                        } while (!result.EndOfMessage);
                        if (result.MessageType == WebSocketMessageType.Close)
                        {
                            Closed?.Invoke(this, new WebSocketClosedEventArgs());
                            return;
                        }
                        MessageReceived?.Invoke(this, new MessageWebSocketMessageReceivedEventArgs(memoryStream.ToArray()));
                    }
                }
            }
            catch (Exception) { }
        }

        public void Close(ushort code, string reason)
        {
            if (_clientWebSocket.State == WebSocketState.Open)
            {
                _clientWebSocket.CloseOutputAsync((WebSocketCloseStatus)code, reason, CancellationToken.None).Wait();
            }
        }

        public void Dispose() { _clientWebSocket.Dispose(); }
    }
}
