/*
 * Popular-conceding variant of the anchored illocutionary-force dialog, adding only its own title
 * and button layout.
 */
namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
    using System.Windows.Forms;

    using Eldevia.Basics.DataTypes;
    using Eldevia.Basics.WinForms;

    using Eldevia.LogosLink.ArgumentationEngine;

    internal partial class DlgNewPopularConceding : DlgNewLocutionAnchoredIllocutionaryForce
    {
        #region Construction

        public DlgNewPopularConceding()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hides the protected base SetUp with an internal one that forwards all arguments
        /// unchanged, so callers in the assembly can prime the dialog.
        /// </summary>
        internal new void SetUp(
            LoadedArgumentationModel larm,
            Locution? locAnchor,
            Proposition? propContent)
        {
            base.SetUp(larm, locAnchor, propContent);
        }
        #endregion
    }
}
