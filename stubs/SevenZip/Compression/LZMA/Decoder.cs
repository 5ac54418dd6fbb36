// Stands in for the LZMA decoder of the SevenZip LZMA coder (SevenZip.Compression.LZMA.Decoder);
// the coding is handed on to SharpCompress's LZMA Decoder.
using System;
using System.IO;

namespace SevenZip.Compression.LZMA
{
  public class Decoder
  {
    public Decoder()
    {
      m_decoder = new SharpCompress.Compressors.LZMA.Decoder();
    }

    public void SetDecoderProperties( byte[] properties )
    {
      if( properties == null || properties.Length < 5 )
        throw new ArgumentException( "LZMA properties take 5 bytes.", "properties" );

      m_properties = (byte[])properties.Clone();
      m_decoder.SetDecoderProperties( m_properties );
    }

    public void Code( Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress )
    {
      // A negative size decodes up to the end marker; SharpCompress would take 0 alike.
      if( outSize == 0 )
        return;

      // SharpCompress resets its state only when it is given the properties.
      if( m_properties != null )
        m_decoder.SetDecoderProperties( m_properties );

      m_decoder.Code( inStream, outStream, inSize, outSize, null );
    }

    private SharpCompress.Compressors.LZMA.Decoder m_decoder;
    private byte[] m_properties;
  }
}
