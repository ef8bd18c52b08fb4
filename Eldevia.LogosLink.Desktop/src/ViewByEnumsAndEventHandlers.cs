/*
 * Declares how ontology and question set entries can be listed, each choice carrying display text
 * through BetterEnumItemInfo, plus three event handler delegate types for search results, property
 * names and text highlighting.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;

using Eldevia.Basics.DataTypes;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.CustomProperties.Engine;
using Eldevia.CustomProperties.UserInterface;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.DecisionKeyWizard.Engine;

using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Nodes;

using Eldevia.DecisionKeyWizard.UserInterface;

namespace Eldevia.LogosLink.Desktop
{
    /// <summary>
    /// Values start at 1, so a default (zero) OntologyViewBy matches no member.
    /// </summary>
    internal enum OntologyViewBy
    {
        [BetterEnumItemInfo(Text = "Key")]
        Key = 1,

        [BetterEnumItemInfo(Text = "Identifier")]
        Identifier = 2,

        [BetterEnumItemInfo(Text = "Name")]
        Name = 3
    }

    /// <summary>
    /// Numbers differ from OntologyViewBy: 3 means CodeOrName here but Name there, so values must
    /// not be cast between the two enums.
    /// </summary>
    internal enum QuestionSetViewBy
    {
        [BetterEnumItemInfo(Text = "Key")]
        Key = 1,

        [BetterEnumItemInfo(Text = "Identifier")]
        Identifier = 2,

        [BetterEnumItemInfo(Text = "Code or Name")]
        CodeOrName = 3,

        [BetterEnumItemInfo(Text = "Name")]
        Name = 4,

        [BetterEnumItemInfo(Text = "Sequence")]
        Sequence = 5
    }

    /// <summary>
    /// The argument type comes from the Pages.Corpus namespace, unlike the two delegates below.
    /// </summary>
    internal delegate void SearchResultEventHandler(object sender, Pages.Corpus.SearchResultEventArgs e);

    internal delegate void PropertyNameEventHandler(object sender, PropertyNameEventArgs e);

    internal delegate void TextHighlightEventHandler(object sender, TextHighlightEventArgs e);
}
