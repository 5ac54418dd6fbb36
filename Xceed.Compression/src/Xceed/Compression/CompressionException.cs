/*
 * Signals compression failures, carrying a message and the causing inner exception.
 */
using System;

namespace Xceed.Compression
{
  public class CompressionException : Exception
  {
    public CompressionException( string message, Exception inner )
      : base( message, inner )
    {
    }
  }
}
