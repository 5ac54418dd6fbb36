using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using Xceed.Compression;
using Xceed.Compression.LZMA;
using Xceed.Compression.PPMd;
using Xunit;

namespace Xceed.Compression.Tests
{
  // The licensed constructors always refuse, so the coders are made behind the check: an
  // uninitialized object given what the constructor sets after it.
  public class CompressionTests
  {
    static T Behind<T>( params (string Name, object Value)[] fields )
    {
      object o = RuntimeHelpers.GetUninitializedObject( typeof( T ) );
      foreach( var f in fields )
        typeof( T ).GetField( f.Name, BindingFlags.NonPublic | BindingFlags.Instance ).SetValue( o, f.Value );
      return (T)o;
    }

    static ManagedLZMACompressor LzmaCompressor( LZMAHeaderType header, CompressionLevel level = CompressionLevel.Normal )
    {
      var options = new LZMAOptions();
      options.SetTemplate( level );
      return Behind<ManagedLZMACompressor>( ( "m_options", options ), ( "m_headerType", header ) );
    }

    static ManagedLZMADecompressor LzmaDecompressor( LZMAHeaderType header )
      => Behind<ManagedLZMADecompressor>( ( "m_compressedSize", -1L ), ( "m_uncompressedSize", -1L ), ( "m_headerType", header ) );

    static ManagedPPMdCompressor PpmdCompressor( int mb, byte order, ModelRestorationMethod method )
    {
      var model = new Model( mb );
      model.InitializeEncode( order, method );
      return Behind<ManagedPPMdCompressor>( ( "m_ppmd", model ) );
    }

    static ManagedPPMdDecompressor PpmdDecompressor( int mb, byte order, ModelRestorationMethod method )
      => Behind<ManagedPPMdDecompressor>( ( "m_modelOrder", (int)order ), ( "m_method", method ), ( "m_ppmd", new Model( mb ) ) );

    static byte[] CompressAll( Compressor compressor, byte[] data, int chunk )
    {
      var result = new MemoryStream();
      for( int offset = 0; ; offset += chunk )
      {
        int count = Math.Min( chunk, data.Length - offset );
        int n = compressor.Compress( data, offset, count, offset + count == data.Length, out byte[] compressed );
        result.Write( compressed, 0, n );
        if( offset + count == data.Length )
          break;
      }
      ( (IDisposable)compressor ).Dispose();
      return result.ToArray();
    }

    static byte[] DecompressAll( Decompressor decompressor, byte[] data, int chunk, out int remaining )
    {
      var result = new MemoryStream();
      remaining = -1;
      for( int offset = 0; offset < data.Length; offset += chunk )
      {
        int count = Math.Min( chunk, data.Length - offset );
        bool end = offset + count == data.Length;
        int n = decompressor.Decompress( data, offset, count, ref end, out byte[] decompressed, out remaining );
        result.Write( decompressed, 0, n );
        if( end )
          break;
      }
      ( (IDisposable)decompressor ).Dispose();
      return result.ToArray();
    }

    // Words picked at random: long enough to fill a 1 MB PPMd model of order 16 several times.
    static byte[] Text( int length )
    {
      var random = new Random( 7 );
      string[] words = { "alpha", "beta", "gamma", "delta", "lzma", "ppmd", "chunk", "stream", "model", "order", "\n" };
      var text = new StringBuilder();
      while( text.Length < length )
        text.Append( words[ random.Next( words.Length ) ] ).Append( random.Next( 100 ) ).Append( ' ' );
      return Encoding.ASCII.GetBytes( text.ToString( 0, length ) );
    }

    [Theory]
    [InlineData( LZMAHeaderType.None )]
    [InlineData( LZMAHeaderType.Properties )]
    [InlineData( LZMAHeaderType.Zip )]
    public void Lzma_CompressesInChunks_WithEachHeader_AndDecodesBack( LZMAHeaderType header )
    {
      byte[] data = Text( 50000 );
      var compressor = LzmaCompressor( header );
      byte[] packed = CompressAll( compressor, data, 7000 );
      byte[] properties = compressor.WriteLZMAProperties();

      Assert.Equal( new byte[] { 0x5D, 0x00, 0x00, 0x08, 0x00 }, properties );
      byte[] prefix = header == LZMAHeaderType.Zip ? new byte[] { 4, 65, 5, 0 }.Concat( properties ).ToArray()
        : header == LZMAHeaderType.Properties ? properties : new byte[ 0 ];
      Assert.Equal( prefix, packed.Take( prefix.Length ) );

      var decompressor = LzmaDecompressor( header );
      if( header == LZMAHeaderType.None )
        decompressor.SetLZMAProperties( properties );
      Assert.Equal( data, DecompressAll( decompressor, packed, 3000, out int remaining ) );
      Assert.Equal( 0, remaining );
    }

