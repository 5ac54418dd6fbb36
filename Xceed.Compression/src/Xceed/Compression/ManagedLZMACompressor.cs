/*
 * Compresses data chunk by chunk with the managed LZMA encoder. The encoder runs on a worker
 * thread because its Code call pulls from an input stream and pushes to an output stream until the
 * data ends. Each Compress call writes its chunk into a shared LZMAInputStream, waits on an
 * AutoResetEvent, then drains whatever the worker has placed in the LZMAOutputStream. The first
 * call creates the event, both streams, the encoder and the thread, and the endOfData call joins
 * the thread and drops the encoder. Worker exceptions are parked in a volatile field and rethrown,
 * wrapped, on the caller's thread.
 */
using System;
using System.IO;
using System.Threading;
using SevenZip.Compression.LZMA;
using Xceed.Compression.CompressionEngine.Managed;
using Xceed.Compression.LZMA;
using Xceed.Utils.Exceptions;

namespace Xceed.Compression
{
  /// <summary>
  /// Each instance drives one compression run. After the endOfData call the thread and encoder are
  /// released but the event and streams stay assigned, so a later call with no data returns an
  /// empty array.
  /// </summary>
  public class ManagedLZMACompressor : Compressor, IDisposable
  {
    // Constructors/Destructors
    public ManagedLZMACompressor() : this( CompressionLevel.Normal )
    {
    }

    /// <summary>
    /// Null options make the chained constructor create a default LZMAOptions, which SetTemplate
    /// then overwrites with the level's settings; the header is the properties block only.
    /// </summary>
    public ManagedLZMACompressor( CompressionLevel compressionLevel ) : this( null, LZMAHeaderType.Properties )
    {
      // override options with the template for the specified level
      m_options.SetTemplate( compressionLevel );
    }

    public ManagedLZMACompressor( CompressionLevel compressionLevel, LZMAHeaderType headerType )
      : this( null, headerType )
    {
      // override options with the template for the specified level
      m_options.SetTemplate( compressionLevel );
    }

    /// <summary>
    /// A non-null options object is kept by reference and only read when the worker starts, so
    /// changes to it before the first Compress call still reach the encoder.
    /// </summary>
    public ManagedLZMACompressor( LZMAOptions options, LZMAHeaderType headerType )
    {
      Licenser.VerifyLicense( FeatureID.LZMA );

      if( options == null )
      {
        options = new LZMAOptions();
      }

      m_options = options;
      m_headerType = headerType;
    }

    ~ManagedLZMACompressor()
    {
      Dispose( false );
    }

    #region IDisposable Members

    public void Dispose()
    {
      Dispose( true );
      GC.SuppressFinalize( this );
    }

    #endregion

    /// <summary>
    /// Acts only once a run has started (m_signal set). Streams and the event are closed only on
    /// explicit disposal, while the finalizer path just drops references.
    /// </summary>
    protected virtual void Dispose( bool disposing )
    {
      if( m_signal != null )
      {
        if( disposing )
        {
          m_inputStream.Close();
          m_outputStream.Close();

          m_signal.Close();
        }

        m_encoder = null;
        m_lzmaThread = null;
        GC.Collect();

        m_inputStream = null;
        m_outputStream = null;
        m_signal = null;
      }
    }

    // Methods
    public override int Compress( byte[] buffer, int offset, int count, bool endOfData, out byte[] compressed )
    {
      // With no new bytes, nothing is queued when the caller is not finishing, when the worker
      // already finished, or when no run was ever started. A zero-count call that finishes a
      // started run still goes on to signal end of data and collect the last bytes.
      if( count <= 0 )
      {
        if( !endOfData || m_endOfData || ( endOfData && m_signal == null ) )
        {
          // Nothing to do.
          compressed = new byte[ 0 ];
          return compressed.Length;
        }
      }

      try
      {
        // Lazy start on the first call. The event is shared with the input stream, and an encoder
        // created earlier by WriteLZMAProperties is reused rather than replaced.
        if( m_signal == null )
        {
          // first time this is called
          m_signal = new AutoResetEvent( false );
          m_inputStream = new LZMAInputStream( m_signal );
          m_outputStream = new LZMAOutputStream( 65536 );

          if( m_encoder == null )
          {
            m_encoder = new Encoder();
          }

          m_lzmaThread = new Thread( new ThreadStart( CompressThread ) );
          m_lzmaThread.Start();
        }

        // End of data is marked both on the write and through SignalEndOfData before the wait, so
        // the worker can reach the end of its Code call.
        m_inputStream.Write( buffer, offset, count, endOfData );
        if( endOfData )
        {
          m_inputStream.SignalEndOfData();
        }

        // block until the compression routine has consumed some data
        m_signal.WaitOne();

        if( endOfData )
        {
          // On the final call Join waits for the worker to leave CompressThread, so every encoded
          // byte is in the output stream before it is drained below.
          m_lzmaThread.Join();
          m_lzmaThread = null;
          m_encoder = null;
        }

        // it is important that we capture the exception in the calling thread
        // since the exception handled in the worker thread was never published
        // on anticipation that it could have been a hanled exception
        if( m_exception != null )
        {
          throw new CompressionException( "LZMA exception. See the InnerException property for details.", m_exception );
        }

        // extract and empty the compressed data from the output stream
        bool lockTaken = false;

        //try-finally added since lockTaken is initialized to false.
        try
        {
          // Holding the output stream's synchronizing object makes the snapshot and the
          // SetLength(0) reset one step relative to other holders of that lock, so no bytes land
          // between them and get discarded.
          Monitor.Enter( m_outputStream.SynchronizingObject, ref lockTaken );
          compressed = m_outputStream.ToArray();
          m_outputStream.SetLength( 0 );
        }
        finally
        {
          if( lockTaken )
          {
            Monitor.Exit( m_outputStream.SynchronizingObject );
          }
        }

        // May be zero when the worker has not produced output for this chunk yet; the remaining
        // bytes come out on later calls.
        return compressed.Length;
      }
      catch( CompressionException )
      {
        throw;
      }
      catch( Exception ex )
      {
        // Exceptions the filter treats as public propagate unchanged; any other is wrapped in
        // CompressionInternalException.
        if( ExceptionFilter.IsPublicException( ex ) )
          throw;
        else
          throw new CompressionInternalException( ex );
      }
    }

