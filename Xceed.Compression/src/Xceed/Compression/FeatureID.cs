/*
 * Names the licensable features that Licenser.VerifyLicense checks: LZMA and PPMd.
 */
namespace Xceed.Compression
{
  internal enum FeatureID
  {
    LZMA,
    PPMd
  }
}
