/*
 * Decompresses LZMA data chunk by chunk with the managed decoder on a worker thread, mirroring the
 * compressor's design. Each Decompress call appends input to a shared LZMAInputStream, waits on an
 * AutoResetEvent, and drains what the worker has written into an LZMAOutputStream. Before
 * decoding, the worker reads an optional Zip prefix and properties block, or relies on properties
 * given earlier through SetLZMAProperties. The class counts every byte it is handed, so once the
 * decoder finishes it can report how many trailing bytes followed the LZMA stream. Worker
 * exceptions are stored and rethrown, wrapped, on the caller's thread.
 */
using System;
using System.Threading;
using SevenZip.Compression.LZMA;
using Xceed.Compression.CompressionEngine.Managed;
using Xceed.Compression.LZMA;
using Xceed.Utils.Exceptions;

namespace Xceed.Compression
{
  public class ManagedLZMADecompressor : Decompressor, IDisposable
  {
    // Constructors/Destructors
    public ManagedLZMADecompressor() : this( -1, -1, LZMAHeaderType.Properties )
    {
    }

    public ManagedLZMADecompressor( LZMAHeaderType headerType )
      : this( -1, -1, headerType )
    {
    }

    /// <summary>
    /// Sizes of -1 mean unknown and are passed straight to the decoder's Code call; the properties
    /// below can change them before the first Decompress.
    /// </summary>
    public ManagedLZMADecompressor( long compressedSize, long uncompressedSize, LZMAHeaderType headerType )
    {
      Licenser.VerifyLicense( FeatureID.LZMA );

      m_compressedSize = compressedSize;
      m_uncompressedSize = uncompressedSize;
      m_headerType = headerType;
    }

    ~ManagedLZMADecompressor()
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
    /// Same pattern as the compressor: nothing happens before the first Decompress, and handles are
    /// closed only on explicit disposal.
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

        m_decoder = null;
        m_lzmaThread = null;
        GC.Collect();

