/*
 * Decompresses PPMd data, using a Model created with the size, order and restoration method taken
 * from the constructor, typically after ReadPPMdZipHeader. The model's decoder is initialized
 * lazily from the compressed stream while its state is DecodeNewRun, then decodes into the output
 * stream and reports end of data through the ref flag. The byte-array Decompress wraps input and
 * output in memory streams and tells the caller how many input bytes went unread.
 */
using System;
using System.IO;
using Xceed.Compression.PPMd;
using Xceed.Utils.Exceptions;

namespace Xceed.Compression
{
  public class ManagedPPMdDecompressor : Decompressor, IDisposable
  {
    /// <summary>
    /// Leaves m_ppmd null and skips the license check, so the stream Decompress reports end of data
    /// at once without decoding.
    /// </summary>
    public ManagedPPMdDecompressor()
    {
    }

    /// <summary>
    /// Same bounds as the compressor; order and method are kept until the decoder is initialized
    /// from the first compressed bytes.
    /// </summary>
    public ManagedPPMdDecompressor( int allocatorSize, byte modelOrder, ModelRestorationMethod method )
    {
      Licenser.VerifyLicense( FeatureID.PPMd );
      if( modelOrder < ManagedPPMdCompressor.MinModelOrder || modelOrder > ManagedPPMdCompressor.MaxModelOrder )
        ThrowException.ThrowArgumentOutOfRangeException( "modelOrder", modelOrder, string.Format( "Model order ({2}) must be between {0} and {1} inclusively", ManagedPPMdCompressor.MinModelOrder, ManagedPPMdCompressor.MaxModelOrder, modelOrder ) );
      if( allocatorSize < ManagedPPMdCompressor.MinAllocatorSize || allocatorSize > ManagedPPMdCompressor.MaxAllocatorSize )
        ThrowException.ThrowArgumentOutOfRangeException( "allocatorSize", allocatorSize, string.Format( "Allocator size ({2}) must be between {0} and {1} inclusively", ManagedPPMdCompressor.MinAllocatorSize, ManagedPPMdCompressor.MaxAllocatorSize, allocatorSize ) );

      m_modelOrder = modelOrder;
      m_method = method;
      m_ppmd = new Model( allocatorSize );
    }

    #region IDisposable Members

    public void Dispose()
    {
      this.Dispose( true );
      GC.SuppressFinalize( this );
    }

    #endregion

    protected virtual void Dispose( bool disposing )
    {
      if( m_ppmd != null )
      {
        if( disposing )
        {
          m_ppmd.Dispose();
        }

        m_ppmd = null;
      }
    }

    /// <summary>
    /// Reverses WritePPMdZipHeader. For bytes 0xF7 and a second byte with low bits 0, the order is
    /// 7 + 1 = 8 and the allocator is (0 &lt;&lt; 4 | 15) + 1 = 16, while the method comes from the
    /// second byte's high bits.
    /// </summary>
    public static bool ReadPPMdZipHeader( System.IO.Stream stream, out int allocatorSize, out byte modelOrder, out ModelRestorationMethod method )
    {
      int headerByte = stream.ReadByte();
      //The modelOrder if from 2-16
      modelOrder = (byte)((headerByte & 0x0F) + 1);
      allocatorSize = (headerByte >> 4);

      headerByte = stream.ReadByte();
      //The allocatorSize can be from 1-64MB
      allocatorSize = (((headerByte & 0x0F) << 4) | allocatorSize) + 1;
      method = (ModelRestorationMethod)(headerByte >> 4);

      // False when the second ReadByte returned -1 at end of stream.
      return headerByte >= 0;
    }

    public override int Decompress( byte[] buffer, int offset, int count, ref bool endOfData,
      out byte[] decompressed, out int remaining )
    {
      if( buffer == null )
        throw new ArgumentNullException( "buffer", "The buffer parameter cannot be null." );
      if( offset < 0 )
        ThrowException.ThrowArgumentOutOfRangeException( "offset", offset, "The offset parameter must be zero." );
      if( count < 0 )
        ThrowException.ThrowArgumentOutOfRangeException( "count", count, "The count parameter cannot be less than zero." );
      if( count > buffer.Length - offset )
        ThrowException.ThrowArgumentOutOfRangeException( "count", count, "The count parameter exceeds the buffer's remaining length after offset." );

      try
      {
        long length;
        // Wraps the caller's slice read-only, so compressed.Position afterwards tells how much
        // input the decoder consumed.
        MemoryStream compressed = new MemoryStream( buffer, offset, count, false );
        MemoryStream decompressedStream = new MemoryStream();
        try
        {
          Decompress( compressed, decompressedStream, ref endOfData );
          length = decompressedStream.Length;
          if( length > int.MaxValue )
            throw new OverflowException( "decompressed size " + length.ToString() + " > int.MaxValue" );

          // GetBuffer may exceed the data length; the returned length, not the array size, marks
          // the decompressed bytes.
          decompressed = decompressedStream.GetBuffer();
          // Unconsumed input bytes, such as data following the end of the PPMd stream.
          remaining = (int)(count - compressed.Position);
        }
        finally
        {
          compressed.Close();
          decompressedStream.Close();
        }
        return (int)length;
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
    /// Each call decodes what the compressed stream provides and sets endOfData when the model
    /// reaches the end. The model keeps its state between calls, so chunks must come in order.
    /// </summary>
    public virtual void Decompress( System.IO.Stream compressedStream, System.IO.Stream decompressedStream,
      ref bool endOfData )
    {
      if( m_ppmd == null )
      {
        // Error...
        endOfData = true;
        return;
      }

      try
      {
        // The first call initializes the decoder by reading its start from compressedStream with
        // the stored order and method.
        if( m_ppmd.DecoderState == ModelState.DecodeNewRun )
        {
          m_ppmd.InitializeDecode( compressedStream, m_modelOrder, m_method );
        }

        long decompressedStart = decompressedStream.Position;
        // Check state again, since initialize could turn off decoder.
        if( m_ppmd.DecoderState != ModelState.DecodeNewRun )
        {
          m_ppmd.Decode( decompressedStream, compressedStream, ref endOfData );
        }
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

    private Model m_ppmd;
    // maximum is MaxModelOrder
    private int m_modelOrder;
    private ModelRestorationMethod m_method;
  }
}
