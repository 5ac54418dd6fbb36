// Stands in for the progress callback interface of the SevenZip LZMA coder (SevenZip.ICodeProgress).
// The callers pass only null, so it declares no members.
namespace SevenZip
{
  public interface ICodeProgress
  {
  }
}
