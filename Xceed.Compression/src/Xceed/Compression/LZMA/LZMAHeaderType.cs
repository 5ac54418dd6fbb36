using System;

namespace Xceed.Compression.LZMA
{
  /// <summary>
  /// What precedes the LZMA stream: nothing, the 5 property bytes, or the ZIP prefix and the property
  /// bytes (Zip includes the Properties bit).
  /// </summary>
  [Flags]
  public enum LZMAHeaderType
  {
    None = 0,
    Properties = 1,
    Zip = 3
  }
}
