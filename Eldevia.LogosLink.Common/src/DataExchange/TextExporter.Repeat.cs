/*
 * Writes a string to a file as UTF-8, deleting any existing file at that path first.
 */
using System.Text;

namespace Eldevia.LogosLink.Common.DataExchange
{

    public static class TextExporter
    {
        public static void ExportText(string strText, string strFilename)
        {
            if (File.Exists(strFilename))
            {
                File.Delete(strFilename);
            }

            File.WriteAllText(strFilename, strText, Encoding.UTF8);
        }
    }
}
