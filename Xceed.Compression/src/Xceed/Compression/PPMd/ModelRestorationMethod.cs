namespace Xceed.Compression.PPMd
{
  /// <summary>
  /// What the model does when its memory is full; the value is the high nibble of the second ZIP
  /// header byte.
  /// </summary>
  public enum ModelRestorationMethod
  {
    Restart = 0,
    CutOff = 1,
    Freeze = 2
  }
}
