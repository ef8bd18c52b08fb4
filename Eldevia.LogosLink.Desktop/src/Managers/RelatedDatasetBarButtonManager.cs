/*
 * Keeps one bar button in step with whether a related Dataset exists, switching it between a
 * create mode and an edit mode. The constructor builds both dropdown menus once, wires every click
 * handler and then calls RefreshUI. RefreshUI asks the delegate again each time and swaps the
 * caption, the images and the attached menu. Click handlers run the caller's delegates. Those that
 * can change whether a Dataset exists (create, insert, delete) call RefreshUI right after, while
 * edit and propagate leave the button as it is.
 */
using System.Diagnostics.CodeAnalysis;
using DevExpress.XtraBars;
using Eldevia.LogosLink.Common;
using static Eldevia.LogosLink.Common.BetterEnums;
using Eldevia.LogosLink.Desktop.Properties;
using Bitmap = System.Drawing.Bitmap;

namespace Eldevia.LogosLink.Desktop.Managers;

/// <summary>
/// Controls a bar button and calls a delegate to get the one related Dataset.
/// When no Dataset is obtained, the bar button creates one and shows a dropdown with an Insert menu button.
/// When a Dataset is obtained, the bar button edits it and shows a dropdown with a Propagate (optional) and a Delete menu button.
/// Insert and Delete refresh the bar button afterwards
/// </summary>
internal class RelatedDatasetBarButtonManager
{
    private readonly BarButtonItem m_bbuMain;
    private readonly PopupMenu m_pupWhenNotExisting;
    private readonly BarButtonItem m_bbuInsert;
    private readonly PopupMenu m_pupWhenExisting;
    private readonly BarButtonItem? m_bbuPropagate;
    private readonly BarButtonItem m_bbuDelete;
    private readonly ItemTypeName m_ityn;
    private readonly Func<Dataset?> m_funcGetRelatedDataset;
    private readonly Action m_acCreate;
    private readonly Action m_acInsert;
    private readonly Action m_acEdit;
    private readonly Action? m_acPropagate;
    private readonly Action m_acDelete;

    internal RelatedDatasetBarButtonManager(BarButtonItem bbuMain, DatasetKind dsk, Func<Dataset?> funcGetRelatedDataset, Action acCreate, Action acInsert, Action acEdit, Action? acPropagate, Action acDelete)
    {
        m_bbuMain = bbuMain;
        // The item-type name drives every caption and resource name below; for example, the insert
        // image is looked up as its identifier plus "_Insert".
        m_ityn = ItemTypeName.FromKindEnum(DatasetKindEnum.AllItems[dsk]);
        m_funcGetRelatedDataset = funcGetRelatedDataset;
        m_acCreate = acCreate;
        m_acInsert = acInsert;
        m_acEdit = acEdit;
        m_acPropagate = acPropagate;
        m_acDelete = acDelete;

        m_bbuMain.ItemClick += m_bbuMain_ItemClick;

        // Both menus use the main button's BarManager, and their items are created with that same
        // manager so they can be linked into the menus.
        m_pupWhenNotExisting = new(bbuMain.Manager);
        m_bbuInsert = new(m_pupWhenNotExisting.Manager, $"Insert {m_ityn.SingularFull}...");
        m_bbuInsert.ImageOptions.Image = GetResourceBitmap(m_ityn.AsIdentifier + "_Insert");
        m_bbuInsert.ItemClick += m_bbuInsert_ItemClick;
        m_pupWhenNotExisting.ItemLinks.Add(m_bbuInsert);

        m_pupWhenExisting = new(bbuMain.Manager);
        // The Propagate item exists only when a delegate is given. Otherwise m_bbuPropagate stays
        // null, and the menu for an existing Dataset holds only Delete.
        if (acPropagate != null)
        {
            m_bbuPropagate = new(m_pupWhenExisting.Manager, $"Propagate {m_ityn.SingularFull}");
            m_bbuPropagate.ImageOptions.Image = GetResourceBitmap(m_ityn.AsIdentifier + "_Propagate");
            m_pupWhenExisting.ItemLinks.Add(m_bbuPropagate);
            m_bbuPropagate.ItemClick += m_bbuPropagate_ItemClick;
        }
        m_bbuDelete = new(m_pupWhenExisting.Manager, $"Delete {m_ityn.SingularFull}");
        m_bbuDelete.ImageOptions.Image = GetResourceBitmap(m_ityn.AsIdentifier + "_Delete");
        m_bbuDelete.ItemClick += m_bbuDelete_ItemClick;
        m_pupWhenExisting.ItemLinks.Add(m_bbuDelete);

        // Sets the starting caption, images and menu; without this call the button keeps its
        // earlier look until a handler refreshes it.
        RefreshUI();
    }

