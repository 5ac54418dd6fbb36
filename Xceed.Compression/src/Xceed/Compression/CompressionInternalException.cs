using System;

namespace Xceed.Compression
{
  /// <summary>
  /// Wraps an exception that is not meant for callers; being a CompressionException, it passes the
  /// outer handlers unwrapped.
  /// </summary>
  public class CompressionInternalException : CompressionException
  {
    public CompressionInternalException( Exception inner )
      : base( "An internal error occurred in the compression engine. See the InnerException property for details.", inner )
    {
    }
  }
}
