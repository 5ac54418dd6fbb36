namespace Xceed.Compression
{
  /// <summary>
  /// Base of the compressors: each call compresses one chunk and returns the output produced so far.
  /// </summary>
  public abstract class Compressor
  {
    public abstract int Compress( byte[] buffer, int offset, int count, bool endOfData, out byte[] compressed );
  }
}
