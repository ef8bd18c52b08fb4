/*
 * Opens the decision-key dialogs modally and turns their outcome into a value for the caller. Each
 * overload builds a fresh dialog and passes a starting point to SetUp: a start node, a prior
 * result, or neither. It then shows the dialog and reads Data_Result only when the dialog closes
 * with OK, returning null on any other close. The abstract-enum overloads parse the returned text
 * into a member of the given enum type, while the typed overloads return the dialog's T? directly.
 */
using Eldevia.DecisionKeyWizard.Engine;

namespace Eldevia.DecisionKeyWizard.UserInterface
{
    public static class DialogManager
    {
        public static string? LaunchDecisionMaker(DecisionKey dk)
        {
            DlgDecisionMaker dlg = new DlgDecisionMaker();
            // All four trailing arguments are null, so SetUp takes its last branch and the maker
            // is created from the key alone, with the result shown as plain text.
            dlg.SetUp(dk, null, null, null, null);
            
            // OK can still come with a null result, because the OK button lets the user confirm
            // finishing before reaching one, so callers must handle null even after OK.
            if (dlg.ShowDialog() == DialogResult.OK) 
                return dlg.Data_Result;

            return null;
        }

        public static string? LaunchDecisionMaker(DecisionKey dk, Node noInitial)
        {
            DlgDecisionMaker dlg = new DlgDecisionMaker();
            // SetUp checks the start node before the result text, so a non-null node decides where
            // the walk begins.
            dlg.SetUp(dk, noInitial, null, null, null);

            if (dlg.ShowDialog() == DialogResult.OK)
                return dlg.Data_Result;

            return null;
        }

        public static string? LaunchDecisionMaker(DecisionKey dk, string strResult)
        {
            DlgDecisionMaker dlg = new DlgDecisionMaker();
            // Passing only strResult makes SetUp create the maker from that text instead of from a
            // node.
            dlg.SetUp(dk, null, strResult, null, null);

            if (dlg.ShowDialog() == DialogResult.OK)
                return dlg.Data_Result;

            return null;
        }
        /// <summary>
        /// tyEnum must be an enum type whose member names or values match the result text, or
        /// Enum.Parse throws; funcEnumDisplay only changes what the dialog shows, not what is
        /// returned.
        /// </summary>
        public static Enum? LaunchAbstractEnumDecisionMaker(DecisionKey dk, Type tyEnum, Func<Enum, string?>? funcEnumDisplay = null)
        {
            DlgDecisionMaker dlg = new DlgDecisionMaker();
            dlg.SetUp(dk, null, null, tyEnum, funcEnumDisplay);

            // The null check keeps Enum.Parse from receiving null when the user confirmed OK
            // without reaching a result.
            if (dlg.ShowDialog() == DialogResult.OK && dlg.Data_Result != null)
                return (Enum)Enum.Parse(tyEnum, dlg.Data_Result);

            return null;
        }

        public static Enum? LaunchAbstractEnumDecisionMaker(DecisionKey dk, Type tyEnum, Node noInitial, Func<Enum, string?>? funcEnumDisplay = null)
        {
            DlgDecisionMaker dlg = new DlgDecisionMaker();
            dlg.SetUp(dk, noInitial, null, tyEnum, funcEnumDisplay);

            if (dlg.ShowDialog() == DialogResult.OK && dlg.Data_Result != null)
                return (Enum)Enum.Parse(tyEnum, dlg.Data_Result);

            return null;
        }

        public static Enum? LaunchAbstractEnumDecisionMaker(DecisionKey dk, Type tyEnum, string strResult, Func<Enum, string?>? funcEnumDisplay = null)
        {
            DlgDecisionMaker dlg = new DlgDecisionMaker();
            dlg.SetUp(dk, null, strResult, tyEnum, funcEnumDisplay);

            if (dlg.ShowDialog() == DialogResult.OK && dlg.Data_Result != null)
                return (Enum)Enum.Parse(tyEnum, dlg.Data_Result);

            return null;
        }

        /// <summary>
        /// DlgEnumDecisionMaker&lt;T&gt; already yields a T?, so no parsing is needed, and a
        /// confirmed but unfinished walk yields null.
        /// </summary>
        public static T? LaunchTypedEnumDecisionMaker<T>(EnumDecisionKey<T> edk, Func<T?, string?>? funcEnumDisplay = null) where T : struct, Enum
        {
            DlgEnumDecisionMaker<T> dlg = new DlgEnumDecisionMaker<T>();
            dlg.SetUp(edk, null, null, funcEnumDisplay);

            if (dlg.ShowDialog() == DialogResult.OK)
                return dlg.Data_Result;

            return null;
        }

        public static T? LaunchTypedEnumDecisionMaker<T>(EnumDecisionKey<T> edk, EnumNode<T> noInitial, Func<T?, string?>? funcEnumDisplay = null) where T : struct, Enum
        {
            DlgEnumDecisionMaker<T> dlg = new DlgEnumDecisionMaker<T>();
            dlg.SetUp(edk, noInitial, null, funcEnumDisplay);

            if (dlg.ShowDialog() == DialogResult.OK)
                return dlg.Data_Result;

            return null;
        }

        public static T? LaunchTypedEnumDecisionMaker<T>(EnumDecisionKey<T> edk, T? eResult, Func<T?, string?>? funcEnumDisplay = null) where T : struct, Enum
        {
            DlgEnumDecisionMaker<T> dlg = new DlgEnumDecisionMaker<T>();
            // SetUp uses eResult only when it has a value, so a null eResult behaves like the
            // overload without it.
            dlg.SetUp(edk, null, eResult, funcEnumDisplay);

            if (dlg.ShowDialog() == DialogResult.OK)
                return dlg.Data_Result;

            return null;
        }
    }
}
