/// <summary>
/// Holds the product's base and full version strings as constants.
/// </summary>
internal class _XceedVersionInfo
{
  public const string BaseVersion = "5.1";
  public const string Version = "5.1.12125.10470";
}
