/*
 * Serializes values into a growable memory stream, or parses them back out of a given byte array.
 * The constructor decides whether an instance writes or reads. Ints are written as four bytes.
 * Byte arrays and strings are written as an int length followed by their bytes, so reads must come
 * in the same order as the writes.
 */
using System.IO;
using System.Text;

namespace TordeZo
{
    /// <summary>
    /// Reads and writes ints, and strings and byte arrays each after its length as an int.
    /// </summary>
    public class ByteBuffer
    {
        private MemoryStream _stream;
        private BinaryWriter _writer;
        private BinaryReader _reader;

        /// <summary>
        /// Write mode only: no reader is created here, so the read methods need an instance built
        /// from a byte array.
        /// </summary>
        public ByteBuffer()
        {
            _stream = new MemoryStream();
            _writer = new BinaryWriter(_stream);
        }

        /// <summary>
        /// Read mode only: no writer is created, so the write methods need the parameterless
        /// constructor.
        /// </summary>
        public ByteBuffer(byte[] data)
        {
            _stream = new MemoryStream(data);
            _reader = new BinaryReader(_stream);
        }

        public void WriteInt(int value)
        {
            _writer.Write(value);
        }

        public void WriteBytes(byte[] value)
        {
            // The length goes first so ReadBytes knows how many bytes to take back.
            _writer.Write(value.Length);
            _writer.Write(value);
        }

        public void WriteString(string value)
        {
            // The prefix counts UTF-8 bytes, not characters, so "é" is written as length 2
            // followed by two bytes.
            WriteBytes(Encoding.UTF8.GetBytes(value));
        }

        public int ReadInt()
        {
            return _reader.ReadInt32();
        }

        public byte[] ReadBytes()
        {
            return _reader.ReadBytes(ReadInt());
        }

        /// <summary>
        /// Gives "" at the end of the data.
        /// </summary>
        public string ReadString()
        {
            // Once every byte has been read, this returns "" instead of trying to read another
            // length prefix.
            if (_stream.Position >= _stream.Length) return string.Empty;
            return Encoding.UTF8.GetString(ReadBytes());
        }

        public byte[] ToBytes()
        {
            // Flushes the writer first so that any buffered bytes are in the stream before it is
            // copied.
            if (_writer != null) _writer.Flush();
            return _stream.ToArray();
        }

        public void Close()
        {
            if (_writer != null) _writer.Close();
            if (_reader != null) _reader.Close();
            _stream.Close();
        }
    }
}
