using System.Linq;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.AgencyEngine
{ 
    public enum CreateDatasetOfAgencyModelMode : byte
    //   Represents the style for creating (and initialising if at all) a new (child) agency model.
    {
        /// <summary>
        /// Numbering starts at 1, so default(CreateDatasetOfAgencyModelMode), which is 0, matches
        /// no named mode.
        /// </summary>
        Blank = 1,
        [BetterEnumItemInfo(Text = "Copy from Question Set")]
        CopyFromQuestionSet = 2,
    } //CreateDatasetOfAgencyModelMode
} //namespace Eldevia.LogosLink.AgencyEngine
