/*
 * Byte-backed choices for creating an agency model's dataset.
 */
using System.Linq;
using System.Text.Json;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
namespace Eldevia.LogosLink.AgencyEngine
{
    public enum CreateDatasetOfAgencyModelMode : byte
    {
        /// <summary>
        /// Values start at 1, so default zero matches no named mode.
        /// </summary>
        Blank = 1,
        [BetterEnumItemInfo(Text = "Copy from Question Set")]
        CopyFromQuestionSet = 2
    }

}