        m_inputStream = null;
        m_outputStream = null;
        m_signal = null;
      }
    }

    // Methods
    public override int Decompress( byte[] buffer, int offset, int count, ref bool endOfData, out byte[] decompressed, out int remaining )
    {
      // A call with no bytes does nothing when the caller is not finishing, the decoder already
      // finished, or no run was started. The one exception is a finishing call on a started run,
      // which still proceeds.
      if( count <= 0 )
      {
        if( !endOfData || m_endOfData || ( endOfData && m_signal == null ) )
        {
          // Nothing to do.
          decompressed = new byte[ 0 ];
          remaining = 0;
          return decompressed.Length;
        }
      }

      try
      {
        // Lazy start on the first call. A decoder created by SetLZMAProperties is kept, so
        // properties set that way survive.
        if( m_signal == null )
        {
          // first time this is called
          m_signal = new AutoResetEvent( false );
          m_inputStream = new LZMAInputStream( m_signal );
          m_outputStream = new LZMAOutputStream( 65536 );

          if( m_decoder == null )
          {
            m_decoder = new Decoder();
          }

          m_lzmaThread = new Thread( new ThreadStart( DecompressThread ) );
          m_lzmaThread.Name = "LZMADecompress";
          m_lzmaThread.Start();
        }

        // Counts every byte handed in, including any that follow the end of the LZMA stream; it is
        // compared with the input stream's read count at the end.
        m_suppliedSize += (ulong)count;

        // Always written without the end flag; end of data is signalled only after the wait below.
        m_inputStream.Write( buffer, offset, count, false );

        // block until the decompression routine has consumed some data
        m_signal.WaitOne();

        // When the caller has no more input, the end is signalled and the worker joined, so the
        // decoder finishes with what it has and all output is in the stream before draining.
        if( endOfData )
        {
          m_inputStream.SignalEndOfData( false );
          m_lzmaThread.Join();
          m_lzmaThread = null;
          m_decoder = null;
        }

        // it is important that we capture the exception in the calling thread
        // since the exception handled in the worker thread was never published
        // on anticipation that it could have been a hanled exception
        if( m_exception != null )
        {
          throw new CompressionException( "LZMA exception. See the InnerException property for details.", m_exception );
        }

        // extract and empty the decompressed data from the output stream

        bool lockTaken = false;

        //try-finally added since lockTaken is initialized to false.
        try
        {
          Monitor.Enter( m_outputStream.SynchronizingObject, ref lockTaken );
          decompressed = m_outputStream.ToArray();
          m_outputStream.SetLength( 0 );
        }
        finally
        {
          if( lockTaken )
          {
            Monitor.Exit( m_outputStream.SynchronizingObject );
          }
        }

        // Intentional assignment: endOfData reports back whether the decoder has finished, and
        // only then are trailing bytes computed.
        if( endOfData = m_endOfData )
        {
          // Trailing bytes the decoder never consumed; for example, 1000 bytes supplied with 940
          // read gives remaining = 60 for the caller to handle as following data.
          ulong extraRawBytesRead = m_suppliedSize - m_inputStream.TotalReadCount;
          if( extraRawBytesRead > int.MaxValue )
            throw new OverflowException( "The remaining data after LZMA compressed data is "
                + extraRawBytesRead + " bytes, which is larger than an 32-bit integer can take." );

          remaining = (int)extraRawBytesRead;
        }
        else
        {
          remaining = 0;
        }

        return decompressed.Length;
      }
      catch( CompressionException )
      {
        throw;
      }
      catch( Exception ex )
      {
        if( ExceptionFilter.IsPublicException( ex ) )
          throw;
        else
          throw new CompressionInternalException( ex );
      }
    }

    /// <summary>
    /// Worker body. It parses the header according to m_headerType, then decodes until the stream
    /// or the given sizes end, and the event is set in every case so the caller wakes up.
    /// </summary>
    private void DecompressThread()
    {
      try
      {
        byte[] header;
        ushort propertiesSize;

        if( m_headerType == LZMAHeaderType.Zip )
        {
          header = new byte[ 9 ];
          // Read the zip LZMA header
          Read( m_inputStream, header, 0, 4 );
          byte verMajor = header[ 0 ];
          byte verMinor = header[ 1 ];
          // The Zip prefix is version major, version minor and a 2-byte properties size, which
          // decides how many properties bytes are read next.
          propertiesSize = BitConverter.ToUInt16( header, 2 );
          if( verMajor > 4 )
          {
            throw new NotSupportedException( string.Format( "LZMA version {0}.{1} is not supported.", verMajor, verMinor ) );
          }
        }
        else
        {
          // Without a Zip prefix the properties block is taken as 5 bytes.
          propertiesSize = 5;
        }

        // When the Properties bit is clear no header bytes are consumed, so the decoder must
        // already hold properties from SetLZMAProperties.
        if( ( m_headerType & LZMAHeaderType.Properties ) != 0 )
        {
          // read the LZMA coder properties
          header = new byte[ propertiesSize ];
          Read( m_inputStream, header, 0, propertiesSize );
          m_decoder.SetDecoderProperties( header );
        }

        m_decoder.Code( m_inputStream, m_outputStream, m_compressedSize, m_uncompressedSize, null );

        m_endOfData = true;
      }
      catch( Exception ex )
      {
        m_exception = ex;
        m_endOfData = true;
      }
      finally
      {
        m_signal.Set();
      }
    }

    /// <summary>
    /// Supplies coder properties up front, for data whose header type lacks the Properties bit;
    /// call it before the first Decompress so the worker's decoder uses them.
    /// </summary>
    public void SetLZMAProperties( byte[] properties )
    {
      if( properties == null )
      {
        throw new ArgumentNullException( "properties" );
      }

      if( m_decoder == null )
      {
        m_decoder = new Decoder();
      }

      m_decoder.SetDecoderProperties( properties );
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

    public long CompressedSize
    {
      get
      {
        return m_compressedSize;
      }
      set
      {
        m_compressedSize = value;
      }
    }

    public long UncompressedSize
    {
      get
      {
        return m_uncompressedSize;
      }
      set
      {
        m_uncompressedSize = value;
      }
    }

    /// <summary>
    /// Loops because a stream read can return fewer bytes than asked. It stops early and returns
    /// the short count when the stream reports no more data.
    /// </summary>
    private int Read( System.IO.Stream stream, byte[] data, int offset, int length )
    {
      int totalBytesRead = 0;
      while( totalBytesRead < length )
      {
        int bytesRead = stream.Read( data, offset, length - totalBytesRead );
        if( bytesRead <= 0 )
        {
          return totalBytesRead;
        }
        offset += bytesRead;
        totalBytesRead += bytesRead;
      }

      return totalBytesRead;
    }

    private long m_compressedSize;
    private long m_uncompressedSize;
    /// <summary>
    /// Unsigned total of all input bytes passed to Decompress during this run.
    /// </summary>
    private ulong m_suppliedSize;
    private LZMAHeaderType m_headerType;

    private Decoder m_decoder;
    private AutoResetEvent m_signal;
    private LZMAInputStream m_inputStream;
    private LZMAOutputStream m_outputStream;
    private Thread m_lzmaThread;
    private volatile bool m_endOfData;
    private volatile Exception m_exception;
  }
}
