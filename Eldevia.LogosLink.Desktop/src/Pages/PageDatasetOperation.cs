/*
 * Base for dataset pages: subclasses call RaiseOperationTriggered to notify OperationTriggered
 * listeners and override ProcessDpiScaling to rescale their own resources.
 */
using Eldevia.Basics.WinForms;

namespace Eldevia.LogosLink.Desktop.Pages;

internal partial class PageDatasetOperation : UserControl
{
	internal EventHandler? OperationTriggered;

	public PageDatasetOperation()
	{
		InitializeComponent();
	}

	protected void RaiseOperationTriggered()
	{
		OperationTriggered?.Invoke(this, EventArgs.Empty);
	}

	internal virtual void ProcessDpiScaling(DpiScaler dpisc)
	{
	}
}
