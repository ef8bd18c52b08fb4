/*
 * Base page for context elements that adds an identifier editor. SetUp stores the loaded context
 * before handing the element to the generic SetUp. Derived pages must override ContextElement, or
 * reading it throws.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.Desktop.Pages.Context;

internal partial class PageContextElementProperties : PageElementProperties
{
    protected LoadedContext m_lcx;

    public PageContextElementProperties()
    {
        InitializeComponent();
    }

    protected void SetUp(LoadedContext lcx,
            ContextElement cxe)
    {
        // Stored first because the identifier editor's setup and every later Validating handler
        // use m_lcx.
        m_lcx = lcx;

        idtxIdentifier.SetUp(m_lcx);

        SetUp(cxe);
    }

    protected internal virtual ContextElement ContextElement => throw ExceptionUtils.NewNotImplementedException_Derived();

    protected internal override Common.Element? Element => ContextElement;

    protected internal override void ShowData()
    {
        idtxIdentifier.Text = ContextElement.Identifier;

        base.ShowData();
    }

    /// <summary>
    /// A refused identifier sets e.Cancel, which keeps focus in the editor.
    /// </summary>
    void idtxIdentifier_Validating(object sender,
            CancelEventArgs e) => e.Cancel = !UiUtils.SetProperty(ContextElement,
            nameof(ContextElement.Identifier),
            idtxIdentifier.Text,
            "Identifier",
            idtxIdentifier,
            m_lcx,
            RaiseElementChanged,
            ElementChangeEventArgs.ChangeUpdateLevel.Element);
}
