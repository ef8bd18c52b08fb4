/*
 * Renders a tri-state flag: null gives empty, false gives "!", true gives the text.
 */
namespace Eldevia.Selsaria.Scripting.Ast {
	internal class Utils {
		internal static string FlagToText(bool? bq, string strText) {
			if (bq == null) {
				return string.Empty;
			}
			return (!bq.Value) ? "!" : (string.Empty + strText);
		}
	} // class Utils
} // namespace
