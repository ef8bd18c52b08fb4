/*
 * Exposes one shared BetterEnumType for each of four engine enums, each built once when the class
 * is first initialised and reused on every later access.
 */
using System.Collections.Generic;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.AgencyEngine
{
    public static class BetterEnums
    {
        public static BetterEnumType<QuestionSetElementKind> QuestionSetElementKindEnum { get; } =
            new BetterEnumType<QuestionSetElementKind>(
                new[]
                {
                    4,
                    4,
                    4,
                });

        public static BetterEnumType<AgencyModelElementKind> AgencyModelElementKindEnum { get; } =
            new BetterEnumType<AgencyModelElementKind>(
                new[]
                {
                    4,
                    4,
                });

        /// <summary>
        /// Unlike the two above, this one and MentalStateTypeEnum pass no integer list, only a null
        /// typed as IEnumerable&lt;int&gt;.
        /// </summary>
        public static BetterEnumType<CreateDatasetOfAgencyModelMode> CreateDatasetOfAgencyModelModeEnum { get; } =
            new BetterEnumType<CreateDatasetOfAgencyModelMode>((IEnumerable<int>)null);

        public static BetterEnumType<MentalStateType> MentalStateTypeEnum { get; } =
            new BetterEnumType<MentalStateType>((IEnumerable<int>)null);
    }
}
