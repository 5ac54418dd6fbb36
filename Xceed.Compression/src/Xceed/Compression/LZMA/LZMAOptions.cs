using SevenZip;

namespace Xceed.Compression.LZMA
{
  /// <summary>
  /// Encoder settings; a new instance holds the Normal template. Every template ends the stream with
  /// an end marker, which the decompressor needs when the sizes are unknown.
  /// </summary>
  public class LZMAOptions
  {
    public LZMAOptions()
    {
      this.SetTemplate( CompressionLevel.Normal );
    }

    /// <summary>
    /// Level 0 or below gives a 64 KiB dictionary, each second level doubles it up to 1 MiB at 8 and
    /// above (Normal: 512 KiB); levels 7 and above take 64 fast bytes instead of 32.
    /// </summary>
    public void SetTemplate( CompressionLevel level )
    {
      int value = (int)level;
      if( value < 0 )
        value = 0;
      else if( value > (int)CompressionLevel.Highest )
        value = (int)CompressionLevel.Highest;

      m_dictionarySize = 1 << ( 16 + value / 2 );
      m_numFastBytes = ( value >= 7 ) ? 64 : 32;
    }

    internal CoderPropID[] PropertyIDs
    {
      get
      {
        return new CoderPropID[] { CoderPropID.DictionarySize, CoderPropID.NumFastBytes, CoderPropID.EndMarker };
      }
    }

    internal object[] Properties
    {
      get
      {
        return new object[] { m_dictionarySize, m_numFastBytes, true };
      }
    }

    private int m_dictionarySize;
    private int m_numFastBytes;
  }
}
