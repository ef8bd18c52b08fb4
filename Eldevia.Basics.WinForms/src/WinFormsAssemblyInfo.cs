using Eldevia.Basics.Infrastructure;


namespace Eldevia.Basics.WinForms;


/// <summary>
/// The assembly details (product, versions, company, build time...) of a form's or control's
/// assembly, or of the assembly that defines a type; they are read by AssemblyInfo.
/// </summary>
public class WinFormsAssemblyInfo : AssemblyInfo
{
	public WinFormsAssemblyInfo(object ob)
		: base(ob) {
	}

	public WinFormsAssemblyInfo(Type ty)
		: base(ty) {
	}
}
