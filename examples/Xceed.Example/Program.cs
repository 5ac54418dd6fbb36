using System;
using System.ComponentModel;
using System.IO;
using Xceed.Compression;
using Xceed.Compression.LZMA;

namespace Xceed.Example
{
  /// <summary>
  /// Compresses the file named on the command line into file.lzma (properties header, then the LZMA
  /// stream), in chunks as a caller of the library does. No licence key is installed, so the
  /// library refuses the compressor and the run ends there.
  /// </summary>
  internal static class Program
  {
    private static int Main( string[] args )
    {
      if( args.Length != 1 )
      {
        Console.Error.WriteLine( "usage: dotnet run --project examples/Xceed.Example -- <file>" );
        return 2;
      }

      byte[] data = File.ReadAllBytes( args[ 0 ] );
      string target = args[ 0 ] + ".lzma";
      Console.WriteLine( "Compressing {0} ({1} bytes) to {2}", args[ 0 ], data.Length, target );

      try
      {
        using( ManagedLZMACompressor compressor = new ManagedLZMACompressor( CompressionLevel.Normal, LZMAHeaderType.Properties ) )
        using( FileStream output = File.Create( target ) )
        {
          const int ChunkSize = 65536;
          int offset = 0;
          do
          {
            int count = Math.Min( ChunkSize, data.Length - offset );
            byte[] compressed;
            compressor.Compress( data, offset, count, offset + count == data.Length, out compressed );
            output.Write( compressed, 0, compressed.Length );
            offset += count;
          }
          while( offset < data.Length );

          Console.WriteLine( "Wrote {0} bytes", output.Length );
        }

        return 0;
      }
      catch( LicenseException ex )
      {
        Console.WriteLine( "Licence refused: " + ex.Message );
        return 1;
      }
    }
  }
}
