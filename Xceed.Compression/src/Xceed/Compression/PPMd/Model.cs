using System;
using System.IO;
using System.Threading;
using SharpCompress.Compressors.PPMd;

namespace Xceed.Compression.PPMd
{
  /// <summary>
  /// PPMd variant I model of the given size in MB. The coding is handed on to SharpCompress's
  /// PpmdStream, one per run: a run is encoded until endOfData, or decoded until its end marker.
  /// </summary>
  internal class Model : IDisposable
  {
    public Model( int allocatorSize )
    {
      m_allocatorSize = allocatorSize;
      m_state = ModelState.DecodeNewRun;
    }

    public ModelState DecoderState
    {
      get
      {
        return m_state;
      }
    }

    public void InitializeEncode( int modelOrder, ModelRestorationMethod method )
    {
      m_modelOrder = modelOrder;
      m_method = method;
    }

    public void Encode( Stream target, byte[] buffer, int offset, int count, bool endOfData )
    {
      if( m_encoder == null )
      {
        m_output = new OutputStream();
        m_encoder = new PpmdStream( this.CreateProperties(), m_output, true );
      }

      // Output comes as it is coded, so each call's output goes to that call's target.
      m_output.Target = target;
      try
      {
        m_encoder.Write( buffer, offset, count );

        if( endOfData )
        {
          // Disposing writes the end marker and flushes; the next call starts a new run.
          m_encoder.Dispose();
          m_encoder = null;
        }
      }
      finally
      {
        m_output.Target = null;
      }
    }

    public void InitializeDecode( Stream source, int modelOrder, ModelRestorationMethod method )
    {
      m_modelOrder = modelOrder;
      m_method = method;

      if( m_input == null )
      {
        m_input = new InputQueue();
      }

      m_input.Append( source );

      // The decoder reads its first 4 bytes when it is made; with fewer the run waits for input.
      if( m_input.Available >= 4 )
      {
        m_decoder = new PpmdStream( this.CreateProperties(), m_input, false );
        m_state = ModelState.Decoding;
      }
    }

    public void Decode( Stream target, Stream source, ref bool endOfData )
    {
      m_input.Append( source );
      m_input.EndOfData = endOfData;

      // The decoder cannot wait for input, so it runs on its own thread, which each call lets run
      // until it has used all the input: the end marker is decoded by the call that gave it.
      m_target = target;
      if( m_worker == null )
      {
        m_worker = new Thread( new ThreadStart( DecodeThread ) );
        m_worker.Name = "PPMdDecompress";
        m_worker.IsBackground = true;
        m_worker.Start();
      }
      else
      {
        m_input.Given.Release();
      }

      m_input.Used.Wait();
      m_target = null;
      if( !m_ended )
        return;

      // The run has ended. At its end marker the bytes not used go back to this call's source: the
      // decoder used all the input of earlier calls before they returned.
      Exception error = m_error;
      if( error == null && m_input.Available > 0 )
      {
        source.Position -= m_input.Available;
      }

      m_decoder = null;
      m_input = null;
      m_worker = null;
      m_error = null;
      m_ended = false;
      m_state = ModelState.DecodeNewRun;
      if( error != null )
        throw error;

      endOfData = true;
    }

    public void Dispose()
    {
      // An unfinished encoder is dropped, not disposed, which would write an end marker.
      m_encoder = null;
      m_output = null;
      // A decoder thread waiting for input finds the data ended and stops.
      if( m_worker != null )
      {
        m_input.EndOfData = true;
        m_input.Given.Release();
      }

      m_decoder = null;
      m_input = null;
      m_worker = null;
    }

    private PpmdProperties CreateProperties()
    {
      // The two ZIP header bytes; each PpmdProperties allocates the model's memory.
      int size = m_allocatorSize - 1;
      return new PpmdProperties( new byte[] { (byte)( ( size << 4 ) | ( m_modelOrder - 1 ) ), (byte)( ( (int)m_method << 4 ) | ( size >> 4 ) ) } );
    }

