namespace Xceed.Compression
{
  /// <summary>
  /// Compression levels run from 0 (least) to 9 (Highest); other values of the range are used as
  /// numbers.
  /// </summary>
  public enum CompressionLevel
  {
    Normal = 6,
    Highest = 9
  }
}
