/*
 * Passes true to DlgSimpleInput, giving a 160-pixel box with vertical scrolling where Enter starts
 * a new line.
 */
namespace Eldevia.Basics.WinForms;


internal class DlgSimpleInputMultiLine : DlgSimpleInput
{
	internal DlgSimpleInputMultiLine(string strTitle, string strValueName, int iMinLen, int iMaxLen)
		: base(strTitle, strValueName, iMinLen, iMaxLen, true) {
	}
}
