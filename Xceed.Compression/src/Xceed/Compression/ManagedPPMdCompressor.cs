/*
 * Compresses data with a PPMd model that keeps its statistics across calls, so successive Compress
 * calls form one continuous encoded stream. The constructor validates the model order and
 * allocator size, allocates the Model and puts it in encode mode once. Compress either returns a
 * fresh array or appends to a caller's stream. Static helpers map a CompressionLevel to PPMd
 * settings and pack those settings into the two-byte Zip header that the decompressor's reader
 * unpacks.
 */
using System;
using System.IO;
using Xceed.Compression.PPMd;
using Xceed.Utils.Exceptions;

namespace Xceed.Compression
{
  public class ManagedPPMdCompressor : Compressor, IDisposable
  {
    /// <summary>
    /// Bounds checked by both PPMd constructors; the Zip header stores the order minus one in four
    /// bits.
    /// </summary>
    public const byte MinModelOrder = 2;
    public const byte DefaultModelOrder = 8;
    public const byte MaxModelOrder = 16;

    /// <summary>
    /// The Zip header stores allocator size minus one in eight bits split across two bytes, so 1 to
    /// 64 fits exactly.
    /// </summary>
    public const int MinAllocatorSize = 1;
    public const int MaxAllocatorSize = 64;
    public const byte DefaultAllocatorSize = 16;

    public const ModelRestorationMethod DefaultModelRestorationMethod = ModelRestorationMethod.Restart;

    public const int Signature = -2069057649; //0x84ACAF8F
    public const char Variant = 'I';

    public ManagedPPMdCompressor()
      : this( DefaultAllocatorSize, DefaultModelOrder, DefaultModelRestorationMethod )
    {
    }

    /// <summary>
    /// Both arguments are range-checked before the Model is built; the encoder is initialized here
    /// and never reset by Compress.
    /// </summary>
    public ManagedPPMdCompressor( int allocatorSize, byte modelOrder, ModelRestorationMethod method )
    {
      Licenser.VerifyLicense( FeatureID.PPMd );
      if( modelOrder < MinModelOrder || modelOrder > MaxModelOrder )
        ThrowException.ThrowArgumentOutOfRangeException( "modelOrder", modelOrder, string.Format( "Model order ({2}) must be between {0} and {1} inclusively", MinModelOrder, MaxModelOrder, modelOrder ) );
      if( allocatorSize < MinAllocatorSize || allocatorSize > MaxAllocatorSize )
        ThrowException.ThrowArgumentOutOfRangeException( "allocatorSize", allocatorSize, string.Format( "Allocator size ({2}) must be between {0} and {1} inclusively", MinAllocatorSize, MaxAllocatorSize, allocatorSize ) );

      m_ppmd = new Model( allocatorSize );
      m_ppmd.InitializeEncode( modelOrder, method );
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
    /// Level 0 or below gives the minima; other levels are scaled linearly between the minima and
    /// the chosen span, and levels above Highest are clamped to it. The restoration method is
    /// always Restart.
    /// </summary>
    public static void ComputePPMdOptions( CompressionLevel level, out int allocatorSize, out byte modelOrder, out ModelRestorationMethod method )
    {
      const int c_minAllocatorSize = MinAllocatorSize;
      const byte c_minModelOrder = MinModelOrder;
      // We always use Restart
      method = DefaultModelRestorationMethod;

      if( (int)level <= 0 )
      {
        allocatorSize = c_minAllocatorSize;
        modelOrder = c_minModelOrder;
        return;
      }
      else if( (int)level > (int)CompressionLevel.Highest ) // Maximum
      {
        level = CompressionLevel.Highest;
      }

      // For a level value of 6: tmp = 5 / 5 = 1, giving allocator 15 + 1 = 16 and order 6 + 2 = 8,
      // the defaults. For 7: tmp = 6 / 8 = 0.75, giving 48 and 12 after truncation.
      double tmp = (int)level - 1;
      double divisor;
      if( (int)level <= 6 )
      {
        divisor = 5;
        allocatorSize = 15;
        modelOrder = 6;
      }
      else
      {
        divisor = 8;
        allocatorSize = 63;
        modelOrder = 14;
      }

      tmp = tmp / divisor;
      allocatorSize = (int)(tmp * allocatorSize + c_minAllocatorSize);
      modelOrder = (byte)(tmp * modelOrder + c_minModelOrder);
    }

    /// <summary>
    /// Byte 0 is (allocator - 1) low four bits, then (order - 1); byte 1 is the method, then the
    /// high bits of allocator - 1. For example, allocator 16 and order 8 become 15 and 7, so byte 0
    /// is 0xF7 and byte 1 holds the method with 0 in its low bits.
    /// </summary>
    public static void WritePPMdZipHeader( System.IO.Stream stream, int allocatorSize,
      byte modelOrder, ModelRestorationMethod method )
    {
      // Modelorder is from 2 - 16, where 16 includes 0 and 1.
      modelOrder -= 1;
      // allocatorSize min is 1MB so allocator has to subtract 1 so the writer will be correct
      allocatorSize -= 1;

      var headerByte = (byte)((allocatorSize << 4) | modelOrder);
      stream.WriteByte( headerByte );

      headerByte = (byte)(((byte)method << 4) | (allocatorSize >> 4));
      stream.WriteByte( headerByte );
    }

    /// <summary>
    /// Validates the slice, then encodes into a new memory stream through the stream overload.
    /// </summary>
    public override int Compress( byte[] buffer, int offset, int count, bool endOfData,
      out byte[] compressed )
    {
      if( buffer == null )
        throw new ArgumentNullException( "buffer", "The buffer parameter cannot be null." );
      if( offset < 0 )
        ThrowException.ThrowArgumentOutOfRangeException( "offset", offset, "The offset parameter must be zero." );
      if( count < 0 )
        ThrowException.ThrowArgumentOutOfRangeException( "count", count, "The count parameter cannot be less than zero." );
      if( count > buffer.Length - offset )
        ThrowException.ThrowArgumentOutOfRangeException( "count", count, "The count parameter exceeds the buffer's remaining length after offset." );

      MemoryStream stream = new MemoryStream();
      Compress( buffer, offset, count, endOfData, stream );
      long length = stream.Length;
      if( length > int.MaxValue )
        throw new OverflowException( "compressed size " + length.ToString() + " > int.MaxValue" );
      stream.Close();
      // GetBuffer may be longer than the data, so callers must use the returned length rather than
      // compressed.Length.
      compressed = stream.GetBuffer();
      return (int)length;
    }

    /// <summary>
    /// Appends encoded bytes to the caller's stream, and the model's state carries over to the next
    /// call.
    /// </summary>
    public virtual void Compress( byte[] buffer, int offset, int count, bool endOfData,
      System.IO.Stream compressed )
    {
      try
      {
        m_ppmd.Encode( compressed, buffer, offset, count, endOfData );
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
  }
}
