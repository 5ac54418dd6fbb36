using System;

namespace Xceed.Utils.Exceptions
{
  /// <summary>
  /// Tells the exceptions that reach callers unchanged (bad arguments, wrong state, unsupported use,
  /// overflow) from those wrapped as internal.
  /// </summary>
  internal static class ExceptionFilter
  {
    public static bool IsPublicException( Exception ex )
    {
      return ( ex is ArgumentException )
        || ( ex is InvalidOperationException )
        || ( ex is NotSupportedException )
        || ( ex is OverflowException );
    }
  }
}
