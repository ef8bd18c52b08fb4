namespace Eldevia.Basics.WinForms;


/// <summary>
/// The scaling that items (images, list columns, sizes in code) already carry before a
/// DpiScaler transforms them. None means they were made for 96 DPI, a scaling of 1.0.
/// </summary>
public enum ItemScaling
{
	None = 0
}
