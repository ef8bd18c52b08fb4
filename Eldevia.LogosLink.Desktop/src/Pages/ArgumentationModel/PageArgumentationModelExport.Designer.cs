using System.ComponentModel;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel
{
    partial class PageArgumentationModelExport
    {
        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
