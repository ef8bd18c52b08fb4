/*
 * Passes false to DlgSimpleInput, giving a one-line box where Enter triggers OK and so the length
 * check.
 */
namespace Eldevia.Basics.WinForms;


internal class DlgSimpleInputSingleLine : DlgSimpleInput
{
	internal DlgSimpleInputSingleLine(string strTitle, string strValueName, int iMinLen, int iMaxLen)
		: base(strTitle, strValueName, iMinLen, iMaxLen, false) {
	}
}
