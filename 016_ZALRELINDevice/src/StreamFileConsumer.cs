using System;
using System.IO;

namespace ZALRELIN.Device
{
    /// <summary>
    /// A consumer that writes into a stream its caller owns, from the stream's current position.
    /// Closing the stream that Create returns only flushes: the caller's stream stays open.
    /// </summary>
    public class StreamFileConsumer : IFileConsumer
    {
        private readonly Stream stream;

        public StreamFileConsumer(Stream stream)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");
            this.stream = stream;
        }

        public Stream Create(FileOptions options)
        {
            return new KeptOpenStream(stream);
        }

        private class KeptOpenStream : Stream
        {
            private readonly Stream inner;

            public KeptOpenStream(Stream inner)
            {
                this.inner = inner;
            }

            public override bool CanRead { get { return inner.CanRead; } }
            public override bool CanSeek { get { return inner.CanSeek; } }
            public override bool CanWrite { get { return inner.CanWrite; } }
            public override long Length { get { return inner.Length; } }

            public override long Position
            {
                get { return inner.Position; }
                set { inner.Position = value; }
            }

            public override void Flush()
            {
                inner.Flush();
            }

            public override int Read(byte[] buffer, int offset, int count)
            {
                return inner.Read(buffer, offset, count);
            }

            public override long Seek(long offset, SeekOrigin origin)
            {
                return inner.Seek(offset, origin);
            }

            public override void SetLength(long value)
            {
                inner.SetLength(value);
            }

            public override void Write(byte[] buffer, int offset, int count)
            {
                inner.Write(buffer, offset, count);
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing && inner.CanWrite)
                    inner.Flush();
                base.Dispose(disposing);
            }
        }
    }
}
