// Stand-in for DevExpress.LookAndFeel: the look-and-feel object that diagram appearances take;
// nothing is themed.
namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        internal static UserLookAndFeel Default { get; } = new();
        private UserLookAndFeel() { }
    }
}
