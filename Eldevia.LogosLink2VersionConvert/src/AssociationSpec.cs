/*
 * Holds one association's id, identifier, owner name, name and opposite name, set once in the
 * constructor and read through properties, and formats them for display.
 */
namespace Eldevia.LogosLink2VersionConvert
{
    /// <summary>
    /// As a record, its equality compares the five private fields.
    /// </summary>
    internal record AssociationSpec
    {
        #region Fields

        private readonly int iId;
        private readonly string strIdentifier;
        private readonly string strOwnerName;
        private readonly string strName;
        private readonly string strOppositeName;

        #endregion

        internal AssociationSpec(int iId, string strIdentifier, string strOwnerName, string strName, string strOppositeName)
        {
            this.iId = iId;
            this.strIdentifier = strIdentifier;
            this.strOwnerName = strOwnerName;
            this.strName = strName;
            this.strOppositeName = strOppositeName;
        }

        public override string ToString()
        {
            // Example: id 7, owner Order, name lines, opposite Line, identifier X gives "[7]
            // Order.lines: Line (X)".
            return $"[{Id}] {FullText} ({Identifier})";
        }

        #region Properties

        internal int Id { get => this.iId; }

        internal string Identifier { get => this.strIdentifier; }

        internal string OwnerName { get => this.strOwnerName; }

        internal string Name { get => this.strName; }

        internal string OppositeName { get => this.strOppositeName; }

        internal string FullText { get => $"{OwnerName}.{Name}: {OppositeName}"; }

        #endregion
    }
}
