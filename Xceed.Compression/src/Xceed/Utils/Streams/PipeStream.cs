/*
 * Single-slot pipe between a writing thread and a reading thread. Write posts the caller's array
 * under the WriteEvent lock and sets ReadEvent. Read blocks on ReadEvent, copies from the posted
 * slice and clears the slot once it is used up. If the post asked to wait, the writer blocks on
 * WriteEvent until a read takes the last byte. SignalEndOfData posts an empty buffer, so the next
 * read copies nothing and marks the end; a later Write clears that mark.
 */
using System;
using System.IO;
using System.Threading;

namespace Xceed.Utils.Streams
{
  #region PipeStream Class
  internal class PipeStream : Stream
  {
    protected static readonly byte[] EmptyBuffer = new byte[ 0 ];

    /// <summary>
    /// Holds the writer's own array rather than a copy, which is why a waiting Write keeps it
    /// unchanged until it is used; null means nothing is posted.
    /// </summary>
    protected byte[] Buffer;
    protected int Offset;
    protected int Count;
    protected bool Wait;
    protected bool EndOfStream;
    /// <summary>
    /// ReadEvent is manual-reset, so it stays set while part of a buffer remains; WriteEvent is
    /// auto-reset and is also the lock guarding the shared fields.
    /// </summary>
    protected ManualResetEvent ReadEvent;
    protected AutoResetEvent WriteEvent;
    private bool m_disposed;

    public PipeStream()
    {
      ReadEvent = new ManualResetEvent( false );
      WriteEvent = new AutoResetEvent( false );
    }

    public virtual void SignalEndOfData()
    {
      this.SignalEndOfData( true );
    }

    public virtual void SignalEndOfData( bool wait )
    {
      lock( WriteEvent )
      {
        this.Buffer = EmptyBuffer;
        this.Offset = 0;
        this.Count = 0;
        this.Wait = wait;
        // Set under the lock, so a reader that has just drained the previous buffer cannot reset
        // the event after this post.
        this.ReadEvent.Set();
      }

      // The caller blocks until some Read takes the empty post and returns 0.
      if( wait )
        this.WriteEvent.WaitOne();
    }

    protected override void Dispose( bool disposing )
    {
      if( !m_disposed )
      {
        m_disposed = true;

        try
        {
          // An empty post plus both events set lets a blocked reader see the end and a blocked
          // writer return before the events are closed.
          if( disposing )
          {
            this.Buffer = EmptyBuffer;
            this.Offset = 0;
            this.Count = 0;
            this.Wait = false;
            this.WriteEvent.Set();
            this.ReadEvent.Set();
            this.ReadEvent.Close();
            this.WriteEvent.Close();
          }

          ReadEvent = null;
          WriteEvent = null;
        }
        finally
        {
          base.Dispose( disposing );
        }
      }
    }

    #region Stream Members
    public override bool CanRead
    {
      get
      {
        return true;
      }
    }

    public override bool CanSeek
    {
      get
      {
        return false;
      }
    }

    public override bool CanWrite
    {
      get
      {
        return true;
      }
    }

    public override void Flush()
    {
    }

    public override long Length
    {
      get
      {
        throw new NotSupportedException();
      }
    }

    public override long Position
    {
      get
      {
        throw new NotSupportedException();
      }
      set
      {
        throw new NotSupportedException();
      }
    }

    public override long Seek( long offset, SeekOrigin origin )
    {
      throw new NotSupportedException();
    }

    public override void SetLength( long value )
    {
      throw new NotSupportedException();
    }

    public override int Read( byte[] buffer, int offset, int count )
    {
      int remaining;
      return this.Read( buffer, offset, count, out remaining );
    }

    public int Read( byte[] buffer, int offset, int count, out int remaining )
    {
      // Once an empty post has been read, every later call returns 0 without blocking until a new
      // Write arrives.
      if( m_disposed || this.EndOfStream || count <= 0 )
      {
        remaining = 0;
        return 0;
      }

      this.ReadEvent.WaitOne();

      int bytesCopied;
      bool wait;

      lock( this.WriteEvent )
      {
        // Example: a 10-byte post read with count 4 returns 4, 4, then 2; the third read clears
        // the slot and resets ReadEvent.
        bytesCopied = Math.Min( count, this.Count );
        System.Buffer.BlockCopy( this.Buffer, this.Offset, buffer, offset, bytesCopied );
        this.Offset += bytesCopied;
        this.Count -= bytesCopied;
        remaining = this.Count;
        wait = this.Wait;

        if( remaining <= 0 )
        {
          this.Buffer = null;
          this.Offset = 0;
          this.Count = 0;
          // Reset under the lock, so a buffer a writer posts right after is still signalled.
          this.ReadEvent.Reset();
        }

        // Only an empty post, from SignalEndOfData or Dispose, gives zero here, because Write
        // returns early when count is zero or less.
        if( bytesCopied <= 0 )
          this.EndOfStream = true;
      }

      // The writer is woken only after its whole buffer is consumed.
      if( remaining <= 0 && wait )
        this.WriteEvent.Set();

      return bytesCopied;
    }

    public override void Write( byte[] buffer, int offset, int count )
    {
      this.Write( buffer, offset, count, true );
    }

    public void Write( byte[] buffer, int offset, int count, bool wait )
    {
      if( m_disposed )
        return;

      int bufferLength = ( buffer == null ) ? 0 : buffer.Length;

      if( buffer == null || count <= 0 || bufferLength <= 0 )
        return;

      // Offset plus count is checked against the array length, so a slice that runs past the end
      // throws.
      if( offset >= bufferLength || offset + count > bufferLength )
        throw new ArgumentException();

      lock( this.WriteEvent )
      {
        this.Buffer = buffer;
        this.Offset = offset;
        this.Count = count;
        this.Wait = wait;
        this.EndOfStream = false;
        this.ReadEvent.Set();
      }

      if( wait )
        this.WriteEvent.WaitOne();
    }
    #endregion
  }
  #endregion Class PipeStream
}
