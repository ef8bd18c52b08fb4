/*
 * Keeps the argumentation model given to SetUp and disposes the designer container before the base
 * export page.
 */
using System.ComponentModel;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel
{
partial class PageArgumentationModelExport : PageDatasetExport
{
    LoadedArgumentationModel? m_larm;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
            components.Dispose();
        base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components = null;
}
}
