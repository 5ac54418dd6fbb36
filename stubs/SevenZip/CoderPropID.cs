// Stands in for the coder property ids of the SevenZip LZMA coder (SevenZip.CoderPropID): only the
// settings the callers give the encoder.
namespace SevenZip
{
  public enum CoderPropID
  {
    DictionarySize,
    NumFastBytes,
    EndMarker
  }
}
