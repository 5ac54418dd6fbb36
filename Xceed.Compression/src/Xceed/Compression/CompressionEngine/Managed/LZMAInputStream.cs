/*
 * Pipe stream that adds two things to reading: it signals an outside wait handle once a posted
 * buffer has been used up, and it keeps a running count of bytes read.
 */
using System;
using System.Threading;

using Xceed.Utils.Streams;

namespace Xceed.Compression.CompressionEngine.Managed
{
  internal class LZMAInputStream : PipeStream
  {
    public EventWaitHandle WaitHandle;
    public UInt64 TotalReadCount;
    protected bool InitialRead;

    public LZMAInputStream( EventWaitHandle waitHandle )
    {
      this.WaitHandle = waitHandle;

      this.InitialRead = true;
    }

    public override int Read( byte[] buffer, int offset, int count )
    {
      // Buffer is null only after an earlier read used up a whole post, so the handle is set to
      // ask for more input before this read blocks; the first read skips it.
      if( this.Buffer == null && !this.InitialRead )
        this.WaitHandle.Set();

      int remaining;
      int bytesRead = this.Read( buffer, offset, count, out remaining );

      this.InitialRead = false;
      this.TotalReadCount += ( UInt64 )bytesRead;

      return bytesRead;
    }
  }
}
