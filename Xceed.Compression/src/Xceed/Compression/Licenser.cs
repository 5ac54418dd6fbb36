using System.ComponentModel;

namespace Xceed.Compression
{
  /// <summary>
  /// Checks the licence of a feature before a coder is made. No licence key is installed, so every
  /// check is refused.
  /// </summary>
  internal static class Licenser
  {
    public static void VerifyLicense( FeatureID feature )
    {
      throw new LicenseException( typeof( Licenser ), null,
        string.Format( "No licence key is installed for the {0} feature; the component cannot be used.", feature ) );
    }
  }
}