    /// <summary>
    /// Worker body for the whole run. It writes the optional header, configures the encoder from
    /// m_options and encodes until the input stream ends, and m_endOfData and m_exception are set
    /// before the finally block releases the waiting caller.
    /// </summary>
    private void CompressThread()
    {
      try
      {
        if( m_headerType == LZMAHeaderType.Zip )
        {
          // Write ZIP LZMA header
          m_outputStream.WriteByte( 4 ); // version_major = 4
          m_outputStream.WriteByte( 65 ); // version_minor = 65
          ushort propertiesSize = 5;
          // The 2-byte size goes through BitConverter, so its byte order follows the machine's.
          m_outputStream.Write( BitConverter.GetBytes( propertiesSize ), 0, 2 ); // propertiesSize = 5
        }

        // Tested as a bit flag, separately from the Zip check, so the properties bytes follow the
        // Zip header only when the Properties bit is also set.
        if( ( m_headerType & LZMAHeaderType.Properties ) != 0 )
        {
          WriteLZMAProperties( m_outputStream );
        }

        m_encoder.SetCoderProperties( m_options.PropertyIDs, m_options.Properties );
        // Sizes of -1 leave input and output lengths unknown, so the encoder reads until the input
        // stream reports its end.
        m_encoder.Code( m_inputStream, m_outputStream, -1, -1, null );
        m_endOfData = true;
      }
      catch( Exception ex )
      {
        m_exception = ex;
        m_endOfData = true;
      }
      finally
      {
        // Set on success and on failure alike, so a Compress call blocked in WaitOne is released
        // even when the worker throws.
        m_signal.Set();
      }
    }

    public LZMAHeaderType HeaderType
    {
      get
      {
        return m_headerType;
      }
      set
      {
        m_headerType = value;
      }
    }

    /// <summary>
    /// Writes the coder properties for the current options. It creates the encoder if needed, so it
    /// can be called before the first Compress, and the run then reuses that encoder.
    /// </summary>
    public void WriteLZMAProperties( System.IO.Stream stream )
    {
      if( stream == null )
      {
        throw new ArgumentNullException( "stream" );
      }

      if( m_encoder == null )
      {
        m_encoder = new Encoder();
      }

      m_encoder.SetCoderProperties( m_options.PropertyIDs, m_options.Properties );
      m_encoder.WriteCoderProperties( stream );
    }

    /// <summary>
    /// Array form of the same properties; the memory stream starts with a capacity of 5, the size
    /// the Zip header announces.
    /// </summary>
    public byte[] WriteLZMAProperties()
    {
      byte[] properties;

      using( MemoryStream stream = new MemoryStream( 5 ) )
      {
        this.WriteLZMAProperties( stream );
        properties = stream.ToArray();
      }

      return properties;
    }

    // Fields
    private LZMAOptions m_options;
    private LZMAHeaderType m_headerType;

    private Encoder m_encoder;
    private AutoResetEvent m_signal;
    private LZMAInputStream m_inputStream;
    private LZMAOutputStream m_outputStream;
    private Thread m_lzmaThread;
    /// <summary>
    /// Written by the worker and read on the caller's thread, hence volatile.
    /// </summary>
    private volatile bool m_endOfData;
    private volatile Exception m_exception;

  }
}
