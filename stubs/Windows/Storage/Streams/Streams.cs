// Stand-in for the Windows Runtime types in Windows.Storage.Streams (not on Mono): a byte buffer, an output stream
// that hands each stored block to its owner, and the DataWriter/DataReader over them.
using System;
using System.Text;
using System.Threading.Tasks;

namespace Windows.Storage.Streams
{
    public enum UnicodeEncoding { Utf8, Utf16LE, Utf16BE }

    public interface IBuffer
    {
        uint Length { get; }
    }

    internal class Buffer : IBuffer
    {
        internal Buffer(byte[] bytes) { Bytes = bytes; }
        internal byte[] Bytes { get; }
        public uint Length => (uint)Bytes.Length;
    }

    public interface IOutputStream
    {
        Task WriteAsync(byte[] bytes);
    }

    public sealed class DataWriter : IDisposable
    {
        private IOutputStream _stream;
        private readonly System.IO.MemoryStream _memoryStream = new System.IO.MemoryStream();

        public DataWriter(IOutputStream outputStream) { _stream = outputStream; }

        public uint WriteString(string value)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            _memoryStream.Write(bytes, 0, bytes.Length);
            return (uint)bytes.Length;
        }

        public async Task<uint> StoreAsync()
        {
            byte[] bytes = _memoryStream.ToArray();
            _memoryStream.SetLength(0);
            await _stream.WriteAsync(bytes);
            return (uint)bytes.Length;
        }

        public IOutputStream DetachStream()
        {
            IOutputStream stream = _stream;
            _stream = null;
            return stream;
        }

        public void Dispose() { _memoryStream.Dispose(); }
    }

    public sealed class DataReader : IDisposable
    {
        private readonly byte[] _bytes;
        private int _iPosition;

        internal DataReader(byte[] bytes) { _bytes = bytes; }

        public static DataReader FromBuffer(IBuffer buffer) { return new DataReader(((Buffer)buffer).Bytes); }

        public UnicodeEncoding UnicodeEncoding { get; set; }

        public uint UnconsumedBufferLength => (uint)(_bytes.Length - _iPosition);

        public void ReadBytes(byte[] value)
        {
            Array.Copy(_bytes, _iPosition, value, 0, value.Length);
            _iPosition += value.Length;
        }

        public string ReadString(uint codeUnitCount)
        {
            Encoding encoding = UnicodeEncoding == UnicodeEncoding.Utf8 ? Encoding.UTF8 : UnicodeEncoding == UnicodeEncoding.Utf16LE ? Encoding.Unicode : Encoding.BigEndianUnicode;
            string strResult = encoding.GetString(_bytes, _iPosition, (int)codeUnitCount);
            _iPosition += (int)codeUnitCount;
            return strResult;
        }

        public void Dispose() { }
    }
}