    private void DecodeThread()
    {
      PpmdStream decoder = m_decoder;
      InputQueue input = m_input;
      try
      {
        byte[] symbol = new byte[ 1 ];
        while( decoder.Read( symbol, 0, 1 ) != 0 )
        {
          m_target.WriteByte( symbol[ 0 ] );
        }
      }
      catch( Exception ex )
      {
        // Handed to the calling thread, which throws it.
        m_error = ex;
      }
      finally
      {
        m_ended = true;
        input.Used.Release();
      }
    }

    private int m_allocatorSize;
    private int m_modelOrder;
    private ModelRestorationMethod m_method;
    private ModelState m_state;

    private PpmdStream m_encoder;
    private OutputStream m_output;
    private PpmdStream m_decoder;
    private InputQueue m_input;
    private Thread m_worker;
    private Stream m_target;
    private Exception m_error;
    private bool m_ended;

    #region OutputStream Class

    /// <summary>
    /// Passes the encoder's output on to the target of the current call.
    /// </summary>
    private class OutputStream : Stream
    {
      public Stream Target;

      public override bool CanRead { get { return false; } }
      public override bool CanSeek { get { return false; } }
      public override bool CanWrite { get { return true; } }
      public override long Length { get { throw new NotSupportedException(); } }
      public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }

      public override void Flush()
      {
        this.Target.Flush();
      }

      public override int Read( byte[] buffer, int offset, int count ) { throw new NotSupportedException(); }
      public override long Seek( long offset, SeekOrigin origin ) { throw new NotSupportedException(); }
      public override void SetLength( long value ) { throw new NotSupportedException(); }

      public override void Write( byte[] buffer, int offset, int count )
      {
        this.Target.Write( buffer, offset, count );
      }

      public override void WriteByte( byte value )
      {
        this.Target.WriteByte( value );
      }
    }

    #endregion

    #region InputQueue Class

    /// <summary>
    /// Holds the compressed input not yet used by the decoder; reading past it waits for the next
    /// call's input or, when the caller has no more, means the data ended before its end marker.
    /// </summary>
    private class InputQueue : Stream
    {
      public bool EndOfData;
      public readonly SemaphoreSlim Given = new SemaphoreSlim( 0 );
      public readonly SemaphoreSlim Used = new SemaphoreSlim( 0 );

      public int Available
      {
        get
        {
          return m_end - m_start;
        }
      }

      public void Append( Stream source )
      {
        int read;
        do
        {
          if( m_buffer.Length - m_end < 4096 )
          {
            byte[] buffer = ( this.Available + 4096 > m_buffer.Length ) ? new byte[ ( this.Available + 4096 ) * 2 ] : m_buffer;
            System.Buffer.BlockCopy( m_buffer, m_start, buffer, 0, this.Available );
            m_end = this.Available;
            m_start = 0;
            m_buffer = buffer;
          }

          read = source.Read( m_buffer, m_end, m_buffer.Length - m_end );
          m_end += read;
        }
        while( read > 0 );
      }

      public override bool CanRead { get { return true; } }
      public override bool CanSeek { get { return false; } }
      public override bool CanWrite { get { return false; } }
      public override long Length { get { throw new NotSupportedException(); } }
      public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }

      public override void Flush()
      {
      }

      public override int Read( byte[] buffer, int offset, int count )
      {
        if( count > 0 )
          this.WaitForInput();

        int read = Math.Min( count, this.Available );
        System.Buffer.BlockCopy( m_buffer, m_start, buffer, offset, read );
        m_start += read;
        return read;
      }

      public override int ReadByte()
      {
        this.WaitForInput();
        return m_buffer[ m_start++ ];
      }

      public override long Seek( long offset, SeekOrigin origin ) { throw new NotSupportedException(); }
      public override void SetLength( long value ) { throw new NotSupportedException(); }
      public override void Write( byte[] buffer, int offset, int count ) { throw new NotSupportedException(); }

      private void WaitForInput()
      {
        while( this.Available == 0 )
        {
          if( this.EndOfData )
            throw new EndOfStreamException( "The PPMd data ends before its end marker." );

          // All input is used: the call returns, and the next one gives more.
          this.Used.Release();
          this.Given.Wait();
        }
      }

      private byte[] m_buffer = new byte[ 8192 ];
      private int m_start;
      private int m_end;
    }

    #endregion
  }
}
