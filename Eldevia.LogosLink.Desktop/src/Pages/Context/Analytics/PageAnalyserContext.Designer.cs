namespace Eldevia.LogosLink.Desktop.Pages.Context.Analytics
{
    partial class PageAnalyserContext
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
