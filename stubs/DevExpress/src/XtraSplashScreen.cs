// Stand-in for DevExpress.XtraSplashScreen: shows a splash form while its parent form starts, and
// closes it once the parent is shown.
namespace DevExpress.XtraSplashScreen
{
    public class SplashScreen : Form
    {
        public SplashScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
        }

        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }

    public class SplashScreenManager : System.ComponentModel.Component
    {
        private SplashScreen m_spl;

        /// <summary>
        /// useFadeIn and useFadeOut are ignored here, whereas DevExpress fades the splash form in
        /// and out when they are true.
        /// </summary>
        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut)
        {
            m_spl = (SplashScreen)Activator.CreateInstance(splashFormType);
            m_spl.Show();
            m_spl.Update();
            parentForm.Shown += (_, _) => CloseSplash();
        }

        public int ClosingDelay { get; set; }

        private async void CloseSplash()
        {
            if(m_spl == null)
                return;
            await Task.Delay(ClosingDelay);
            m_spl?.Close();
            m_spl = null;
        }
    }
}
