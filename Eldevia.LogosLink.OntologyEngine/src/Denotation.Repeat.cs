/*
 * Denotation binds a range of the ontology's text content to a target concept. It can be built
 * from a range directly, or from a content string. In the second case the string is resolved to
 * its first case-sensitive occurrence in the text. Content is never stored: it is always read back
 * from Range. Deleting the last denotation, once no text ranges remain, makes the text content
 * writable again.
 */
namespace Eldevia.LogosLink.OntologyEngine;

/// <summary>
/// Ontology element denotation.
/// </summary>
/// <param name="onOwner">Owner ontology.</param>
/// <param name="iId">Ontology element ID.</param>
/// <param name="strIdentifier">Ontology element identifier.</param>
/// <param name="tr">Text range.</param>
/// <param name="conTarget">Target ontology element.</param>
public class Denotation :
    OntologyElement
{
    #region 💣 Private

    private TextRange m_tr;

    #endregion
    #region 🏗 Construction 

    internal Denotation( Ontology onOwner, int iId, string strIdentifier, TextRange tr, Concept conTarget ):
        base( onOwner, iId, strIdentifier )
    {
        Range = tr;
        Target = conTarget;
    }

    internal Denotation( Ontology onOwner, int iId, string strIdentifier, string strContent, Concept conTarget ):
        base( onOwner, iId, strIdentifier )
    {
        Content = strContent;
        Target = conTarget;
    }

    #endregion
    #region 🟦 Properties

    public TextRange Range {

        get => m_tr;
        set
        {
            // The range is checked against the ontology's text content before it is stored.
            Validation.ValidatePropertyTextRange( nameof( Range ), value, false, Owner.TextContent );
            m_tr = value;
        }
    }

    public string Content
    {
        // Content is derived from the range on every read, so it follows the current text.
        get => Owner.TextContent.Text.GetSubstringFromRange( Range );
        set
        {
            // The minimum length of 1 rejects an empty string.
            PropertyValidator.ValidatePropertyString( nameof( Content ), value, 1, int.MaxValue );

            // Only the first occurrence is taken. For example, in the text "cat sat cat", setting
            // "cat" binds the range of the first "cat". A later duplicate can therefore never be
            // chosen this way.
            var tr = Owner.TextContent.Text.FindFirstOccurrence( value, false ); // case-sensitive
            if( tr.IsEmpty )
                throw new SemanticsException( "The text cannot be found in the ontology content." );

            Range = tr;
        }
    }

    public override OntologyElementKind ElementKind => OntologyElementKind.Denotation;

    public override string TypePrefix
    {
        get
        {
            return "DN";
        }
    }

    public override string SimpleText => Content;

    public Concept Target
    {
        get => m_conTarget;
        set
        {
            // The target must be one of the ontology's concepts.
            Validation.ValidatePropertyItem( nameof( Target ), value, false, Owner.Concepts );
            m_conTarget = value;
        }
    }
        private Concept m_conTarget;

    #endregion
    #region 🟧 Matching

    public override bool MatchesText( string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems )
    {
        // The element matches if the base match succeeds or the denoted text contains the
        // criterion, ignoring case.
        return base.MatchesText( strText, bIncludeAllProperties, bIncludeRelatedItems ) ||
            Content.Contains( strText, StringComparison.OrdinalIgnoreCase );
    }

    #endregion
    #region 🟧 Operations

    protected override void DeleteImpl()
    {
        // The denotation is removed before the check, so its own range no longer counts toward
        // AreThereTextRanges.
        Owner.Denotations.Remove( this );

        // when the last denotation is deleted, the text content becomes modifiable again
        if( !Owner.AreThereTextRanges() )
            Owner.MakeTextContextReadWrite();
    }

    #endregion
    #region ⛔ Deletion
    #endregion
    #region ⛔ Verification
    #endregion
}
