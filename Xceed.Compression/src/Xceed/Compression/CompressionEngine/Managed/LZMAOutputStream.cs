/*
 * Memory stream whose Write, WriteByte and Flush each run under the object exposed by
 * SynchronizingObject, so code that locks the same object cannot run in the middle of one of those
 * calls.
 */
using System.IO;
using Xceed.Utils.Streams;

namespace Xceed.Compression.CompressionEngine.Managed
{
  internal class LZMAOutputStream : MemoryStream
  {
    private object m_synchronizingObject;

    public LZMAOutputStream( int capacity )
      : base( capacity )
    {
      m_synchronizingObject = new object();
    }

    public override void Write( byte[] buffer, int offset, int count )
    {
      lock( this.SynchronizingObject )
        base.Write( buffer, offset, count );
    }

    public override void WriteByte( byte value )
    {
      lock( this.SynchronizingObject )
        base.WriteByte( value );
    }

    public override void Flush()
    {
      lock( this.SynchronizingObject )
        base.Flush();
    }

    /// <summary>
    /// Only the three overrides above take this lock; the other members inherited from MemoryStream
    /// do not.
    /// </summary>
    public object SynchronizingObject
    {
      get
      {
        return m_synchronizingObject;
      }
    }
  }
}
