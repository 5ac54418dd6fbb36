namespace Xceed.Compression
{
  /// <summary>
  /// Base of the decompressors: each call decompresses one chunk; endOfData comes back true once the
  /// compressed stream has ended, and remaining counts the supplied bytes past its end.
  /// </summary>
  public abstract class Decompressor
  {
    public abstract int Decompress( byte[] buffer, int offset, int count, ref bool endOfData, out byte[] decompressed, out int remaining );
  }
}
