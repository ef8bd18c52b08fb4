/*
 * Exposes one shared BetterEnumType for DocumentExportFileTitleSource through a static read-only
 * property.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine.DataExchange;

public static class BetterEnums
{
    public static BetterEnumType<DocumentExportFileTitleSource> DocumentExportFileTitleSourceEnum { get; } = new();
}
