/// <summary>
/// Holds a version string as an internal compile-time constant.
/// </summary>
internal class VersionInfo
{
	#region ** Version
	internal const string Version = "20123.297";
	#endregion
}
