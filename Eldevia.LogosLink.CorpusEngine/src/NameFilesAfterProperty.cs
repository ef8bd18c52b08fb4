/*
 * Byte-backed choice of the document property to name files after; values start at 1, so a default
 * zero matches no member.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine
{
  public enum NameFilesAfterProperty : byte
{
  [BetterEnumItemInfo(Text = "Document Key")]
  Key = 1,
  [BetterEnumItemInfo(Text = "Document Source Id or Key")]
  SourceIdOrKey = 2,
  [BetterEnumItemInfo(Text = "Document Title")]
  Title = 3
} //enum NameFilesAfterProperty
} //namespace Eldevia.LogosLink.CorpusEngine