    private void RefreshUI()
    {
        // The delegate is called on every refresh rather than cached, so the mode matches what it
        // returns at that moment.
        if (m_funcGetRelatedDataset() == null) // No Dataset exists
        {
            m_bbuMain.Caption = $"Create {m_ityn.SingularFull}";
            m_bbuMain.ImageOptions.LargeImage = GetResourceBitmap(m_ityn.AsIdentifier + "_New32");
            m_bbuMain.ImageOptions.Image = GetResourceBitmap(m_ityn.AsIdentifier + "_New");
            m_bbuMain.ButtonStyle = BarButtonStyle.DropDown;
            m_bbuMain.DropDownControl = m_pupWhenNotExisting;
        }
        else // A Dataset exists
        {
            m_bbuMain.Caption = $"Edit {m_ityn.SingularFull}";
            m_bbuMain.ImageOptions.LargeImage = GetResourceBitmap(m_ityn.AsIdentifier + "_Edit32");
            m_bbuMain.ImageOptions.Image = GetResourceBitmap(m_ityn.AsIdentifier + "_Edit");
            m_bbuMain.ButtonStyle = BarButtonStyle.DropDown;
            m_bbuMain.DropDownControl = m_pupWhenExisting;
        }
    }

    /// <summary>
    /// Looks the name up in the project resources for the resource culture and casts the result. A
    /// name with no matching resource gives null, so the item shows no image.
    /// </summary>
    [SuppressMessage("Interoperability", "CA1416:'ResourceManager' is unsupported on: 'maccatalyst', 'ios', 'tvos'")]
    private static Bitmap GetResourceBitmap(string strName)
    {
        return (Bitmap) Resources.ResourceManager.GetObject(strName, Resources.Culture);
    }

    /// <summary>
    /// Checks again at click time instead of trusting the current caption. After creating,
    /// RefreshUI flips the button to Edit mode if the delegate now returns a Dataset.
    /// </summary>
    private void m_bbuMain_ItemClick(object? sender, ItemClickEventArgs e)
    {
        if (m_funcGetRelatedDataset() == null)
        {
            m_acCreate();
            RefreshUI();
        }
        else
        {
          m_acEdit();
        }
    }

    /// <summary>
    /// Insert refreshes like Create, since both can make the delegate start returning a Dataset.
    /// </summary>
    private void m_bbuInsert_ItemClick(object? sender, ItemClickEventArgs e)
    {
        m_acInsert();
        RefreshUI();
    }

    /// <summary>
    /// This handler is attached only when a Propagate delegate was given, so m_acPropagate is not
    /// null here.
    /// </summary>
    private void m_bbuPropagate_ItemClick(object? sender, ItemClickEventArgs e)
    {
        m_acPropagate();
    }

    /// <summary>
    /// After deleting, RefreshUI puts the button back into Create mode once the delegate yields
    /// null.
    /// </summary>
    private void m_bbuDelete_ItemClick(object? sender, ItemClickEventArgs e)
    {
        m_acDelete();
        RefreshUI();
    }
}