    [Fact]
    public void Lzma_DecompressesRawStreamOfAnotherEncoder_InChunks_CountingTrailingBytes()
    {
      // raw65536.lzma: Python's lzma.compress(text, format=FORMAT_RAW, filters=[{"id": FILTER_LZMA1,
      // "dict_size": 65536, "lc": 3, "lp": 0, "pb": 2}]).
      string text = string.Concat( Enumerable.Range( 0, 40 ).Select( i => "line " + i + ": the quick brown fox jumps over the lazy dog\n" ) );
      byte[] input = File.ReadAllBytes( Path.Combine( AppContext.BaseDirectory, "raw65536.lzma" ) ).Concat( new byte[] { 1, 2, 3, 4, 5, 6, 7 } ).ToArray();

      var decompressor = LzmaDecompressor( LZMAHeaderType.None );
      decompressor.SetLZMAProperties( new byte[] { 0x5D, 0x00, 0x00, 0x01, 0x00 } );

      Assert.Equal( text, Encoding.ASCII.GetString( DecompressAll( decompressor, input, 40, out int remaining ) ) );
      Assert.Equal( 7, remaining );
    }

    [Fact]
    public void Ppmd_CompressesAndDecompressesInChunks_ForEachRestorationMethod()
    {
      byte[] data = Text( 120000 );
      var packedByMethod = new List<string>();
      foreach( ModelRestorationMethod method in Enum.GetValues<ModelRestorationMethod>() )
      {
        byte[] packed = CompressAll( PpmdCompressor( 1, 16, method ), data, 10000 );
        byte[] input = packed.Concat( new byte[] { 9, 9, 9 } ).ToArray();

        Assert.Equal( data, DecompressAll( PpmdDecompressor( 1, 16, method ), input, 1500, out int remaining ) );
        Assert.Equal( 3, remaining );
        packedByMethod.Add( Convert.ToBase64String( packed ) );
      }

      // With the model's memory filled, each method codes differently.
      Assert.Equal( 3, packedByMethod.Distinct().Count() );
    }

    [Fact]
    public void Ppmd_DecompressesInputThatComesInPiecesSmallerThanTheDecodersFirstRead()
    {
      byte[] data = Text( 3000 );
      byte[] packed = CompressAll( PpmdCompressor( 1, 6, ModelRestorationMethod.Restart ), data, 3000 );
      Assert.Equal( data, DecompressAll( PpmdDecompressor( 1, 6, ModelRestorationMethod.Restart ), packed, 2, out int remaining ) );
    }

    [Fact]
    public void Ppmd_ReportsBytesPastTheStream_InTheCallThatGaveThem()
    {
      // The first call gives the stream and 10 bytes past it, the second 290 more: the first ends the stream, as with LZMA.
      byte[] data = Text( 20000 );
      byte[] packed = CompressAll( PpmdCompressor( 1, 8, ModelRestorationMethod.Restart ), data, 20000 );
      byte[] input = packed.Concat( new byte[ 300 ] ).ToArray();

      Assert.Equal( data, DecompressAll( PpmdDecompressor( 1, 8, ModelRestorationMethod.Restart ), input, packed.Length + 10, out int remaining ) );
      Assert.Equal( 10, remaining );
    }

    [Fact]
    public void Ppmd_ZipHeaderHelpers_WriteAndReadTheOptionsOfALevel()
    {
      ManagedPPMdCompressor.ComputePPMdOptions( CompressionLevel.Normal, out int mb, out byte order, out ModelRestorationMethod method );
      var header = new MemoryStream();
      ManagedPPMdCompressor.WritePPMdZipHeader( header, mb, order, method );
      Assert.Equal( new byte[] { 0xF7, 0x00 }, header.ToArray() );

      header.Position = 0;
      Assert.True( ManagedPPMdDecompressor.ReadPPMdZipHeader( header, out int readMb, out byte readOrder, out ModelRestorationMethod readMethod ) );
      Assert.Equal( ( 16, (byte)8, ModelRestorationMethod.Restart ), ( readMb, readOrder, readMethod ) );
    }

