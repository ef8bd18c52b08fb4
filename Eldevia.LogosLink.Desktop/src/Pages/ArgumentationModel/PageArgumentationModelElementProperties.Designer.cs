namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel
{
    partial class PageArgumentationModelElementProperties
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
