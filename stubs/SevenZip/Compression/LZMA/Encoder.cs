// Stands in for the LZMA encoder of the SevenZip LZMA coder (SevenZip.Compression.LZMA.Encoder);
// the coding is handed on to SharpCompress's LzmaStream (lc 3, lp 0, pb 2, match finder bt4).
using System;
using System.IO;
using SharpCompress.Compressors.LZMA;

namespace SevenZip.Compression.LZMA
{
  public class Encoder
  {
    public void SetCoderProperties( CoderPropID[] propIDs, object[] properties )
    {
      if( propIDs == null || properties == null || propIDs.Length != properties.Length )
        throw new ArgumentException( "Each property id needs one value.", "properties" );

      for( int i = 0; i < propIDs.Length; i++ )
      {
        switch( propIDs[ i ] )
        {
          case CoderPropID.DictionarySize:
            int dictionarySize = (int)properties[ i ];
            if( dictionarySize < 1 || dictionarySize > ( 1 << 30 ) - 1 )
              throw new ArgumentOutOfRangeException( "properties", dictionarySize, "The dictionary size must be between 1 and 2^30-1." );
            m_dictionarySize = dictionarySize;
            break;
          case CoderPropID.NumFastBytes:
            int numFastBytes = (int)properties[ i ];
            if( numFastBytes < 5 || numFastBytes > 273 )
              throw new ArgumentOutOfRangeException( "properties", numFastBytes, "The number of fast bytes must be between 5 and 273." );
            m_numFastBytes = numFastBytes;
            break;
          case CoderPropID.EndMarker:
            m_endMarker = (bool)properties[ i ];
            break;
          default:
            throw new ArgumentException( "Unsupported property id " + propIDs[ i ] + ".", "propIDs" );
        }
      }
    }

    public void WriteCoderProperties( Stream outStream )
    {
      // (pb * 5 + lp) * 9 + lc, then the dictionary size little-endian.
      outStream.WriteByte( ( 2 * 5 + 0 ) * 9 + 3 );
      for( int i = 0; i < 4; i++ )
      {
        outStream.WriteByte( (byte)( m_dictionarySize >> ( 8 * i ) ) );
      }
    }

    /// <summary>
    /// inSize, outSize and progress are ignored, and input is read until Read returns 0; the SDK
    /// encoder reports to a non-null progress callback.
    /// </summary>
    public void Code( Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress )
    {
      byte[] buffer = new byte[ 65536 ];
      // Disposing the LzmaStream writes the end marker and flushes; outStream stays open.
      using( LzmaStream lzma = new LzmaStream( new LzmaEncoderProperties( m_endMarker, m_dictionarySize, m_numFastBytes ), false, outStream ) )
      {
        int read;
        while( ( read = inStream.Read( buffer, 0, buffer.Length ) ) > 0 )
        {
          lzma.Write( buffer, 0, read );
        }
      }
    }

    /// <summary>
    /// These start at 0, unlike the SDK encoder's 2^22 dictionary and 32 fast bytes, so without
    /// SetCoderProperties the header carries a dictionary size of 0.
    /// </summary>
    private int m_dictionarySize;
    private int m_numFastBytes;
    private bool m_endMarker;
  }
}