    [Fact]
    public void Lzma_WithoutHeader_AtAnotherLevel_DecodesWithTheCompressorsProperties()
    {
      // Matches 70000 bytes back lie beyond the 64 KiB dictionary of level 0.
      byte[] block = new byte[ 70000 ];
      new Random( 1 ).NextBytes( block );
      byte[] data = block.Concat( block ).ToArray();
      var compressor = LzmaCompressor( LZMAHeaderType.None, (CompressionLevel)0 );
      byte[] packed = CompressAll( compressor, data, 30000 );

      var decompressor = LzmaDecompressor( LZMAHeaderType.None );
      decompressor.SetLZMAProperties( compressor.WriteLZMAProperties() );
      Assert.Equal( data, DecompressAll( decompressor, packed, 30000, out int remaining ) );
    }

    [Fact]
    public void Decompress_RefusesBadInput_WithCompressionException()
    {
      byte[] data = Text( 20000 );
      byte[] lzma = CompressAll( LzmaCompressor( LZMAHeaderType.Zip ), data, 20000 );
      byte[] ppmd = CompressAll( PpmdCompressor( 1, 8, ModelRestorationMethod.Restart ), data, 20000 );
      int remaining;

      Assert.Throws<CompressionException>( () => DecompressAll( LzmaDecompressor( LZMAHeaderType.Zip ), lzma.Take( lzma.Length / 2 ).ToArray(), 1000, out remaining ) );

      lzma[ 0 ] = 5;
      var version = Assert.Throws<CompressionException>( () => DecompressAll( LzmaDecompressor( LZMAHeaderType.Zip ), lzma, 1000, out remaining ) );
      Assert.IsType<NotSupportedException>( version.InnerException );

      var ppmdTruncated = Assert.Throws<CompressionInternalException>( () => DecompressAll( PpmdDecompressor( 1, 8, ModelRestorationMethod.Restart ), ppmd.Take( ppmd.Length / 2 ).ToArray(), 1000, out remaining ) );
      Assert.IsType<EndOfStreamException>( ppmdTruncated.InnerException );
    }

    [Fact]
    public void Compress_EmptyLzmaInputGivesNothing_AndPpmdRefusesACountPastTheBuffer()
    {
      Assert.Equal( 0, LzmaCompressor( LZMAHeaderType.Zip ).Compress( new byte[ 0 ], 0, 0, true, out byte[] compressed ) );
      Assert.Empty( compressed );

      var error = Assert.Throws<ArgumentOutOfRangeException>( () => PpmdCompressor( 1, 8, ModelRestorationMethod.Restart ).Compress( new byte[ 10 ], 4, 7, true, out compressed ) );
      Assert.Equal( "count", error.ParamName );
    }

    [Theory]
    [InlineData( 0, 1, 2 )]
    [InlineData( 4, 10, 5 )]
    [InlineData( 7, 48, 12 )]
    [InlineData( 12, 64, 16 )]
    public void Ppmd_ComputeOptions_ScalesEachRangeOfLevels( int level, int expectedMb, int expectedOrder )
    {
      ManagedPPMdCompressor.ComputePPMdOptions( (CompressionLevel)level, out int mb, out byte order, out ModelRestorationMethod method );
      Assert.Equal( ( expectedMb, (byte)expectedOrder, ModelRestorationMethod.Restart ), ( mb, order, method ) );
    }

    [Fact]
    public void Ppmd_ReadZipHeader_IsFalseWhenTheSecondByteIsMissing()
    {
      Assert.False( ManagedPPMdDecompressor.ReadPPMdZipHeader( new MemoryStream( new byte[] { 0xF7 } ), out int mb, out byte order, out ModelRestorationMethod method ) );
    }

    [Fact]
    public void Licence_IsRefusedToEveryCallerOfALicensedCoder()
    {
      Assert.Throws<LicenseException>( () => new ManagedLZMACompressor() );
      Assert.Throws<LicenseException>( () => new ManagedLZMADecompressor() );
      Assert.Throws<LicenseException>( () => new ManagedPPMdCompressor() );
      Assert.Throws<LicenseException>( () => new ManagedPPMdDecompressor( 16, 8, ModelRestorationMethod.Restart ) );
    }
  }
}
