/*
 * PPMd decoder state: a new run not yet started, or one under way.
 */
namespace Xceed.Compression.PPMd
{
  internal enum ModelState
  {
    DecodeNewRun,
    Decoding
  }
}
